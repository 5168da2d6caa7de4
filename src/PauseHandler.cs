/*
 * When the app resumes from pause, asks the Google Play connection singleton to connect unless its
 * state already reports connected.
 */
using UnityEngine;
using SA.Common.Pattern;


public class PauseHandler : MonoBehaviour
{
	void OnApplicationPause (bool pause)
	{
		if(!pause) 
		{
			Connect();
		}
	}
	
	//--------------------------------------
	// Private Methods
	//--------------------------------------
	
	private void Connect()
	{
		// The connected branch is empty, so only non-connected states reach Connect.
		if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
				} else if (GooglePlayConnection.State != GPConnectionState.STATE_CONNECTED) {
						Singleton<GooglePlayConnection>.Instance.Connect ();
		}
	}
}
