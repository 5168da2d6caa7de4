/*
 * Blinks a button by swapping its image between two sprites every quarter second while enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class GiftButton : MonoBehaviour {

	public Image buttonImage;
	public Sprite buttonSprite1;
	public Sprite buttonSprite2;

	private void ButtonImageSwitch()
	{
		// Any starting sprite other than sprite one becomes sprite one.
		if(buttonImage.sprite == buttonSprite1){

			buttonImage.sprite = buttonSprite2;

		}else{

			buttonImage.sprite = buttonSprite1;
		}

	}


	void OnEnable()
	{
		InvokeRepeating("ButtonImageSwitch", .25f, .25f);
	}

	
	void OnDisable()
	{
		CancelInvoke("ButtonImageSwitch");
	}

}
