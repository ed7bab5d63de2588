/*
 * Keeps one persistent sound player. The first instance becomes the singleton and survives scene
 * loads, and later instances destroy their objects. Awake builds one AudioSource per clip and
 * loops the first numberMaxMusicBackground of them as background music. The play methods use fixed
 * indexes: 0 is menu music, 1 is gameplay music, and 2 onward are one-shot effects. Each play
 * method sets the volume from the stored volume preference, so 0 mutes and 1 plays at full volume.
 */
using UnityEngine;

public class SoundControl : MonoBehaviour {

	private AudioSource[] lstSound;
	public int numberMaxMusicBackground;

	public AudioClip[] lstClip;


	void Awake(){
		if (_instance == null)
		{
			
			//If I am the first instance, make me the Singleton
			_instance = this;
			DontDestroyOnLoad(this);
			
		}else{
			//If a Singleton already exists and you find
			//another reference in scene, destroy it!
			if(this != _instance)
				Destroy(this.gameObject);
		} 
		createSound ();
	}

	void createSound(){
		// The array is sized to lstClip, so numberMaxMusicBackground must not exceed
		// lstClip.Length or the first loop indexes out of range. For example, 12 clips with 2
		// music tracks give looping sources 0–1 and one-shot sources 2–11.
		lstSound = new AudioSource[lstClip.Length];
		for (int i = 0; i < numberMaxMusicBackground; i++) {
			lstSound[i] = AddAudio(true, lstClip[i]);
		}
		for (int i = numberMaxMusicBackground; i < lstClip.Length; i++) {
			lstSound[i] = AddAudio(false, lstClip[i]);
		}
	}

	AudioSource AddAudio(bool loop, AudioClip clip) {
		AudioSource newAudio = gameObject.AddComponent<AudioSource>();
		newAudio.clip = clip;
		newAudio.loop = loop;
		// Nothing sounds until a play method calls Play.
		newAudio.playOnAwake = false;
		return newAudio;
	}

	// background music
	public void StopAllMusic(){
		for (int i = 0; i < lstSound.Length; i++) {
			if(lstSound[i].isPlaying){
				lstSound[i].Stop();
			}
		}
	}

	public void playMusicGameMenu(){
		// Stopping every source first keeps only one music track playing at a time.
		StopAllMusic ();
		lstSound [0].volume = CSDL.getIPlayPref (CSDL.volume);
		lstSound [0].Play ();
	}
	public void stopMusicGameMenu(){
		lstSound [0].Stop ();
	}
	public void playMusicGamePlay(){
		StopAllMusic ();
		lstSound [1].volume = CSDL.getIPlayPref (CSDL.volume);
		lstSound [1].Play ();
	}
	public void stopMusicGamePlay(){
		lstSound [1].Stop ();
	}
	public void playClick(){
		lstSound [2].volume = CSDL.getIPlayPref (CSDL.volume);
		lstSound [2].Play ();
	}
	
	public void playBallvacham(){
		lstSound [3].volume = CSDL.getIPlayPref (CSDL.volume);
		lstSound [3].Play ();
	}
	
	public void playgachvo(){
		lstSound [4].volume = CSDL.getIPlayPref (CSDL.volume);
		lstSound [4].Play ();
	}
	
	public void playgachkinhvo(){
		lstSound [5].volume = CSDL.getIPlayPref (CSDL.volume);
		lstSound [5].Play ();
	}
	
	public void playbombumlose(){
		lstSound [6].volume = CSDL.getIPlayPref (CSDL.volume);
		lstSound [6].Play ();
	}
	
	public void playlose(){
		lstSound [7].volume = CSDL.getIPlayPref (CSDL.volume);
		lstSound [7].Play ();
	}
	
	public void playphaohoa(){
		lstSound [8].volume = CSDL.getIPlayPref (CSDL.volume);
		lstSound [8].Play ();
	}
	
	public void playshoot(){
		lstSound [9].volume = CSDL.getIPlayPref (CSDL.volume);
		lstSound [9].Play ();
	}
	
	public void playanhoaqua(){
		lstSound [10].volume = CSDL.getIPlayPref (CSDL.volume);
		lstSound [10].Play ();
	}
	
	public void playannangluong(){
		lstSound [11].volume = CSDL.getIPlayPref (CSDL.volume);
		lstSound [11].Play ();
	}

	// Singleton
	private static SoundControl _instance;
	
	public static SoundControl instance 
	{
		get
		{
			// Falls back to a scene search when instance is read before any Awake has run, and
			// makes the found object persistent.
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType<SoundControl>();
				DontDestroyOnLoad(_instance.gameObject);
			}
			return _instance;
		}
	}
}
