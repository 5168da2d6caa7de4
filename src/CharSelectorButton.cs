/*
 * Blinks the button image between two sprites every half second while the object is enabled and
 * stops the repeat on disable.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharSelectorButton : MonoBehaviour {

    public Image buttonImage;
    public Sprite redEyesSprite;
    public Sprite blueEyesSprite;

    void ButtonImageSwitch()
    {
        // Any sprite other than redEyesSprite is switched to red, so an unexpected starting sprite
        // joins the cycle after the first tick.
        if (buttonImage.sprite == redEyesSprite)
        {
            buttonImage.sprite = blueEyesSprite;
        }
        else {
            buttonImage.sprite = redEyesSprite;
        }
    }

    private void OnEnable()
    {

        InvokeRepeating("ButtonImageSwitch", .5f, .5f);
    }

    private void OnDisable()
    {
        CancelInvoke("ButtonImageSwitch");
    }
}
