/*
 * Runs a play session's life cycle through messages sent by other scripts. Run starts the ball.
 * Die blows up every object tagged taghoaqua, g_tamchan and the ball, then takes a life. If lives
 * remain, the ball and g_tamchan go back to their starting places behind the go button; the last
 * life shows the lose button and an interstitial instead. OnWin hides play objects and spawns
 * effects every 0.2 seconds, while StopShoot times the end of shooting through the Stt flags.
 */
using UnityEngine;

public class GeneralScript : MonoBehaviour
{

	public GameObject g_tamchan;
	public GameObject PSBomBum;
	public GameObject btnLose;
	public GameObject btnWin;
	public GameObject g_life1;
	public GameObject g_life2;
	public GameObject g_life3;
	public GameObject button_go;
	public GameObject PSPhaoTuyet;
	private Vector3 initball;
	private Vector3 initTamChan;

	public GameObject btnpause;
	public BallControl ballControl;

	void Awake ()
	{

	}
	

	
	// Use this for initialization
	void Start ()
	{
		button_go.transform.position = Vector3.zero;
		btnLose.SetActive (false);
		btnWin.SetActive (false);
		// Start positions are captured here so showGo can put the ball and g_tamchan back after
		// each lost life.
		initball = ballControl.gameObject.transform.position;
		initTamChan = g_tamchan.transform.position;
		SoundControl.instance.playMusicGamePlay ();

		AdmobControl.instance.RequestInterstitial ();
	}
	
	void Run ()
	{
		Stt.runGame = true;
		ballControl.StartRun ();
		
	}

	void Die ()
	{
		GameObject[] hoaqua = GameObject.FindGameObjectsWithTag ("taghoaqua");
		
		foreach (GameObject e in hoaqua) {
			Instantiate (PSBomBum, e.transform.position, e.transform.rotation);
			Destroy (e);
		}
		g_tamchan.SetActive (false);
		ballControl.gameObject.SetActive (false);
		
		Instantiate (PSBomBum, g_tamchan.transform.position, g_tamchan.transform.rotation);
		
		Instantiate (PSBomBum, ballControl.gameObject.transform.position, ballControl.gameObject.transform.rotation);
		TruLife ();
		
	}

	void TruLife ()
	{
		// Each branch destroys the icon matching the current count before showing go or lose, e.g.
		// life 2 destroys g_life2 and leaves 1; any other count does nothing.
		if (Stt.life == 3) {
			Stt.life = Stt.life - 1;
			Destroy (g_life3);
			showGo ();
			return;
		}
		
		if (Stt.life == 2) {
			Stt.life = Stt.life - 1;
			
			Destroy (g_life2);
			showGo ();
			
			return;
		}
		
		if (Stt.life == 1) {
			Stt.life = Stt.life - 1;
			
			Destroy (g_life1);
			
			onLose ();
			
			return;
		}



	}

	void showGo ()
	{
		print ("nut go hien thi");
		
		// Clearing runGame and shoot halts play until the go button sends Run again.
		Stt.runGame = false;
		Stt.shoot=false;
		button_go.SetActive (true);
		ballControl.gameObject.transform.position = initball;
		ballControl.gameObject.SetActive (true);
		g_tamchan.transform.position = initTamChan;
		g_tamchan.SetActive (true);
	}

	void onLose ()
	{
		SoundControl.instance.playlose ();
		Stt.shoot=false;
		btnLose.transform.position = Vector3.zero;
		btnLose.SetActive (true);
		Stt.runGame = false;
		AdmobControl.instance.showInterstitial ();
	}

	//win
	void OnWin ()
	{
		Stt.shoot=false;
		btnWin.transform.position = Vector3.zero;
		btnWin.SetActive (true);
		ballControl.gameObject.SetActive (false);
		g_tamchan.SetActive (false);
		Stt.runGame = false;
		// The first spawn comes after 0.2 seconds, then one every 0.2 seconds.
		InvokeRepeating ("createPSPhaoTuyet", 0.2f, 0.2f);
		print ("win"); 
	}

	void createPSPhaoTuyet ()
	{
		SoundControl.instance.playphaohoa ();
		// Spawn points fall within x from -3 to 3 and y from -5 to 5 in world units.
		Vector3 v3 = new Vector3 (Random.Range (-3.0f, 3.0f), Random.Range (-5.0f, 5.0f), 0);
		Instantiate (PSPhaoTuyet, v3, Quaternion.identity);
		
	}

	void StopShoot(){
		// Shooting lasts 15 seconds from the latest pickup; its stop replaces any earlier one.
		CancelInvoke ("invokestopshoot");
		Invoke ("invokestopshoot",15);
	}


	void invokestopshoot(){
		Stt.shoot = false;
	}

	void stopNen(){
		GetComponent<AudioSource> ().volume = 0;
	}
	
	void resumeNen(){
		GetComponent<AudioSource> ().volume = 1;
	}
}
