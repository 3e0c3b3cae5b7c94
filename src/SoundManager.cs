using System;
using UnityEngine;

/// <summary>
/// Plays background music and sound clips.
/// </summary>
public class SoundManager
{
	public void FadeInBackgroundMusic(int track, float volume)
	{
		throw new NotImplementedException("Dialogs, hints and sound");
	}

	public AudioSource PlaySoundClip(string clipPath, GameObject source, bool loop)
	{
		throw new NotImplementedException("Dialogs, hints and sound");
	}
}
