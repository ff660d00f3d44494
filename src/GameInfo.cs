/*
 * Keeps score, best score and stars in PlayerPrefs through static properties, so each read and
 * write goes straight to saved preferences.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class GameInfo : MonoBehaviour
{
    private int _score;
    private int _bestScore;
    private int _stars;

	public static bool bSoundOn = true;

	public static int Score
	{
		get
		{
			return PlayerPrefs.GetInt("Score");
		}
		set
		{
			PlayerPrefs.SetInt("Score", value);
            // Every score write is also offered as best score, which keeps it only if higher.
            GameInfo.BestScore = value;
		}
	}

	public static int BestScore
	{
		get
		{
			return PlayerPrefs.GetInt("BestScore");
		}
		set
		{
			var lastbest = PlayerPrefs.GetInt("BestScore", 0);
			if (lastbest < value)
				PlayerPrefs.SetInt("BestScore", value);
		}
	}
	public static int Stars
	{
		get
		{
			return PlayerPrefs.GetInt("Stars", 0);
		}
		set
		{
			PlayerPrefs.SetInt("Stars", value);
		}
	}



    // Start is called before the first frame update
    void Start()
    {


    }



    // Update is called once per frame
    void Update()
    {

    }
}
