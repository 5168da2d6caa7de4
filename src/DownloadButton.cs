/*
 * Alternates the button image between two sprites every quarter second while enabled and cancels
 * the repeat on disable.
 */
using UnityEngine;
using UnityEngine.UI;

public class DownloadButton : MonoBehaviour
{
    public Image buttonImage;
    public Sprite buttonSprite1;
    public Sprite buttonSprite2;

    void ButtonImageSwitch()
    {
        // Any sprite other than buttonSprite1 switches to buttonSprite1, so the cycle settles on
        // the pair after one tick.
        if (buttonImage.sprite == buttonSprite1) {
            buttonImage.sprite = buttonSprite2;
        }
        else {
            buttonImage.sprite = buttonSprite1;
        }
    }

    private void OnEnable()
    {

        InvokeRepeating("ButtonImageSwitch", .25f, .25f);
    }

    private void OnDisable()
    {
        CancelInvoke("ButtonImageSwitch");
    }

}
