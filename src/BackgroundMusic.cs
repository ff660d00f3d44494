/*
 * Plays one of Songs through the object's AudioSource: Start plays the index saved as
 * Selectedsong, 0 if none; SelectMusic also records the index, PreviewMusic doesn't.
 */
using UnityEngine;

public class BackgroundMusic : MonoBehaviour
{
	public static BackgroundMusic instance;
	public AudioClip[] Songs;
	public int SelectedMusicID;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		SelectMusic(PlayerPrefs.GetInt("Selectedsong", 0));
	}

	public void PreviewMusic(int musicID)
	{
		AudioSource source = GetComponent<AudioSource>();
		source.clip = Songs[musicID];
		source.Play();
	}

	public void SelectMusic(int musicID)
	{
		SelectedMusicID = musicID;
		PreviewMusic(musicID);
	}
}
