using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Shows the best score on the game-over screen for the unicycle in play. Start records the bests
/// as they stand when the scene begins. ScoreTextUpdate compares the final score against that
/// recorded value. When the score beats it, the label reads "NEW BEST", a sound plays at the
/// player's position and the text blinks.
/// </summary>
public class ScoreTextBest : MonoBehaviour 
{
	public AudioClip newBestScoreSound;
	public Transform player;

    private Text bestScoreText;
	private int oldBestScore;
	private int oldBestScoreOldSchool;
	private int previousUniSelected;

    void Start()
    {
		gameObject.SetActive (false);
		bestScoreText = GetComponent<Text>();
		// Taken at Start, before any point is scored, so later changes to the statics do not move
		// this baseline.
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
			// Strictly greater: with a recorded best of 7, a score of 8 shows NEW BEST and a score
			// of 7 shows BEST.
			if (ScoreStuff.scoreCount > oldBestScoreOldSchool) 
			{
				bestScoreText.text = "NEW BEST " + ScoreStuff.bestScoreCountOldSchool + "\nOLD SCHOOL";
				AudioSource.PlayClipAtPoint (newBestScoreSound, player.position);
				// Blinks every 0.2 s from now on; nothing in this class cancels it.
				InvokeRepeating ("NewBestScoreTextAnim", 0f, 0.2f);
			} 
			else 
			{
				bestScoreText.text = "BEST " + ScoreStuff.bestScoreCountOldSchool + "\nOLD SCHOOL";
			}
		} 
		else
		{
			if (ScoreStuff.scoreCount > oldBestScore) 
			{
				bestScoreText.text = "NEW BEST " + ScoreStuff.bestScoreCount + "\nSUPER MAD COW";
				AudioSource.PlayClipAtPoint (newBestScoreSound, player.position);
				InvokeRepeating ("NewBestScoreTextAnim", 0f, 0.2f);
			} 
			else 
			{
				bestScoreText.text = "BEST " + ScoreStuff.bestScoreCount + "\nSUPER MAD COW";
			}
		}
	}

	private void NewBestScoreTextAnim()
	{
		// Toggles between opaque yellow and fully transparent, so the text blinks on and off.
		if (bestScoreText.color == new Color (1f,1f,0f,1f)) 
		{
			bestScoreText.color = new Color (0f, 0f, 0f, 0f);
		}
		else 
		{
			bestScoreText.color = new Color (1f, 1f, 0f, 1f);
		}
	}
}
