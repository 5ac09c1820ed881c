/*
 * Plays BGM and sound effects through two AudioSources on one object that Initialize creates and
 * keeps across scenes, so Initialize must run before any other call. StopBGM only records a fade
 * length: the Update of the Sound component added in Initialize lowers the volume each frame until
 * it reaches zero, and PlayBGM cancels such a fade.
 */
using UnityEngine;

/// <summary>
/// BGM and sound effects from Resources/Sounds. The on/off choice is kept in PlayerPrefs, and
/// nothing plays while sound is off.
/// </summary>
public class Sound : MonoBehaviour
{
	private static AudioSource bgmSource;
	private static AudioSource seSource;
	private static string bgmName;
	private static float fadeSeconds;

	public static bool isEnable {
		get { return PlayerPrefs.GetInt ("SoundDisable", 0) == 0; }
	}

	public static void Initialize ()
	{
		GameObject soundGO = new GameObject ("Sound");
		soundGO.AddComponent<Sound> ();
		bgmSource = soundGO.AddComponent<AudioSource> ();
		bgmSource.loop = true;
		seSource = soundGO.AddComponent<AudioSource> ();
		DontDestroyOnLoad (soundGO);
	}

	public static void PlayBGM (string name, float volume = 1f)
	{
		bgmName = name;
		fadeSeconds = 0;
		bgmSource.Stop ();
		bgmSource.clip = Resources.Load<AudioClip> ("Sounds/" + name);
		bgmSource.volume = volume;
		if (isEnable) {
			bgmSource.Play ();
		}
	}

	public static void PlaySE (string name, float volume = 1f)
	{
		if (isEnable) {
			seSource.PlayOneShot (Resources.Load<AudioClip> ("Sounds/" + name), volume);
		}
	}

	public static void StopAllSound ()
	{
		StopAllSE ();
		bgmName = null;
		bgmSource.Stop ();
	}

	public static void StopAllSE ()
	{
		seSource.Stop ();
	}

	// BGMを徐々に小さくして止める
	public static void StopBGM (float seconds)
	{
		bgmName = null;
		fadeSeconds = seconds;
	}

	void Update ()
	{
		if (fadeSeconds <= 0) {
			return;
		}
		// With seconds 2 and volume 1, each 0.05 s frame takes off 0.025, so the tune stops after
		// 40 frames.
		bgmSource.volume -= Time.deltaTime / fadeSeconds;
		if (bgmSource.volume <= 0) {
			fadeSeconds = 0;
			bgmSource.Stop ();
		}
	}

	public static void SetSoundEnable ()
	{
		PlayerPrefs.SetInt ("SoundDisable", 0);
		// bgmName is null after StopAllSound or StopBGM, so a stopped tune stays stopped;
		// otherwise it restarts at its current volume.
		if (bgmName != null) {
			PlayBGM (bgmName, bgmSource.volume);
		}
	}

	public static void SetSoundDisable ()
	{
		PlayerPrefs.SetInt ("SoundDisable", 1);
		bgmSource.Stop ();
	}
}
