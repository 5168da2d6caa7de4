using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class GameOverPanelController : MonoBehaviour 
{

	public static int coinsForPrizeMachine = 250;
	


	//The gift is free after 8 hours have passed
	private void GiftTimerCheck()
	{
		
		
		// This value is reused for the elapsed-time calculation below. In the first-run branch it
		// is read again immediately, so both readings are effectively the same instant.
		currentTime = DateTime.Now;
		
		//if this is the first time playing the game, make the fakeLastGiftTime until it's more than 8 hours ago, and set it in player prefs. So at the start of a players first time playing the game, the gift will be available.
		if(PlayerPrefs.GetString("lastGiftTime", string.Empty) == string.Empty){

			currentTime = DateTime.Now;
			// 8h01m ago, so on first run the difference is already past 8 hours and the gift shows
			// as available.
			difference = new TimeSpan(8,1,0);
			fakeLastGiftTime = currentTime.Subtract(difference);
			
			// Stored as the ToBinary long in string form. The Convert.ToInt64/FromBinary pair
			// below expects exactly this format.
			PlayerPrefs.SetString("lastGiftTime", fakeLastGiftTime.ToBinary().ToString ());
			PlayerPrefs.Save ();
		}

		lastGiftTime = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("lastGiftTime", string.Empty)));

		difference = currentTime.Subtract(lastGiftTime);

		// Uses the Hours/Minutes components, not totals. Example: 2h15m elapsed gives 7-2=5 and
		// 59-15=44, displayed "05:44". The fixed leading "0" assumes hours stay 0-7 on this
		// branch.
		countdownHours = 7 - difference.Hours;
		countdownMinutes = 59 - difference.Minutes;

		if(difference.TotalHours >= 8){
			
			freeGiftOption.SetActive(true);
			countdownToGiftOption.SetActive(false);
			
		}else{
			
			freeGiftOption.SetActive(false);
			
			// Pads single-digit minutes, e.g. 5 becomes "05".
			if(countdownMinutes < 10){
				countdownToGiftText.text = "0"+countdownHours+":"+"0"+countdownMinutes+" to next gift";
			}else{
				countdownToGiftText.text = "0"+countdownHours+":"+countdownMinutes+" to next gift";
			}
			
			countdownToGiftOption.SetActive(true);
			
			
		}
	}

	 

	//upon completion of the Unity ad, animate the coins straight away.
	private void WatchedAdAnimation(){
		
		earnByWatchingAnAdOption.SetActive(true);
		watchedAdRewardText.gameObject.SetActive(true);
		watchedAdRewardText.text = "you earned " + watchedAdReward + " coins!";
		StartCoroutine("CoinAnimation", watchedAdReward);
		StartCoroutine("TextAnimation", watchedAdRewardText);
		
	}

	
	//the free gift gives a random amount of coins
	private void GiftAnimation(){
		
		// Stays 0 if no case below matches.
		int numberOfCoinsToAdd = 0;
		
		//When you first play, you get 400 coins. Once you've collected the free gift that will add 400 coins, that register "firstTimePlayed" as 1
		if(PlayerPrefs.GetInt("firstTimePlayed", 0) == 0){
			
			numberOfCoinsToAdd = 400;
			
			// The 400-coin first gift is paid only once. After this flag is set, gifts are rolled
			// randomly.
			PlayerPrefs.SetInt("firstTimePlayed", 1);
			PlayerPrefs.Save();
		}else{
			
			// Integer Range excludes the max, so the roll is 1-7. Odds are 250: 2/7, 300: 2/7,
			// 400: 3/7. The default case is never reached.
			int freeGiftRoll = UnityEngine.Random.Range(1, 8);
			
			switch(freeGiftRoll){
			case 1 :
				numberOfCoinsToAdd = 250;
				break;
			case 2 :
				numberOfCoinsToAdd = 250;
				break;
			case 3 :
				numberOfCoinsToAdd = 300;
				break;
			case 4 :
				numberOfCoinsToAdd = 300;
				break;
			case 5 :
				numberOfCoinsToAdd = 400;
				break;
			case 6 :
				numberOfCoinsToAdd = 400;
				break;
			case 7 :
				numberOfCoinsToAdd = 400;
				break;
			default :
				break;
				
			}
		}
		
		youGotCoinsText.gameObject.SetActive(true);
		youGotCoinsText.text = "you got " + numberOfCoinsToAdd + " coins!";
		
		StartCoroutine("CoinAnimation", numberOfCoinsToAdd);
		StartCoroutine("TextAnimation", youGotCoinsText);
		
	}

	#region TEXTANIMATIONS

	/// <summary>
	/// Five colour steps, 0.1s apart, with no sound.
	/// </summary>
	private IEnumerator TextAnimationForRegularlyUpdate(Text colorfulText){

		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (1f,0f,0f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (0f,1f,1f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (0f,0f,1f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (1f,0f,0f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (1f,1f,0f);
		


	}
	

	
	
	//Text Animations
	private IEnumerator TextAnimation(Text colorfulText){
		
		// About 1.8s total: 18 steps of 0.1s, with the coin sound playing 5 times.
		textAnimationRunning = true;
		AudioSource.PlayClipAtPoint(coinClip, loaderRef.player.position);
		
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (1f,0f,0f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (0f,1f,1f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (0f,0f,1f);
		AudioSource.PlayClipAtPoint(coinClip, loaderRef.player.position);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (1f,0f,0f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (1f,1f,0f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (1f,0f,0f);
		AudioSource.PlayClipAtPoint(coinClip, loaderRef.player.position);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (0f,1f,1f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (0f,0f,1f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (1f,0f,0f);
		AudioSource.PlayClipAtPoint(coinClip, loaderRef.player.position);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (1f,1f,0f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (1f,0f,0f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (0f,1f,1f);
		AudioSource.PlayClipAtPoint(coinClip, loaderRef.player.position);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (0f,0f,1f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (1f,0f,0f);
		yield return new WaitForSeconds( .1f);
		colorfulText.color = new Color (1f,1f,0f);


		
		// The secret-unlock check runs only after the full flash sequence completes.
		Invoke("SecretUnlockedCheck", 0f);
		textAnimationRunning = false;

	}
	#endregion TEXTANIMATIONS

	#region COINANISMATIONS
	//Coin Animations
	//coinNumber is the amount of coins won in the gift or from the watched ad.
	private IEnumerator CoinAnimation(int coinNumber){
		
		// The balance is credited and saved before any visuals. The reward therefore doesn't
		// depend on the spawned coins.
		int coinsCountUpdated = CoinStuff.coinCount + coinNumber;
		CoinStuff.coinCount = coinsCountUpdated;
		
		//COIN TEXT
		coinTextRef.CoinTextUpdate(coinsCountUpdated);
		
		//Coins since download
		CoinStuff.coinsTotalSinceDownload = CoinStuff.coinsTotalSinceDownload + coinNumber;
		
		loaderRef.CoinGiftOrRewardOrCoinsPurchase(0);
		loaderRef.SerializeSecretUnlockVariablesSave();
		
		//the coins spawning when you watch the ad reward
		if(coinNumber == watchedAdReward){
			//spawn the coins just ahead of the player
			float coinsXDestination = loaderRef.player.position.x + .3f;
			
			//spawn the coins above the player, one higher for every coin
			float coinsYDestination = loaderRef.player.position.y+ 10 ;
			
			int coinZDestination = (int)loaderRef.player.position.z;
			// Moves z off lanes where (z-27)%35 is 0 or 1. Example: z=62 becomes 61, and z=63
			// becomes 64.
			if( (coinZDestination - 27) % 35 == 0){
				coinZDestination--;
			}else if((coinZDestination - 27)  % 35 == 1){
				coinZDestination++;
			}
			
			// 100 coins in a column, one unit apart, from player y+10 up to y+109.
			for(int i = 0; i < 100; i++){
				
				Vector3 coinPosition = new Vector3(coinsXDestination, coinsYDestination, coinZDestination);
				
				Instantiate(coinForGiftPrefab, coinPosition, Quaternion.Euler(10,10,10));
				
					coinsYDestination = coinsYDestination + 1;
				
			}


		}

		
		yield return null;
	}
	#endregion COINANIMATIONS
	

	//Shop link
	public void ShopButtonPress(){
		
		Application.OpenURL("http://merchshop.example/");
		
		
	}
	
	


	
}
