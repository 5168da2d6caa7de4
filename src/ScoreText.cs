/*
 * Shows the current score and forwards every update to a second score label, ScoreText1.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScoreText : MonoBehaviour 
{
	public ScoreText1 scoreText1Ref;
    private Text scoreText;                   

    void Start()
    {
		// The label starts hidden and shows "0" until the first point.
		gameObject.SetActive (false);
        scoreText = GetComponent<Text>();
        scoreText.text = "0";
    }

	public void ScoreTextUpdate(int scoreCurrent)
	{
		scoreText.text = "" + scoreCurrent;
		// scoreText1Ref must be assigned, or every update throws.
		scoreText1Ref.ScoreTextUpdate (scoreCurrent);
	}
}
