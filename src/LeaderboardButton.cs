/*
 * Opens the Google Play leaderboards after a 0.2 second pause, connecting first if needed and
 * showing a message if still not connected.
 */
using UnityEngine;
using System.Collections;
using SA.Common.Pattern;

public class LeaderboardButton : MonoBehaviour 
{
	public void LeaderboardButtonPress()
	{
		StartCoroutine("LeaderboardButtonPressAndPause");
	}

	private IEnumerator LeaderboardButtonPressAndPause()
	{
		yield return new WaitForSeconds(.2f);

		if(GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED){
			Singleton<GooglePlayManager>.Instance.ShowLeaderBoardsUI();
		}else{
			// The connect call is not awaited here, so the state is polled after two seconds and
			// again at three seconds before the message is shown.
			Singleton<GooglePlayConnection>.Instance.Connect();
			yield return new WaitForSeconds(2f);
			if(GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED){
				Singleton<GooglePlayManager>.Instance.ShowLeaderBoardsUI();
			}
			yield return new WaitForSeconds(1f);
			if(GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED){
				Singleton<GooglePlayManager>.Instance.ShowLeaderBoardsUI();
			}else{
				AndroidMessage.Create("User Not Connected to Google Play", "Please check your internet connection, then make sure you are logged in to Google Play.");
			}
		}
	}
}
