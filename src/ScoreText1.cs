/*
 * Second score label; it starts hidden at "0" and shows whatever value ScoreText passes on.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScoreText1 : MonoBehaviour 
{
    private Text scoreText1;                   

    void Start()
    {
		gameObject.SetActive (false);
        scoreText1 = GetComponent<Text>();
        scoreText1.text = "0";
    }

	public void ScoreTextUpdate(int i)
	{
		scoreText1.text = "" + i;
	}
}
