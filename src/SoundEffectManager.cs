using UnityEngine;

/// <summary>
/// One for the whole game, kept across scenes: the menu and match music, which loop, and the whistle,
/// pass, kick and skid sounds. Nothing plays while the sound is off in the settings.
/// </summary>
public class SoundEffectManager : MonoBehaviour {
	public static SoundEffectManager instance;
	public AudioClip menuMusic, matchMusic, whistle, pass, kick, skid;
	[HideInInspector]
	public AudioSource menuMusicSource, matchMusicSource, whistleSource, passSource, kickSource, skidSource;

	void Awake () {
		if (instance != null) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad (gameObject);
		menuMusicSource = addSource (menuMusic, true);
		matchMusicSource = addSource (matchMusic, true);
		whistleSource = addSource (whistle, false);
		passSource = addSource (pass, false);
		kickSource = addSource (kick, false);
		skidSource = addSource (skid, false);
	}

	AudioSource addSource (AudioClip clip, bool loop) {
		AudioSource source = gameObject.AddComponent<AudioSource> ();
		source.clip = clip;
		source.loop = loop;
		return source;
	}

	void play (AudioSource source) {
		if (ControllerScript.isSoundOn ()) {
			source.Play ();
		}
	}

	public void playMenuBackgroundSound () { play (menuMusicSource); }
	public void stopMenuBackgroundSound () { menuMusicSource.Stop (); }
	public void playMatchBackgroundSound () { play (matchMusicSource); }
	public void stopMatchBackgroundSound () { matchMusicSource.Stop (); }
	public void playWhistleSound () { play (whistleSource); }
	public void playPassSound () { play (passSource); }
	public void playKickSound () { play (kickSource); }
	public void playSkidSound () { play (skidSource); }
}
