/*
 * Shows the coin count that CoinText passes in; the label hides itself in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinText1 : MonoBehaviour {

    Text coinText;

    void Start()
    {
        gameObject.SetActive(false);

        // CoinTextUpdate writes to this component, so it works only after Start has run.
        coinText = GetComponent<Text>();

        CoinTextUpdate(CoinStuff.coinCount);
    }

    public void CoinTextUpdate(int i)
    {
        coinText.text = string.Empty + i;
    } //CoinTextUpdate
}
