using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Asks a yes/no question; the yes button runs the callback given to Show, the no button only
/// closes the panel.
/// </summary>
public class PanelYesNo : MonoBehaviour {

	public Text textMessage;
	private System.Action callbackYes;

	public void Show(string message, System.Action callback){
		textMessage.text = message;
		callbackYes = callback;
		gameObject.SetActive (true);
	}

	public void ButtonYes(){
		gameObject.SetActive (false);
		callbackYes ();
	}

	public void ButtonNo(){
		gameObject.SetActive (false);
	}
}
