/*
 * Drives the physics body this script sits on and turns its collisions into game events. Start and
 * StartRun load every prefab through initGameObject and cache the Rigidbody2D, and StartRun also
 * pushes the body upward. OnCollisionEnter2D plays a sound for named boundary objects and reports
 * Die to the GeneralScripts object for thanhduoi. It then passes every collision to
 * checkVaChamGach, which swaps the hit object, chosen by its name, for a replacement prefab and a
 * particle effect. Update polls checkWin each frame, which sends OnWin once Stt.runGame is true
 * and no object tagged taggach is left.
 */
using UnityEngine;

/// <summary>
/// All state is held in private fields filled by initGameObject; none of the prefab references is
/// set from the Inspector, so the Resources paths are the only source of these objects.
/// </summary>
public class BallControl : MonoBehaviour {

	
	
	/// <summary>
	/// Particle prefab spawned where an object from the single-hit group or the gachtrogiup object
	/// is removed. It has no access modifier, so it is private like the fields below.
	/// </summary>
	GameObject PSPhaoHoa;
	/// <summary>
	/// Particle prefab spawned when an object from the multi-hit groups (names ending in 2, 3 or
	/// 30(Clone)) is removed. It is loaded from the path PSBumVo, not from a path matching the
	/// field name.
	/// </summary>
	GameObject PSVoKinh;
	// general game scripts
	private GameObject generalscript;
	// component
	private Rigidbody2D mRigidbody;
	
	// phan thuong
	private GameObject bom0;
	/// <summary>
	/// The fields ending in 0 hold the prefabs dropped when an object's last stage is removed. bom0
	/// through thom0 are loaded from Prefabs/qua and are spawned with identity rotation.
	/// </summary>
	private GameObject cachua0;
	private GameObject cam0;
	private GameObject chanh0;
	private GameObject chuoi0;
	private GameObject dau0;
	private GameObject dua0;
	private GameObject le0;
	private GameObject luu0;
	private GameObject nho0;
	private GameObject nhotim0;
	private GameObject sori0;
	private GameObject tao0;
	private GameObject thi0;
	private GameObject thom0;
	
	/// <summary>
	/// The fields ending in 20 are the second stage of objects named X2: hitting X2 spawns X20, and
	/// hitting the resulting X20(Clone) spawns the X0 drop.
	/// </summary>
	private GameObject bom20;
	private GameObject cachua20;
	private GameObject cam20;
	private GameObject chanh20;
	private GameObject chuoi20;
	private GameObject dau20;
	private GameObject dua20;
	private GameObject le20;
	private GameObject luu20;
	private GameObject nho20;
	private GameObject nhotim20;
	private GameObject sori20;
	private GameObject tao20;
	private GameObject thi20;
	private GameObject thom20;
	
	/// <summary>
	/// The fields ending in 30 are the second stage of objects named X3; their clones, named
	/// X30(Clone), are matched in the gachmau31 region.
	/// </summary>
	private GameObject bom30;
	private GameObject cachua30;
	private GameObject cam30;
	private GameObject chanh30;
	private GameObject chuoi30;
	private GameObject dau30;
	private GameObject dua30;
	private GameObject le30;
	private GameObject luu30;
	private GameObject nho30;
	private GameObject nhotim30;
	private GameObject sori30;
	private GameObject tao30;
	private GameObject thi30;
	private GameObject thom30;
	
	/// <summary>
	/// The fields ending in 31 are the third stage of objects named X3; hitting an X31(Clone)
	/// spawns the X0 drop, so an X3 object takes three hits in total.
	/// </summary>
	private GameObject bom31;
	private GameObject cachua31;
	private GameObject cam31;
	private GameObject chanh31;
	private GameObject chuoi31;
	private GameObject dau31;
	private GameObject dua31;
	private GameObject le31;
	private GameObject luu31;
	private GameObject nho31;
	private GameObject nhotim31;
	private GameObject sori31;
	private GameObject tao31;
	private GameObject thi31;
	private GameObject thom31;
	
	//tro giup
	private GameObject trogiup_bandan;
	/// <summary>
	/// These four prefabs, together with trogiup_bandan above, are the pool from which the
	/// gachtrogiup branch picks one at random.
	/// </summary>
	private GameObject trogiup_daira;
	private GameObject trogiup_nganlai;
	private GameObject trogiup_tocdo;
	
	


	// Use this for initialization
	void Start () {
		// Prefabs must be loaded before any collision can arrive, because checkVaChamGach
		// instantiates these fields and Instantiate on a null reference throws.
		initGameObject ();
		// The cached body is fetched again in StartRun, which is the only method that uses it.
		mRigidbody = transform.GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update () {
		// Runs each frame, so the win test is a polling check and not one driven by collisions.
		checkWin();
	}

	/// <summary>
	/// Re-runs the same setup as Start, so it works even if called before this component's Start
	/// has run. Calling it several times reloads the prefabs each time, which is harmless but
	/// repeats the work.
	/// </summary>
	public void StartRun(){
		initGameObject ();
		mRigidbody = transform.GetComponent<Rigidbody2D>();
		// Applies a one-off force of (0, 200) in the default ForceMode2D.Force. A single call acts
		// for one physics step only, so the resulting speed depends on the body's mass and on the
		// fixed timestep.
		mRigidbody.AddForce(new Vector2(0, 200));
		// Checks at once for the case where no taggach object exists when the run starts. This
		// only sends OnWin if Stt.runGame is already true at this point.
		checkWin();
	}
	
	/// <summary>
	/// Unity calls this once when contact with another collider begins. The name checks below
	/// compare the exact GameObject name, so renaming a scene object or prefab silently disables
	/// its branch.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll) 
	{
		// These six names only produce the bounce sound; the physics response itself comes from
		// the colliders, not from this code.
		if(coll.transform.name == "thanhtrai" || coll.transform.name =="thanhphai"
		   || coll.transform.name == "thanhtren" || coll.transform.name == "cucdem"
		   || coll.transform.name == "wall1" || coll.transform.name == "Tamchan"){
			SoundControl.instance.playBallvacham();
		}
		// bom roi
		if(coll.transform.name == "thanhduoi") {
			SoundControl.instance.playbombumlose();
			// SendMessage calls a method named Die on any component of GeneralScripts. If Find
			// returned null, this line throws NullReferenceException, and with the default options
			// a missing receiver logs an error.
			generalscript.SendMessage("Die");
		}

		// Runs for every collision, including walls, because the object-name branches simply fail
		// to match for them.
		checkVaChamGach (coll);
	}
	
	//check win
	void checkWin(){

		// Gates the win test on the shared static flag, so a scene with no taggach objects does
		// not report a win before the run starts.
		if(Stt.runGame == true){
			// Searches the whole scene on every call. An object passed to Destroy this frame is
			// still counted until the frame ends, so the win is reported on the frame after the
			// last tagged object goes. Any replacement prefab that carries this tag keeps the
			// count above zero.
			GameObject[] gacharr = GameObject.FindGameObjectsWithTag("taggach");
			if(gacharr.Length == 0){
				// Nothing here clears Stt.runGame, so OnWin is sent again on each later frame for
				// as long as the flag stays true and the count stays zero.
				generalscript.SendMessage("OnWin");
			}
		}
	}
	
	/// <summary>
	/// Loads effect prefabs and the four object groups by fixed Resources paths and looks up the
	/// GeneralScripts object by name.
	/// </summary>
	void initGameObject(){
		// Resources.Load returns null for a missing path, and the as cast also yields null for an
		// asset that is not a GameObject. In both cases the failure only shows later, when
		// Instantiate is called with that field.
		PSPhaoHoa = Resources.Load ("ParticleSystems/PSPhaoHoa") as GameObject;
		PSVoKinh = Resources.Load ("ParticleSystems/PSBumVo") as GameObject;
		// GameObject.Find searches active objects only, so an inactive GeneralScripts object
		// leaves this field null.
		generalscript = GameObject.Find("GeneralScripts");
		
		// Drop prefabs for the last stage of every group, one per name from bom to thom.
		bom0 = Resources.Load ("Prefabs/qua/bom0") as GameObject;
		cachua0 = Resources.Load ("Prefabs/qua/cachua0") as GameObject;
		cam0 = Resources.Load ("Prefabs/qua/cam0") as GameObject;
		chanh0 = Resources.Load ("Prefabs/qua/chanh0") as GameObject;
		chuoi0 = Resources.Load ("Prefabs/qua/chuoi0") as GameObject;
		dau0 = Resources.Load ("Prefabs/qua/dau0") as GameObject;
		dua0 = Resources.Load ("Prefabs/qua/dua0") as GameObject;
		le0 = Resources.Load ("Prefabs/qua/le0") as GameObject;
		luu0 = Resources.Load ("Prefabs/qua/luu0") as GameObject;
		nho0 = Resources.Load ("Prefabs/qua/nho0") as GameObject;
		nhotim0 = Resources.Load ("Prefabs/qua/nhotim0") as GameObject;
		sori0 = Resources.Load ("Prefabs/qua/sori0") as GameObject;
		tao0 = Resources.Load ("Prefabs/qua/tao0") as GameObject;
		thi0 = Resources.Load ("Prefabs/qua/thi0") as GameObject;
		thom0 = Resources.Load ("Prefabs/qua/thom0") as GameObject;

		// Second stage of the X2 group, held in a gach20 subfolder; each is reached from an object
		// named X2.
		bom20 = Resources.Load ("Prefabs/gach/gach20/bom20") as GameObject;
		cachua20 = Resources.Load ("Prefabs/gach/gach20/cachua20") as GameObject;
		cam20 = Resources.Load ("Prefabs/gach/gach20/cam20") as GameObject;
		chanh20 = Resources.Load ("Prefabs/gach/gach20/chanh20") as GameObject;
		chuoi20 = Resources.Load ("Prefabs/gach/gach20/chuoi20") as GameObject;
		dau20 = Resources.Load ("Prefabs/gach/gach20/dau20") as GameObject;
		dua20 = Resources.Load ("Prefabs/gach/gach20/dua20") as GameObject;
		le20 = Resources.Load ("Prefabs/gach/gach20/le20") as GameObject;
		luu20 = Resources.Load ("Prefabs/gach/gach20/luu20") as GameObject;
		nho20 = Resources.Load ("Prefabs/gach/gach20/nho20") as GameObject;
		nhotim20 = Resources.Load ("Prefabs/gach/gach20/nhotim20") as GameObject;
		sori20 = Resources.Load ("Prefabs/gach/gach20/sori20") as GameObject;
		tao20 = Resources.Load ("Prefabs/gach/gach20/tao20") as GameObject;
		thi20 = Resources.Load ("Prefabs/gach/gach20/thi20") as GameObject;
		thom20 = Resources.Load ("Prefabs/gach/gach20/thom20") as GameObject;
		
		// Second stage of the X3 group, loaded from the gach30 subfolder.
		bom30 = Resources.Load ("Prefabs/gach/gach30/bom30") as GameObject;
		cachua30 = Resources.Load ("Prefabs/gach/gach30/cachua30") as GameObject;
		cam30 = Resources.Load ("Prefabs/gach/gach30/cam30") as GameObject;
		chanh30 = Resources.Load ("Prefabs/gach/gach30/chanh30") as GameObject;
		chuoi30 = Resources.Load ("Prefabs/gach/gach30/chuoi30") as GameObject;
		dau30 = Resources.Load ("Prefabs/gach/gach30/dau30") as GameObject;
		dua30 = Resources.Load ("Prefabs/gach/gach30/dua30") as GameObject;
		le30 = Resources.Load ("Prefabs/gach/gach30/le30") as GameObject;
		luu30 = Resources.Load ("Prefabs/gach/gach30/luu30") as GameObject;
		nho30 = Resources.Load ("Prefabs/gach/gach30/nho30") as GameObject;
		nhotim30 = Resources.Load ("Prefabs/gach/gach30/nhotim30") as GameObject;
		sori30 = Resources.Load ("Prefabs/gach/gach30/sori30") as GameObject;
		tao30 = Resources.Load ("Prefabs/gach/gach30/tao30") as GameObject;
		thi30 = Resources.Load ("Prefabs/gach/gach30/thi30") as GameObject;
		thom30 = Resources.Load ("Prefabs/gach/gach30/thom30") as GameObject;
		
		// Third stage of the X3 group, loaded from the gach31 subfolder.
		bom31 = Resources.Load ("Prefabs/gach/gach31/bom31") as GameObject;
		cachua31 = Resources.Load ("Prefabs/gach/gach31/cachua31") as GameObject;
		cam31 = Resources.Load ("Prefabs/gach/gach31/cam31") as GameObject;
		chanh31 = Resources.Load ("Prefabs/gach/gach31/chanh31") as GameObject;
		chuoi31 = Resources.Load ("Prefabs/gach/gach31/chuoi31") as GameObject;
		dau31 = Resources.Load ("Prefabs/gach/gach31/dau31") as GameObject;
		dua31 = Resources.Load ("Prefabs/gach/gach31/dua31") as GameObject;
		le31 = Resources.Load ("Prefabs/gach/gach31/le31") as GameObject;
		luu31 = Resources.Load ("Prefabs/gach/gach31/luu31") as GameObject;
		nho31 = Resources.Load ("Prefabs/gach/gach31/nho31") as GameObject;
		nhotim31 = Resources.Load ("Prefabs/gach/gach31/nhotim31") as GameObject;
		sori31 = Resources.Load ("Prefabs/gach/gach31/sori31") as GameObject;
		tao31 = Resources.Load ("Prefabs/gach/gach31/tao31") as GameObject;
		thi31 = Resources.Load ("Prefabs/gach/gach31/thi31") as GameObject;
		thom31 = Resources.Load ("Prefabs/gach/gach31/thom31") as GameObject;
		
		// Pickups for the gachtrogiup branch; the resource names have no underscore, unlike the
		// fields.
		trogiup_bandan = Resources.Load ("Prefabs/qua/trogiupbandan") as GameObject;
		trogiup_daira = Resources.Load ("Prefabs/qua/trogiupdaira") as GameObject;
		trogiup_nganlai = Resources.Load ("Prefabs/qua/trogiupnganlai") as GameObject;
		trogiup_tocdo = Resources.Load ("Prefabs/qua/trogiuptocdo") as GameObject;
	}
	
	// bat su kien va cham voi gach de an gach
	void checkVaChamGach(Collision2D coll) {
		#region gachmau0
		// The checks are independent if statements, not else-if, and every name tested in this
		// method is distinct, so at most one branch acts on a given collision. This region matches
		// single-hit X1 objects and the final clone stage of the other groups: X20(Clone) and
		// X31(Clone), whose names come from Unity appending (Clone) on Instantiate.
		if(coll.transform.name == "cachua1" || coll.transform.name=="cachua20(Clone)" || coll.transform.name == "cachua31(Clone)") {
			SoundControl.instance.playgachvo();
			// Destroy is deferred to the end of the frame, so coll.transform is still valid for
			// the position reads in the next two lines; moving those reads before Destroy would
			// not change the result.
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			// Drops use identity rotation, whereas the stage replacements in the later regions
			// copy the hit object's rotation.
			Instantiate (cachua0,coll.transform.position, Quaternion.identity);
		}
		if(coll.transform.name == "cam1" || coll.transform.name=="cam20(Clone)" || coll.transform.name == "cam31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (cam0,coll.transform.position, Quaternion.identity);
		}
		if(coll.transform.name == "chanh1" || coll.transform.name=="chanh20(Clone)" || coll.transform.name == "chanh31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (chanh0,coll.transform.position, Quaternion.identity);
		}
		// Same pattern as above: sound, removal, PSPhaoHoa effect, then the matching X0 drop at
		// the hit object's position.
		if(coll.transform.name == "chuoi1" || coll.transform.name=="chuoi20(Clone)" || coll.transform.name == "chuoi31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (chuoi0,coll.transform.position, Quaternion.identity);
		}
		if(coll.transform.name == "dau1" || coll.transform.name=="dau20(Clone)" || coll.transform.name == "dau31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (dau0,coll.transform.position, Quaternion.identity);
		}
		if(coll.transform.name == "dua1" || coll.transform.name=="dua20(Clone)" || coll.transform.name == "dua31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (dua0,coll.transform.position, Quaternion.identity);
		}
		if(coll.transform.name == "le1" || coll.transform.name=="le20(Clone)" || coll.transform.name == "le31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (le0,coll.transform.position, Quaternion.identity);
		}
		if(coll.transform.name == "luu1" || coll.transform.name=="luu20(Clone)" || coll.transform.name == "luu31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (luu0,coll.transform.position, Quaternion.identity);
		}
		if(coll.transform.name == "nho1" || coll.transform.name=="nho20(Clone)" || coll.transform.name == "nho31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (nho0,coll.transform.position, Quaternion.identity);
		}
		if(coll.transform.name == "nhotim1" || coll.transform.name=="nhotim20(Clone)" || coll.transform.name == "nhotim31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (nhotim0,coll.transform.position, Quaternion.identity);
		}
		if(coll.transform.name == "sori1" || coll.transform.name=="sori20(Clone)" || coll.transform.name == "sori31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (sori0,coll.transform.position, Quaternion.identity);
		}
		if(coll.transform.name == "tao1" || coll.transform.name=="tao20(Clone)" || coll.transform.name == "tao31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (tao0,coll.transform.position, Quaternion.identity);
		}
		if(coll.transform.name == "thi1" || coll.transform.name=="thi20(Clone)" || coll.transform.name == "thi31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (thi0,coll.transform.position, Quaternion.identity);
		}
		if(coll.transform.name == "thom1" || coll.transform.name=="thom20(Clone)" || coll.transform.name == "thom31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (thom0,coll.transform.position, Quaternion.identity);
		}
		
		// bom objects follow the same rule and drop bom0; nothing in this method treats them
		// differently from the other names.
		if(coll.transform.name == "bom1" || coll.transform.name=="bom20(Clone)" || coll.transform.name == "bom31(Clone)") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			Instantiate (PSPhaoHoa,coll.transform.position, Quaternion.identity);
			Instantiate (bom0,coll.transform.position, Quaternion.identity);
		}
		#endregion

		#region gachmau2
		// This region handles the first hit on an X2 object. For example, hitting cachua2 removes
		// it and spawns cachua20 in its place, which Unity names cachua20(Clone). The next hit on
		// that clone matches the gachmau0 region and drops cachua0, so X2 objects take two hits.
		if(coll.transform.name == "cachua2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			// The rotation is copied so the replacement lines up with the object it replaces.
			// Instantiate reads it as a world rotation, which matches localRotation only when the
			// hit object has no rotated parent.
			Instantiate (cachua20,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "cam2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (cam20,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "chanh2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (chanh20,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "chuoi2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (chuoi20,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "dau2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (dau20,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "dua2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (dua20,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "le2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (le20,coll.transform.position, coll.transform.localRotation);
		}
		// Same two-stage step for luu2, replaced by luu20 after the PSVoKinh effect.
		if(coll.transform.name == "luu2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (luu20,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "nho2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (nho20,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "nhotim2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (nhotim20,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "sori2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (sori20,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "tao2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (tao20,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "thi2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (thi20,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "thom2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (thom20,coll.transform.position, coll.transform.localRotation);
		}
		
		// The bom2 object advances to bom20 like every other name in this region.
		if(coll.transform.name == "bom2") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (bom20,coll.transform.position, coll.transform.localRotation);
		}
		#endregion


		#region gachmau3
		// This region handles the first of three hits on an X3 object. For example, with cam3, hit
		// one spawns cam30, named cam30(Clone). Hit two matches the gachmau31 region and spawns
		// cam31(Clone), and hit three matches gachmau0 and drops cam0.
		if(coll.transform.name == "cachua3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			// The replacement is new and has not touched the body yet, so it only reacts on the
			// next contact that begins.
			Instantiate (cachua30,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "cam3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (cam30,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "chanh3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (chanh30,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "chuoi3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (chuoi30,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "dau3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (dau30,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "dua3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (dua30,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "le3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (le30,coll.transform.position, coll.transform.localRotation);
		}
		// luu3 follows the same first step and becomes luu30 at the same position and rotation.
		if(coll.transform.name == "luu3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (luu30,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "nho3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (nho30,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "nhotim3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (nhotim30,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "sori3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (sori30,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "tao3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (tao30,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "thi3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (thi30,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "thom3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (thom30,coll.transform.position, coll.transform.localRotation);
		}
		
		// bom3 advances to bom30 in the same way.
		if(coll.transform.name == "bom3") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (bom30,coll.transform.position, coll.transform.localRotation);
		}
		#endregion

		#region gachmau31
		// Matches only the Instantiate-generated clone name of the X30 prefabs. A clone renamed
		// elsewhere, or a X30 object placed directly in the scene without the (Clone) suffix,
		// would skip this stage.
		if(coll.transform.name == "cachua30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			// Second hit of the three-hit sequence; the next hit on the cachua31(Clone) this
			// creates is handled in gachmau0.
			Instantiate (cachua31,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "cam30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (cam31,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "chanh30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (chanh31,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "chuoi30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (chuoi31,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "dau30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (dau31,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "dua30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (dua31,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "le30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (le31,coll.transform.position, coll.transform.localRotation);
		}
		// Same second-stage step for luu30(Clone), producing luu31.
		if(coll.transform.name == "luu30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (luu31,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "nho30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (nho31,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "nhotim30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (nhotim31,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "sori30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (sori31,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "tao30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (tao31,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "thi30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (thi31,coll.transform.position, coll.transform.localRotation);
		}
		if(coll.transform.name == "thom30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (thom31,coll.transform.position, coll.transform.localRotation);
		}
		
		// Last branch of the stage chain; bom30(Clone) becomes bom31, whose clone then drops bom0.
		if(coll.transform.name == "bom30(Clone)") {
			SoundControl.instance.playgachkinhvo();
			Destroy(coll.gameObject);
			Instantiate (PSVoKinh,coll.transform.position, Quaternion.identity);
			Instantiate (bom31,coll.transform.position, coll.transform.localRotation);
		}
		#endregion

		#region trogiup
		// Unlike the staged groups, gachtrogiup is removed after one hit and leaves a randomly
		// chosen pickup instead of a fixed drop.
		if(coll.transform.name == "gachtrogiup") {
			SoundControl.instance.playgachvo();
			Destroy(coll.gameObject);
			// This effect copies the hit object's rotation, unlike the PSPhaoHoa effects in
			// gachmau0, which use identity.
			Instantiate (PSPhaoHoa,coll.transform.position, coll.transform.localRotation);
			// The int overload of Random.Range excludes its upper bound, so the result is 1, 2, 3
			// or 4, each with equal chance.
			int chonrand=Random.Range(1,5);
			switch(chonrand)
			{
			// Value 1 spawns trogiup_bandan at the removed object's position and rotation.
			case 1:
				Instantiate (trogiup_bandan,coll.transform.position, coll.transform.localRotation);
				break;
			// Value 2 spawns trogiup_nganlai.
			case 2:
				Instantiate (trogiup_nganlai,coll.transform.position, coll.transform.localRotation);
				break;
			// Value 3 spawns trogiup_tocdo.
			case 3:
				Instantiate (trogiup_tocdo,coll.transform.position, coll.transform.localRotation);
				break;
			// Value 4 spawns trogiup_daira.
			case 4:
				Instantiate (trogiup_daira,coll.transform.position, coll.transform.localRotation);
				break;
			// With the range above this case is never reached, so every gachtrogiup hit spawns
			// exactly one pickup.
			default:
				break;
			}
		}
		#endregion
	}
}
