/*
 * Makes a button blink by swapping its image between two sprites every 0.25 s while enabled. Any
 * sprite other than the first is replaced by the first, and disabling stops the cycle.
 */
using UnityEngine;

public class TheClawButton : MonoBehaviour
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
