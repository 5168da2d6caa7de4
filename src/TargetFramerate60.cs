/*
 * Sets the frame rate at Awake from the first battery-saver toggle: a stored 1, or no stored
 * value, gives 60 fps, and any other value gives 30.
 */
using UnityEngine;

public class TargetFramerate60 : MonoBehaviour 
{
	void Awake()
	{
		int batterySaver1ButtonIntVar = PlayerPrefs.GetInt("BatterySaver1Button", 1);
		if (batterySaver1ButtonIntVar == 1) 
		{
			Application.targetFrameRate = 60;
		}
		else //(batterySaver1ButtonIntVar == 0)
		{
			Application.targetFrameRate = 30;
		}
	}
}
