/*
 * Makes a button blink by swapping its image between two sprites every 0.25 s while enabled.
 * Disabling cancels the repeating swap.
 */
using UnityEngine;

public class WatchAdButton : MonoBehaviour
{
	public UnityEngine.UI.Image buttonImage;

	public Sprite buttonSprite1;
	public Sprite buttonSprite2;

	void ButtonImageSwitch()
	{
		if (buttonImage.sprite == buttonSprite1) 
		{
			buttonImage.sprite = buttonSprite2;
		} 
		else 
		{
			buttonImage.sprite = buttonSprite1;
		}
	}

	void OnEnable()
	{
		InvokeRepeating ("ButtonImageSwitch", 0.25f, 0.25f);
	}

	void OnDisable()
	{
		CancelInvoke ("ButtonImageSwitch");
	}
}
