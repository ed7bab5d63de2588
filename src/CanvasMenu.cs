/*
 * Runs the main menu. Start calls CSDL.initKey and then syncs the sound toggle to the stored
 * volume preference. The buttons start a new game after a yes/no confirmation, continue to the
 * level-select scene, quit, share, or flip the volume.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasMenu : MonoBehaviour {

	public Toggle toggleSound;
	public PanelYesNo panelYesNo;

	void Start () {
		CSDL.initKey ();
		LoadToggleSound ();
	}

	public void ButtonNewGame() {

		panelYesNo.Show("DATA CREATE NEW!!!",ClickNewgame);

	}

	public void ButtonContinues(){

		Application.LoadLevel (Constraints.SCENE_LEVEL);

	}

	public void ButonExit(){

		Application.Quit ();
	}

	public void ButtonShare (){
		SocialConnectorControl.instance.ShareWithImage();
	}

	public void ButtonToggleSound(){
		// Only stored values 0 and 1 are flipped; any other value leaves the preference, the
		// toggle and the music unchanged.
		if (CSDL.getIPlayPref (CSDL.volume) == 0) {
			CSDL.setIPlayPref(CSDL.volume,1);
		}else if (CSDL.getIPlayPref (CSDL.volume) == 1) {
			CSDL.setIPlayPref(CSDL.volume,0);
		}

		LoadToggleSound ();
	}

	void LoadToggleSound(){
		if (CSDL.getIPlayPref (CSDL.volume) == 0) {
			toggleSound.isOn = false;
			SoundControl.instance.StopAllMusic();
		}else if (CSDL.getIPlayPref (CSDL.volume) == 1) {
			toggleSound.isOn = true;
			SoundControl.instance.playMusicGameMenu();
		}
	}

	void ClickNewgame() {
		CSDL.resetKeyMap ();
		Application.LoadLevel (Constraints.SCENE_LEVEL);
	}
}
