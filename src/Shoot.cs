/*
 * Turns a launched shot into a hit handler for named blocks: on start it loads every prefab and
 * particle effect it may spawn, then pushes itself upward once. On its first collision it destroys
 * itself and swaps the struck object for that object's next form. The struck object's name alone
 * picks the replacement, so the chain of stages lives in the string tests of checkVaChamGach and
 * in Unity's naming of spawned copies as "<prefab>(Clone)". A block with suffix 3 becomes a 30
 * copy, then a 31 copy, then a 0 object; suffix 2 becomes a 20 copy, then a 0 object; suffix 1
 * becomes a 0 object at once. A block named "gachtrogiup" instead yields one of four random
 * pickups.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Start needs a Rigidbody2D on the same object, and collision messages arrive only if the object
/// also has a non-trigger 2D collider.
/// </summary>
public class Shoot : MonoBehaviour {
	/// <summary>
	/// Two effect prefabs. PSPhaoHoa is spawned when a block reaches its 0 form or a pickup block
	/// breaks. PSVoKinh is spawned when a block steps to a 20, 30 or 31 form, and it holds the
	/// resource at "PSBumVo", not a path matching its own name.
	/// </summary>
	private GameObject PSPhaoHoa,PSVoKinh;

	/// <summary>
	/// Fifteen kinds in four stages. Suffix 0 comes from Prefabs/qua and is a final form; 20, 30
	/// and 31 come from Prefabs/gach and are intermediate. The names of their spawned copies, such
	/// as "cachua30(Clone)", are what later hits test, so renaming one of these prefabs cuts its
	/// chain.
	/// </summary>
	private GameObject bom0, cachua0, cam0, chanh0, chuoi0, dau0, dua0, le0, luu0, nho0, nhotim0, sori0, tao0, thi0, thom0, 
	bom20, cachua20, cam20, chanh20, chuoi20, dau20, dua20, le20, luu20, nho20, nhotim20, sori20, tao20, thi20, thom20, 
	bom30, cachua30, cam30, chanh30, chuoi30, dau30, dua30, le30, luu30, nho30, nhotim30, sori30, tao30, thi30, thom30, 
	bom31, cachua31, cam31, chanh31, chuoi31, dau31, dua31, le31, luu31, nho31, nhotim31, sori31, tao31, thi31, thom31;

	/// <summary>
	/// Filled in Start and used here only for the launch impulse.
	/// </summary>
	private Rigidbody2D mRigibody;
	/// <summary>
	/// Four pickup prefabs from Prefabs/qua; one of them is picked at random when the "gachtrogiup"
	/// block is hit.
	/// </summary>
	private GameObject trogiup_bandan, trogiup_daira, trogiup_nganlai, trogiup_tocdo;
	void Start () {
		// These fields must be filled before checkVaChamGach runs, since it hands them straight to
		// Instantiate.
		initGameObject ();
		// GetComponent returns null when no Rigidbody2D is attached, and the AddForce call below
		// would then throw.
		mRigibody = GetComponent<Rigidbody2D> ();
		// The push is applied once, as an impulse, so the speed depends on the body's mass but not
		// on the timestep: with mass 1 the shot leaves at 5 units/s upward. After that the body
		// keeps moving only as its drag and gravity settings allow.
		mRigibody.AddForce (new Vector2 (0, 5f), ForceMode2D.Impulse);
	}

	/// <summary>
	/// Loads each asset by its path under a Resources folder, with no file extension.
	/// Resources.Load returns null for a missing path, and the cast keeps that null. Nothing fails
	/// here; the error appears later, when Instantiate is handed the null during a hit.
	/// </summary>
	private void initGameObject(){
		// Both effects live under ParticleSystems; they are spawned as separate objects and are
		// not attached to the shot.
		PSPhaoHoa = (GameObject)Resources.Load ("ParticleSystems/PSPhaoHoa");
		PSVoKinh = (GameObject)Resources.Load ("ParticleSystems/PSBumVo");
		// Final forms. A spawned copy such as "bom0(Clone)" matches no test in checkVaChamGach, so
		// later hits on it only destroy the shot.
		bom0 = (GameObject)Resources.Load ("Prefabs/qua/bom0");
		cachua0 = (GameObject)Resources.Load ("Prefabs/qua/cachua0");
		cam0 = (GameObject)Resources.Load ("Prefabs/qua/cam0");
		chanh0 = (GameObject)Resources.Load ("Prefabs/qua/chanh0");
		chuoi0 = (GameObject)Resources.Load ("Prefabs/qua/chuoi0");
		dau0 = (GameObject)Resources.Load ("Prefabs/qua/dau0");
		dua0 = (GameObject)Resources.Load ("Prefabs/qua/dua0");
		le0 = (GameObject)Resources.Load ("Prefabs/qua/le0");
		luu0 = (GameObject)Resources.Load ("Prefabs/qua/luu0");
		nho0 = (GameObject)Resources.Load ("Prefabs/qua/nho0");
		nhotim0 = (GameObject)Resources.Load ("Prefabs/qua/nhotim0");
		sori0 = (GameObject)Resources.Load ("Prefabs/qua/sori0");
		tao0 = (GameObject)Resources.Load ("Prefabs/qua/tao0");
		thi0 = (GameObject)Resources.Load ("Prefabs/qua/thi0");
		thom0 = (GameObject)Resources.Load ("Prefabs/qua/thom0");
		// Twenty-stage forms, one hit from the end: spawned from a "X2" block, and turned into the
		// 0 form when their copy "X20(Clone)" is hit.
		bom20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/bom20");
		cachua20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/cachua20");
		cam20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/cam20");
		chanh20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/chanh20");
		chuoi20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/chuoi20");
		dau20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/dau20");
		dua20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/dua20");
		le20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/le20");
		luu20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/luu20");
		nho20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/nho20");
		nhotim20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/nhotim20");
		sori20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/sori20");
		tao20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/tao20");
		thi20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/thi20");
		thom20 = (GameObject)Resources.Load ("Prefabs/gach/gach20/thom20");
		// Thirty-stage forms, three hits from the end: spawned from a "X3" block, and turned into
		// the 31 form when their copy "X30(Clone)" is hit.
		bom30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/bom30");
		cachua30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/cachua30");
		cam30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/cam30");
		chanh30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/chanh30");
		chuoi30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/chuoi30");
		dau30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/dau30");
		dua30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/dua30");
		le30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/le30");
		luu30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/luu30");
		nho30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/nho30");
		nhotim30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/nhotim30");
		sori30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/sori30");
		tao30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/tao30");
		thi30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/thi30");
		thom30 = (GameObject)Resources.Load ("Prefabs/gach/gach30/thom30");
		// Thirty-one-stage forms, one hit from the end: spawned from a "X30(Clone)" copy, and
		// turned into the 0 form when their copy "X31(Clone)" is hit.
		bom31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/bom31");
		cachua31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/cachua31");
		cam31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/cam31");
		chanh31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/chanh31");
		chuoi31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/chuoi31");
		dau31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/dau31");
		dua31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/dua31");
		le31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/le31");
		luu31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/luu31");
		nho31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/nho31");
		nhotim31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/nhotim31");
		sori31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/sori31");
		tao31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/tao31");
		thi31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/thi31");
		thom31 = (GameObject)Resources.Load ("Prefabs/gach/gach31/thom31");
		// The resource names drop the underscore that the field names carry.
		trogiup_bandan = (GameObject)Resources.Load ("Prefabs/qua/trogiupbandan");
		trogiup_daira = (GameObject)Resources.Load ("Prefabs/qua/trogiupdaira");
		trogiup_nganlai = (GameObject)Resources.Load ("Prefabs/qua/trogiupnganlai");
		trogiup_tocdo = (GameObject)Resources.Load ("Prefabs/qua/trogiuptocdo");
	}
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Runs on first contact with any non-trigger collider. The shot is removed whatever it hits,
	/// walls included, but blocks change only when their name matches a test.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll){
		// Unity defers Destroy until the end of the current frame, so the shot and the collision
		// data stay usable for the call below. Swapping these two lines would not change the
		// result.
		Destroy (this.gameObject);
		// Each shot is removed on its first contact, so it can change at most one block.
		checkVaChamGach (coll);
	}

	/// <summary>
	/// Uses one if per name rather than else-if, but every tested name appears in exactly one test,
	/// so at most one branch runs per collision. An unmatched name runs no branch and leaves the
	/// struck object in place. Each branch spawns an effect and a replacement at the struck
	/// object's position and local rotation, then removes the struck object.
	/// </summary>
	void checkVaChamGach(Collision2D coll){
		// transform.name is the GameObject's name. Hand-placed blocks carry plain names like
		// "cachua1", and spawned ones carry the "(Clone)" suffix. Matching is exact and
		// case-sensitive, so an editor duplicate named "cachua1 (1)" matches nothing.
		string name = coll.transform.name;
		// Final-stage group, where three names share one result. Tracing a tomato block: "cachua3"
		// is hit and becomes "cachua30(Clone)"; the next hit gives "cachua31(Clone)"; the third
		// hit lands here and gives the 0 form. A "cachua2" block needs two hits, and a "cachua1"
		// block needs one.
		if (name == "cachua1" || name == "cachua20(Clone)" || name == "cachua31(Clone)") {
			// The effect and the replacement are separate objects at the same spot, and the effect
			// outlives the block it marks.
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			// The 0 form is spawned last in the chain; no test below matches its clone name.
			Instantiate (cachua0, coll.transform.position , coll.transform.localRotation);
			// Deferred like the shot's own Destroy, so the struck object vanishes at the end of
			// this frame and collides no further.
			Destroy (coll.gameObject);
		} if (name == "cam1" || name == "cam20(Clone)" || name == "cam31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (cam0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "chanh1" || name == "chanh20(Clone)" || name == "chanh31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (chanh0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "chuoi1" || name == "chuoi20(Clone)" || name == "chuoi31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (chuoi0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "dau1" || name == "dau20(Clone)" || name == "dau31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (dau0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "dua1" || name == "dua20(Clone)" || name == "dua31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (dua0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "le1" || name == "le20(Clone)" || name == "le31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (le0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "luu1" || name == "luu20(Clone)" || name == "luu31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (luu0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "nho1" || name == "nho20(Clone)" || name == "nho31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (nho0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "nhotim1" || name == "nhotim20(Clone)" || name == "nhotim31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (nhotim0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "sori1" || name == "sori20(Clone)" || name == "sori31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (sori0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "tao1" || name == "tao20(Clone)" || name == "tao31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (tao0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "thi1" || name == "thi20(Clone)" || name == "thi31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (thi0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "thom1" || name == "thom20(Clone)" || name == "thom31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (thom0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "bom1" || name == "bom20(Clone)" || name == "bom31(Clone)") {
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			Instantiate (bom0, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "cachua2") {
			// Every intermediate step uses PSVoKinh; PSPhaoHoa is kept for the final step and for
			// pickup blocks.
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (cachua20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "cam2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (cam20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "chanh2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (chanh20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "chuoi2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (chuoi20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "dau2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (dau20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "dua2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (dua20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "le2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (le20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "luu2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (luu20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "nho2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (nho20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "nhotim2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (nhotim20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "sori2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (sori20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "tao2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (tao20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "thi2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (thi20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "thom2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (thom20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "bom2") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (bom20, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "cachua3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (cachua30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "cam3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (cam30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "chanh3") {
			// Here Destroy comes before the spawns. Because Destroy is deferred, coll.transform
			// can still be read by the two Instantiate calls, so the outcome matches the other
			// branches.
			Destroy (coll.gameObject);
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (chanh30, coll.transform.position , coll.transform.localRotation);
		} if (name == "chuoi3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (chuoi30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "dau3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (dau30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "dua3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (dua30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "le3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (le30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "luu3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (luu30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "nho3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (nho30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "nhotim3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (nhotim30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "sori3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (sori30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "tao3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (tao30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "thi3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (thi30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "thom3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (thom30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "bom3") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (bom30, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "cachua30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (cachua31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "cam30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (cam31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "chanh30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (chanh31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "chuoi30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (chuoi31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "dau30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (dau31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "dua30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (dua31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "le30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (le31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "luu30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (luu31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "nho30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (nho31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "nhotim30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (nhotim31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "sori30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (sori31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "tao30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (tao31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "thi30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (thi31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "thom30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (thom31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name == "bom30(Clone)") {
			Instantiate (PSVoKinh, coll.transform.position, coll.transform.localRotation);
			Instantiate (bom31, coll.transform.position , coll.transform.localRotation);
			Destroy (coll.gameObject);
		} if (name=="gachtrogiup") {
			// The pickup block gets the same firework effect as a block reaching its final form.
			Instantiate (PSPhaoHoa, coll.transform.position, coll.transform.localRotation);
			// Deferred, so coll.transform still gives the position and rotation for the pickup
			// spawned below.
			Destroy (coll.gameObject);
			// The int overload of Random.Range excludes its upper bound, so this yields 1, 2, 3 or
			// 4 with equal chance. Raising the 5 without adding a case would sometimes spawn
			// nothing.
			int loaiTroGiup = Random.Range (1, 5);
			// Each possible value has a case, so exactly one pickup is spawned per break; the case
			// order does not follow the field order.
			switch (loaiTroGiup) {
			case 1: Instantiate (trogiup_bandan, coll.transform.position, coll.transform.localRotation);break;
			case 2: Instantiate (trogiup_nganlai, coll.transform.position, coll.transform.localRotation);break;
			case 3: Instantiate (trogiup_tocdo, coll.transform.position, coll.transform.localRotation);break;
			case 4: Instantiate (trogiup_daira, coll.transform.position, coll.transform.localRotation);break;
			}
		}
	} 
}
