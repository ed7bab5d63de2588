/*
 * Slides this object horizontally toward the pointer while the mouse button is held, and carries
 * the ball on top until Stt.runGame is set. While Stt.shoot is set, it spawns pairs of shoot
 * prefabs on a timer. Every half second while the game runs, it raises Stt.score and shows it
 * against the count of taggach objects.
 */
using UnityEngine;

public class TamChanControl : MonoBehaviour {
	private GameObject g_ball,shoot;
	private GUIText text_score;
	private bool stop_move;
	private float time=0, time2=1;
	// Use this for initialization
	void Start () {
		initGameObject ();
		//tinh so gach
		GameObject[] tag_cubeList =GameObject.FindGameObjectsWithTag ("taggach");
		Stt.maxGach = tag_cubeList.Length;
		//text diem
		text_score = GameObject.Find ("score").GetComponent<GUIText>();
		text_score.text = "00/" + Stt.maxGach;
		InvokeRepeating ("tang_score",0.5f, 0.5f);
	}

	void initGameObject(){
		g_ball = GameObject.Find ("Ball");
		shoot = (GameObject)Resources.Load ("Prefabs/object/shoot");
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButton (0)) {
			MoveToPosition (Camera.main.ScreenToWorldPoint (Input.mousePosition));
		}
		if (Stt.shoot) {
			time += Time.deltaTime;
			if(time>=time2){
				// time2 is the next firing threshold. The first pair fires at 1 s, then pairs fire
				// every 0.2 s: at 1.0, 1.2, 1.4 s of accumulated shooting time.
				time2 += 0.2f;
				SoundControl.instance.playshoot();
				Vector3 posLeft= gameObject.transform.position;
				posLeft.x -= 0.2f;
				Instantiate(shoot,posLeft, transform.localRotation);
				// The second shot spawns 1 unit right of the first, which is 0.8 right of centre.
				posLeft.x ++;
				Instantiate(shoot,posLeft, transform.localRotation);
			}
		}
	}
	
	public void MoveToPosition(Vector3 posTo)
	{
		if(stop_move){
			return;
		}
		Vector3 newPos = new Vector3(posTo.x, transform.position.y, transform.position.z);
		transform.position = Vector3.MoveTowards(transform.position, newPos, Time.deltaTime * 5f);
		if(!Stt.runGame){
			Vector3 pos_ball = g_ball.transform.position;
			// The ball sits 0.5 above this object's position.
			pos_ball.y = transform.position.y + 0.5f;
			pos_ball.x = transform.position.x ;
			g_ball.transform.position = pos_ball;
		}
	}

	public void tang_score(){
		if (Stt.runGame) {
			Stt.score ++;
			text_score.text = Stt.score + "/" + Stt.maxGach;
		}
	}
}
