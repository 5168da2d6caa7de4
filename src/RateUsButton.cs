/*
 * Flashes a button by swapping its image between two sprites four times a second while the
 * component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class RateUsButton : MonoBehaviour 
{
	public Image buttonImage;
	public Sprite buttonSprite1;
	public Sprite buttonSprite2;

	/// <summary>
	/// Any sprite other than buttonSprite1, including the one present before the first tick, is
	/// replaced by buttonSprite1.
	/// </summary>
	private void ButtonImageSwitch()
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

	private void OnEnable()
	{
		InvokeRepeating ("ButtonImageSwitch", 0.25f, 0.25f);
	}

	private void OnDisable()
	{
		CancelInvoke ("ButtonImageSwitch");
	}
}
