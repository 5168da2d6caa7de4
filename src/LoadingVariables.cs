/*
 * Sets the static per-session counters and previous-option markers in Awake; the option markers
 * start at 1000 rather than zero.
 */
using UnityEngine;

public class LoadingVariables : MonoBehaviour {

	public static int gameCounterThisSession;
	public static int previousLockedArrayCounter;
	public static int previousOptionShown;
	public static int previousOptionShownMinus1;
	public static int ratedUsCounterThisSession;
	// Use this for initialization
	void Awake () {

		gameCounterThisSession = 0;
		previousLockedArrayCounter = 0;
		previousOptionShown = 1000;
		previousOptionShownMinus1 = 1000;
		ratedUsCounterThisSession = 0;

	}
}
