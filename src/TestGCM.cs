/*
 * Draws two full-width test buttons that send GCMInit, and GCMRegister with SENDER_IDS, through
 * the event handler.
 */
using UnityEngine;

public class TestGCM : MonoBehaviour {

	string[] SENDER_IDS = new string[]{"YOUR_GCM_SENDER_ID"};
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		// Sizes scale with the screen: on a screen 1080 pixels tall, the font is 54 and each
		// button is 108 high.
		GUI.skin.button.fontSize = (int)(0.05f * Screen.height);
		{// init 
			Rect buttonRect = new Rect(0.1f*Screen.width,0.05f*Screen.height,0.8f*Screen.width,0.1f*Screen.height);
			if (GUI.Button (buttonRect, "Init")) {
				SELLATOEventHandler.Instance.GCMInit ();
			}
		}

		{// register
			Rect buttonRect = new Rect(0.1f*Screen.width,0.175f*Screen.height,0.8f*Screen.width,0.1f*Screen.height);
			if (GUI.Button (buttonRect, "Register")) {
				SELLATOEventHandler.Instance.GCMRegister(SENDER_IDS);
			}
		}

	}
}
