/*
 * Tracks the current score and two best scores, one for the unicycle numbered 1 and one for the
 * rest. Awake loads both bests from a JSON file and works out which unicycle is in play. Each
 * point updates the score labels and tells the Loader once the score ties the relevant best. Save
 * writes the current static bests back to the same file.
 */
using UnityEngine;
using System.IO;
using System;

public class ScoreStuff : MonoBehaviour 
{
	public static int bestScoreCount;
	public static int bestScoreCountOldSchool;
	public static int scoreCount;
	public Loader loaderRef;
	public ScoreText scoreTextRef;
	private int previousUniSelected;

	void Awake()
	{
		BestScoreStuffLoad ();
		// A try-it-out preference overrides the chosen unicycle; wooden is checked first, so if
		// both are set the result is 1.
		previousUniSelected = ScrollRectSnapController_CharSelect.previousUnicycleSelection;
		if (PlayerPrefs.GetInt ("TryItOutWoodenUni", 0) == 1 ) 
		{
			previousUniSelected = 1;
		}
		else if (PlayerPrefs.GetInt ("TryItOutGoldenUni", 0) == 1)
		{
			previousUniSelected = 2;
		}
		scoreCount = 0;
	}

	public void ScoredPointDoStuff()
	{
		if (previousUniSelected == 1) 
		{
			scoreCount++;
			scoreTextRef.ScoreTextUpdate(scoreCount);
			// && binds tighter than ||, so this fires when the score equals the best, or on the
			// first point when there is no best. With best 5 it fires at score 5, one point before
			// the best is beaten.
			if(scoreCount == bestScoreCountOldSchool || bestScoreCountOldSchool == 0 && scoreCount == 1)
			{
				loaderRef.AboutToSetNewHighScore ();
			}
		} 
		else
		{
			scoreCount++;
			scoreTextRef.ScoreTextUpdate(scoreCount);
			if(scoreCount == bestScoreCount || bestScoreCount == 0 && scoreCount == 1)
			{
				loaderRef.AboutToSetNewHighScore ();
			}
		}
	}

	public void BestScoreStuffSave()
	{
		BestScoreCounter data = new BestScoreCounter();
		data.bestScoreCountOldSchoolSerialized = bestScoreCountOldSchool;
		data.bestScoreCountSerialized = bestScoreCount;
		// Both values are overwritten together; whatever the statics hold at call time is stored.
		File.WriteAllText (Application.persistentDataPath + "/junk1.smc", JsonUtility.ToJson (data));
	}

	public void BestScoreStuffLoad()
	{
		if (File.Exists (Application.persistentDataPath + "/junk1.smc")) 
		{
			BestScoreCounter data = null;
			try
			{
				data = JsonUtility.FromJson<BestScoreCounter> (File.ReadAllText (Application.persistentDataPath + "/junk1.smc"));
			}
			catch (ArgumentException)
			{
			}
			if (data == null)
			{
				data = new BestScoreCounter ();
			}
			bestScoreCountOldSchool = data.bestScoreCountOldSchoolSerialized;
			bestScoreCount = data.bestScoreCountSerialized;
		}
		else
		{
			// With no file yet, both bests start at zero, which ScoredPointDoStuff treats as
			// "first point sets the best".
			bestScoreCount = 0;
			bestScoreCountOldSchool = 0;
		}
	}
}

[Serializable]
class BestScoreCounter
{
	public int bestScoreCountSerialized;
	public int bestScoreCountOldSchoolSerialized;
}
