/*
 * Sets up GCM push registration and logs each callback. Start initializes the plugin through
 * Utils, subscribes to the handler's GCM events, then pings masterServer. Registration with
 * SENDER_IDS begins only if that ping completes within five seconds. The callbacks keep the latest
 * status or message text in _text and the account name in email. The registered callback passes
 * email along when it reports a new registration ID.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[ExecuteInEditMode()]
public class GCM : MonoBehaviour {
	
	string[] SENDER_IDS = new string[]{"YOUR_GCM_SENDER_ID"}; // Project ID
	/// <summary>
	/// The address the connection check pings.
	/// </summary>
	public string masterServer = "203.0.113.10";
	string _text = "(null)";
	string email= " ";
	void Start()
	{
		Utils.Initialize ();
		
		// Listeners use the BaseEvent names, which match the strings SELLATOEventHandler
		// dispatches.
		SELLATOEventHandler.Instance.addEventListener (BaseEvent.GCM_ERROR, OnErrorCallBack);
		SELLATOEventHandler.Instance.addEventListener (BaseEvent.GCM_MESSAGE, OnMessageCallback);
		SELLATOEventHandler.Instance.addEventListener (BaseEvent.GCM_REGISTERED, OnRegisteredCallback);
		SELLATOEventHandler.Instance.addEventListener (BaseEvent.GCM_UNREGISTERED, OnUnregisteredCallback);
		SELLATOEventHandler.Instance.addEventListener (BaseEvent.GCM_GETACCOUNT, OnGetAccountCallback);
		SELLATOEventHandler.Instance.addEventListener (BaseEvent.GCM_DELETE_MESSAGE, OnDeleteMessagesCallback);
		SELLATOEventHandler.Instance.addEventListener (BaseEvent.GCM_REGISTERONSERVER , OnRegisterOnSeverCallback);

		StartCoroutine (CheckConnectionToMasterServer ());
	}
	IEnumerator CheckConnectionToMasterServer()
	{
		Ping pingMasterServer = new Ping(masterServer);
		Debug.Log(pingMasterServer.ip);
		float startTime = Time.time;
		// Polls every 0.1 seconds, so the wait ends at most about 0.1 seconds after the ping
		// completes or the five seconds run out.
		while(!pingMasterServer.isDone && Time.time < startTime + 5.0f) //check for 5 seconds
		{
			yield return new WaitForSeconds(0.1f);
		}
		
		
		// A timeout leaves isDone false, so no registration is attempted on this run.
		if(pingMasterServer.isDone)
		{
			Debug.Log("net ok");
			Utils.Register(SENDER_IDS);
			Utils.IsRegistered();
		}
		else
		{
			Debug.Log("no connection");
		}
	}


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

		// PlayerPrefs, keyed by the registration ID itself, marks IDs already reported, so each ID
		// is sent to the server once per device. If no account event came first, email is still a
		// single space.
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
