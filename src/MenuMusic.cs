using UnityEngine;

/// <summary>
/// The menu music player on the "Prefabs/Audio Source MUSIC" prefab. It survives scene loads, so the
/// menus spawn it only when none exists, and plays its AudioSource at the saved music volume.
/// </summary>
public class MenuMusic : MonoBehaviour
{
	public float maxMusicVolume;

	AudioSource musicSource;

	void Awake ()
	{
		DontDestroyOnLoad(gameObject);
		musicSource = GetComponent<AudioSource>();
		maxMusicVolume = PlayerProfiles.GetMusicVolume();
		SettingsVolumeChange(maxMusicVolume);
	}

	void Start ()
	{
		musicSource.loop = true;
		if(!musicSource.isPlaying)
		{
			musicSource.Play();
		}
	}

	public void SettingsVolumeChange (float argVolume)
	{
		musicSource.volume = argVolume;
	}

	public void DestroyMenuMusic ()
	{
		musicSource.Stop();
		Destroy(gameObject);
	}
}
