using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Second best-score label that mirrors ScoreTextBest's logic without the sound. Start records the
/// bests at scene start, and ScoreTextUpdate compares the final score against them. The label reads
/// "NEW BEST" when that baseline is beaten, otherwise "BEST", and a new best also starts a 0.2 s
/// blink.
/// </summary>
public class ScoreTextBest1 : MonoBehaviour 
{
    private Text bestScoreText1;
	private int oldBestScore;
	private int oldBestScoreOldSchool;
	private int previousUniSelected;

    void Start()
    {
		gameObject.SetActive (false);
		bestScoreText1 = GetComponent<Text>();
		oldBestScore = ScoreStuff.bestScoreCount;
		oldBestScoreOldSchool = ScoreStuff.bestScoreCountOldSchool;
		previousUniSelected = ScrollRectSnapController_CharSelect.previousUnicycleSelection;
		if (PlayerPrefs.GetInt ("TryItOutWoodenUni", 0) == 1 ) 
		{
			previousUniSelected = 1;
		}
		else if (PlayerPrefs.GetInt ("TryItOutGoldenUni", 0) == 1)
		{
			previousUniSelected = 2;
		}
    }

	public void ScoreTextUpdate()
	{
		if (previousUniSelected == 1) 
		{
			// A score equal to the recorded baseline shows the plain "BEST" text.
			if (ScoreStuff.scoreCount > oldBestScoreOldSchool) 
			{
				bestScoreText1.text = "NEW BEST " + ScoreStuff.bestScoreCountOldSchool + "\nOLD SCHOOL";
				InvokeRepeating ("NewBestScoreTextAnim", 0f, 0.2f);
			} 
			else 
			{
				bestScoreText1.text = "BEST " + ScoreStuff.bestScoreCountOldSchool + "\nOLD SCHOOL";
			}
		} 
		else
		{
			if (ScoreStuff.scoreCount > oldBestScore) 
			{
				bestScoreText1.text = "NEW BEST " + ScoreStuff.bestScoreCount + "\nSUPER MAD COW";
				InvokeRepeating ("NewBestScoreTextAnim", 0f, 0.2f);
			} 
			else 
			{
				bestScoreText1.text = "BEST " + ScoreStuff.bestScoreCount + "\nSUPER MAD COW";
			}
		}
	}

	private void NewBestScoreTextAnim()
	{
		// Alternates opaque black and transparent yellow; any other starting colour becomes opaque
		// black on the first tick.
		if (bestScoreText1.color == new Color (0f,0f,0f,1f)) 
		{
			bestScoreText1.color = new Color (1f, 1f, 0f, 0f);
		}
		else 
		{
			bestScoreText1.color = new Color (0f, 0f, 0f, 1f);
		}
	}
}
