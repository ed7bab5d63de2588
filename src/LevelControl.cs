using UnityEngine;

public class LevelControl : MonoBehaviour {
	
	public LevelSelectObject[] lstLevelObject;

	void Start () {
		ReloadLevel ();
	}

	public void ReloadLevel(){
		for (int i = 0; i < lstLevelObject.Length; i++) {
			// Level i+1 is locked (-1) when i >= keyMaxLevel; max 2 unlocks levels 1–2.
			if(i >= CSDL.getIPlayPref(CSDL.keyMaxLevel) ){
				lstLevelObject[i].SetValue(i+1,-1);
			}else{
				lstLevelObject[i].SetValue(i+1,CSDL.getIPlayPref(CSDL.keymap+(i+1)));
			}
		}
	}
}
