/*
 * Drives a falling pickup that is destroyed once it sinks to the thanhduoi object's height.
 * Touching the object named Tamchan applies an effect chosen by the clone's name: a bomb sends Die
 * to GeneralScripts, while the trogiup items enable shooting, widen or narrow Tamchan, or speed up
 * balls. Any other name adds 50 points and updates the score text.
 */
using UnityEngine;

public class HoaQua : MonoBehaviour {

	private GameObject thanhduoi;
	private GameObject generalScript;
	private GameObject[] ball;
	private GUIText text_score;
	private Rigidbody2D mrigidbody2d;
	// Use this for initialization
	void Start () {
		thanhduoi = GameObject.FindWithTag ("thanhduoi");
		generalScript = GameObject.Find ("GeneralScripts");
		text_score = GameObject.Find ("score").GetComponent<GUIText> ();
		// The ball list is taken once at Start, so speed-ups affect only the balls that existed
		// then.
		ball = GameObject.FindGameObjectsWithTag ("ball");
		mrigidbody2d = gameObject.GetComponent<Rigidbody2D> ();
	}
	
	// Update is called once per frame
	void Update () {

		if (transform.position.y <= thanhduoi.transform.position.y) {
			Destroy (gameObject);		
		}


	}

	void OnCollisionEnter2D(Collision2D coll){
		if (coll.transform.name=="Tamchan") {

			if(name=="bom0(Clone)"){
				Destroy(gameObject);
				generalScript.SendMessage("Die");
			}
			else
			if(name=="trogiupbandan(Clone)"){
				SoundControl.instance.playannangluong();
				Destroy(gameObject,0.1f);
				Stt.shoot=true;
				generalScript.SendMessage("StopShoot");
			}
			else
			if(name=="trogiupdaira(Clone)"){
				SoundControl.instance.playannangluong();
				Destroy(gameObject,0.1f);
				Vector3 scale=coll.transform.localScale;
				// Widening multiplies x by 1.5 only while it is under 2, e.g. 1.5 becomes 2.25 and
				// grows no further.
				if(scale.x<2){
					scale.x*=1.5f;
				}
				coll.transform.localScale=scale;
				
			}
			else
			if(name=="trogiupnganlai(Clone)"){
				SoundControl.instance.playannangluong();
				Destroy(gameObject,0.1f);
				Vector3 scale=coll.transform.localScale;
				// Narrowing halves x only while it is above 0.1, e.g. 0.15 becomes 0.075 and then
				// stops.
				if(scale.x>0.1){
					scale.x*=0.5f;
				}
				coll.transform.localScale=scale;
				
			}
			else
			if(name=="trogiuptocdo(Clone)"){
				SoundControl.instance.playannangluong();
				Destroy(gameObject,0.1f);
				foreach(GameObject e in ball){
					Rigidbody2D rigidbody=e.transform.GetComponent<Rigidbody2D>();
					rigidbody.velocity*=1.5f;
				}
				
				
			}
			else
			if(name=="trogiupx2(Clone)"){
				Destroy(gameObject,0.1f);
				
			}

			else{
				SoundControl.instance.playanhoaqua();
				Stt.score+=50;
				text_score.text=Stt.score+"/"+Stt.maxGach;
				mrigidbody2d.gravityScale=0;
				Destroy(gameObject,0.2f);
			}


		}
	}
}
