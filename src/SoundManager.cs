using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;
	public AudioClip[] Clips;

	void Awake()
	{
		instance = this;
	}

	// Plays the clip of that name through this object's AudioSource, unless sound is turned off.
	public void PlaySound(string clipName)
	{
		if (!GameInfo.bSoundOn)
			return;
		foreach (var clip in Clips)
			if (clip.name == clipName)
				GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
