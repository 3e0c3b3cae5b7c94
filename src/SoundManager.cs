using UnityEngine;

/// <summary>
/// Plays background music and sound clips.
/// </summary>
public class SoundManager
{
	/// <summary>
	/// The music clips by track: 0 plays in level 1, 1 in the other levels.
	/// </summary>
	private static readonly string[] TRACKS = { "Audio/Music_Level1", "Audio/Music_Levels" };

	private AudioSource music;

	/// <summary>
	/// Starts the track in a loop at volume on its own object, in place of the one playing (no
	/// fade here).
	/// </summary>
	public void FadeInBackgroundMusic(int track, float volume)
	{
		if (music != null)
		{
			Object.Destroy(music.gameObject);
		}
		music = PlaySoundClip(TRACKS[track], new GameObject("Music"), true);
		music.volume = volume;
	}

	/// <summary>
	/// Plays the clip from a new audio source on source.
	/// </summary>
	public AudioSource PlaySoundClip(string clipPath, GameObject source, bool loop)
	{
		AudioSource audioSource = source.AddComponent<AudioSource>();
		audioSource.clip = (AudioClip)Resources.Load(clipPath);
		audioSource.loop = loop;
		audioSource.Play();
		return audioSource;
	}
}
