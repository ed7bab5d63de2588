/*
 * Resets the Stt session flags when the scene starts and turns taps on the go, lose and win
 * buttons into actions. Go hides itself, shows pause and sends Run to GeneralScripts. Lose reloads
 * the level scene, and win saves progress and stars before loading it.
 */
using UnityEngine;

public class GoGame : MonoBehaviour
{
	private GameObject generalScripts;

	public GameObject btnpause;

	// Use this for initialization
	void Start ()
	{
		initGameObject ();
		Time.timeScale = 1;
		Stt.score = 0;
		Stt.life = 3;
		Stt.runGame = false;
		Stt.pauseGame = false;
		Stt.shoot=false;
		btnpause.SetActive (false);


	}

	void initGameObject ()
	{
		generalScripts = GameObject.Find ("GeneralScripts");
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (Input.GetMouseButtonDown (0)) {
			RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);

			if (hit.collider != null) {
				if (hit.collider.gameObject.tag == "button_go") {
					ClickGo (hit.collider.gameObject);
				}

				if (hit.collider.gameObject.tag == "btnlose") {
					Application.LoadLevel (Constraints.SCENE_LEVEL);
				}
				if (hit.collider.gameObject.tag == "btnWin") {
					ClickWin (hit.collider.gameObject);
				}
			}
		}
	}

	void ClickGo (GameObject button)
	{
		btnpause.SetActive (true);
		button.transform.position = Vector3.zero;
		button.SetActive (false);

		generalScripts.SendMessage ("Run");

	}

	void ClickWin (GameObject button)
	{
		// The level number comes from the scene name, e.g. maplevel7 gives 7; a name that does not
		// parse as a number throws.
		int levelgame=int.Parse(Application.loadedLevelName.Replace("maplevel",string.Empty).Trim());
		print("dang choi man "+levelgame);
		if(levelgame >= CSDL.getIPlayPref(CSDL.keyMaxLevel))
		{
			CSDL.setIPlayPref(CSDL.keyMaxLevel,levelgame+1);
		}
		int star=1;
		// The score target is 500 per level, capped at 3000, e.g. level 4 needs 2000. Meeting it
		// and keeping all three lives each add a star to the base one, for at most 3.
		int socoMax=500*levelgame;
		if(socoMax >=3000)
		{
			socoMax=3000;
		}
		if(Stt.score >= socoMax)
		{
			star++;
		}
		if(Stt.life >=3)
		{
			star++;
		}
		CSDL.setIPlayPref(CSDL.keymap+levelgame,star);
		Application.LoadLevel(Constraints.SCENE_LEVEL);
	}
}
