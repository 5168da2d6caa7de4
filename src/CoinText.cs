/*
 * Shows the coin count and forwards every update to CoinText1 so both labels match. Start hides
 * this label and the coin image, then writes the current count.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinText : MonoBehaviour
{
    public GameObject coinImage;
    public CoinText1 coinText1Ref;

    Text coinText;

    void Start()
    {
        gameObject.SetActive(false);
        coinImage.SetActive(false);

        coinText = GetComponent<Text>();

        CoinTextUpdate(CoinStuff.coinCount);
    }

    public void CoinTextUpdate(int coinCountCurrent)
    {
        // Concatenating with an empty string turns the int into its decimal text, so 42 becomes
        // "42".
        coinText.text = string.Empty + coinCountCurrent;

        coinText1Ref.CoinTextUpdate(coinCountCurrent);
    } //CoinTextUpdate

}
