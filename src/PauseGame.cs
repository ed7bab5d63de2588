/*
 * Handles pausing. Escape, the pause button or the app going to the background stops the gameplay
 * music, clears shoot, sets pauseGame and freezes time, then shows a panel with resume and quit.
 * Quit swaps the panel for a yes/no popup: yes loads the level scene, and no reopens the pause
 * panel.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour
{

	public GameObject pausegame_parent;
	public GameObject yesnogame_parent;
	public GameObject generalscript;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

		if (Input.GetKeyDown (KeyCode.Escape)) {
			OnPauseGame ();
		}
		
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
			
			if (hit.collider != null) {
				if (hit.collider.gameObject.tag == "btnpause") {
					// Pause taps are ignored before the go button starts play and while the game
					// is already paused.
					if(!Stt.runGame || Stt.pauseGame)
					{
						return;
					}
					OnPauseGame ();
				}
				
				if (hit.collider.gameObject.name == "btnresume") {
					ResumeGame ();
				}
				
				if (hit.collider.gameObject.name == "btnquit") {
					showPopUpYesNo ();
				}

				if (hit.collider.gameObject.name == "btnyes") {
					Application.LoadLevel(Constraints.SCENE_LEVEL);
				}
				if (hit.collider.gameObject.name == "btnno") {
					// No goes back through OnPauseGame, which hides the popup and shows the pause
					// panel again.
					OnPauseGame();
				}
				
			}
			
		}
		
	}

	void OnPauseGame ()
	{
		SoundControl.instance.stopMusicGamePlay ();
		Stt.shoot=false;
		Stt.pauseGame = true;
		
		if (yesnogame_parent.activeSelf && yesnogame_parent != null) {
			yesnogame_parent.SetActive (false);
		}
		
		pausegame_parent.transform.position = Vector3.zero;
		pausegame_parent.SetActive (true);
		// A timeScale of 0 freezes physics and time-scaled invokes, such as the shooting stop,
		// until resume sets it back to 1.
		Time.timeScale = 0;
	}

	void ResumeGame ()
	{
		// Resuming plays the gameplay track stopped on pause.
		SoundControl.instance.playMusicGamePlay ();
		Stt.pauseGame = false;
		pausegame_parent.SetActive (false);
		Time.timeScale = 1;
	}

	void OnApplicationPause (bool pauseStatus)
	{
		if (pauseStatus) {
			OnPauseGame ();
		}
	}

	void showPopUpYesNo ()
	{
		SoundControl.instance.playClick ();
		if (pausegame_parent.activeSelf) {
			pausegame_parent.SetActive (false);
		}
		
		yesnogame_parent.transform.position = Vector3.zero;
		yesnogame_parent.SetActive (true);
	}
}
