/*
 * Every 0.3 seconds shows how many more coins the prize machine needs:
 * GameOverPanelController.coinsForPrizeMachine minus CoinStuff.coinCount.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsToGoText : MonoBehaviour
{
    Text coinsToGoText;

    int coinsRemaining;

    void Start()
    {
        coinsToGoText = GetComponent<Text>();

        InvokeRepeating("CoinTextUpdate", 0f, .3f);
    }

    void CoinTextUpdate()
    {
        coinsRemaining = GameOverPanelController.coinsForPrizeMachine - CoinStuff.coinCount;

        // Example: needing 100 with 97 held gives "3 coins to go", and 99 held gives "1 coin to
        // go". Holding 100 or more clears the label.
        if (coinsRemaining == 1)
        {
            coinsToGoText.text = string.Empty + coinsRemaining + " coin to go";
        }
        else if (coinsRemaining > 1)
        {
            coinsToGoText.text = string.Empty + coinsRemaining + " coins to go";
        }
        else
        {
            coinsToGoText.text = string.Empty;
        }
    }

}
