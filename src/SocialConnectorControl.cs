using UnityEngine;

/// <summary>
/// Shares a screenshot of the game with a text through the device's share sheet.
/// </summary>
public class SocialConnectorControl : MonoBehaviour {

	public static SocialConnectorControl instance;
	public string shareText;

	void Awake(){
		instance = this;
	}

	public void ShareWithImage(){
		// The screenshot is written into persistentDataPath under this name.
		Application.CaptureScreenshot ("screenshot.png");
		SocialConnector.SocialConnector.Share (shareText, Application.persistentDataPath + "/screenshot.png");
	}
}
