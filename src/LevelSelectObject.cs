using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One level's button on the level select: its number and its stars, or its lock.
/// </summary>
public class LevelSelectObject : MonoBehaviour {

	public Text textLevel;
	public GameObject[] lstStar;
	public GameObject objLock;
	private int level;
	private int star;

	/// <summary>
	/// Shows star of the stars; star -1 means locked and shows the lock instead.
	/// </summary>
	public void SetValue(int level, int star){
		this.level = level;
		this.star = star;
		textLevel.text = level.ToString ();
		objLock.SetActive (star == -1);
		for (int i = 0; i < lstStar.Length; i++) {
			lstStar[i].SetActive (i < star);
		}
	}

	public void ButtonSelectLevel(){
		// A locked level opens nothing.
		if (star == -1) {
			return;
		}
		Application.LoadLevel ("maplevel" + level);
	}
}
