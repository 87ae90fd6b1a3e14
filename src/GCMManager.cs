/*
 * Keeps one listener for the handler's GCM events that survives scene loads. The first instance to
 * wake subscribes to every event and becomes the shared instance, and later copies destroy their
 * object. Two events, GCMInit and GCMRegister, forward to Utils to start the plugin and register
 * sender IDs. The others record status text in the static _text and the account in the static
 * email.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GCMManager : EventDispatcher {

	public static GCMManager instance;
	public static GCMManager Instance{
		get {
			if (instance == null) {
				instance = FindObjectOfType(typeof(GCMManager)) as GCMManager;
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}
	public static string _text = string.Empty;
	
	void Awake()
	{
		// Only the first copy subscribes, so a duplicate object never runs the callbacks a second
		// time.
		if(instance == null)
		{
			SELLATOEventHandler.Instance.addEventListener ("OnError", OnErrorCallBack);
			SELLATOEventHandler.Instance.addEventListener ("OnMessage", OnMessageCallback);
			SELLATOEventHandler.Instance.addEventListener ("OnRegistered", OnRegisteredCallback);
			SELLATOEventHandler.Instance.addEventListener ("OnUnregistered", OnUnregisteredCallback);
			SELLATOEventHandler.Instance.addEventListener ("OnGetAccount", OnGetAccountCallback);
			SELLATOEventHandler.Instance.addEventListener ("OnDeleteMessages", OnDeleteMessagesCallback);
			SELLATOEventHandler.Instance.addEventListener ("OnRegisterOnSever", OnRegisterOnSeverCallback);
			SELLATOEventHandler.Instance.addEventListener ("GCMInit", OnInitGCMCallback);
			SELLATOEventHandler.Instance.addEventListener ("GCMRegister", OnRegisterGCMCallback);

			instance = this;
			DontDestroyOnLoad(this);
		}
		else if(this != instance)
		{
			Destroy(gameObject);
		}
	}

	void OnInitGCMCallback(SELLATOEvent e)
	{
		Debug.Log("GCM Init");
		Utils.Initialize ();
	}

	void OnRegisterGCMCallback(SELLATOEvent e)
	{
		Debug.Log ("GCM Register");
		// The payload must be a string array, as GCMRegister dispatches; any other type makes this
		// cast throw.
		string[] senderID = (string[])e._data;
		Utils.Register (senderID);
	}

	public static string email= string.Empty;
	void OnErrorCallBack(SELLATOEvent e)
	{
		Debug.Log ("OnErrorCallback :" + e._data);
		_text = (string)e._data;
	}
	
	void OnMessageCallback (SELLATOEvent e)
	{
		Dictionary<string,object> t = (Dictionary<string,object>)e._data;
		
		_text = ("Message: " + Environment.NewLine);
		foreach(string key in t.Keys)
		{
			_text = _text + key + "=" + t[key] + Environment.NewLine;
		}				
		
		Debug.Log ("Message!!!" + _text);
	}
	
	void OnRegisteredCallback (SELLATOEvent e)
	{
		string t = (string)e._data;
		Debug.Log ("Registered!!! " + t);
		_text = "Registered" + t;
		
		// Reports each registration ID to the server once, using the ID as its own PlayerPrefs
		// key. email is empty here if no account event has arrived.
		if(PlayerPrefs.GetString(t,string.Empty) == string.Empty)
		{
			Utils.RegisterOnSever(t,email);
			PlayerPrefs.SetString(t,t);
		}
	}
	
	void OnUnregisteredCallback (SELLATOEvent e)
	{
		_text = (string)e._data;
		string t = (string)e._data;
		
		Debug.Log ("Unregistered!!! " + t);
	}
	
	void OnDeleteMessagesCallback (SELLATOEvent e)
	{
		int t = (int)e._data;
		Debug.Log ( "DeleteMessages!!! " + t);
	}
	
	void OnGetAccountCallback (SELLATOEvent e)
	{
		email = (string)e._data;
	}
	
	void OnRegisterOnSeverCallback(SELLATOEvent e)
	{
		Utils.ShowToast ("sellato");
	}

}
