/*
 * Relays named events through one dispatcher that survives scene loads. Each public method
 * dispatches a single event, with its argument as payload where it has one, and whoever subscribed
 * with that name receives it. The first instance to wake is kept, and later copies destroy their
 * object. If Instance is read before any Awake has run, it finds a handler in the scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class SELLATOEventHandler : EventDispatcher
{
	private static SELLATOEventHandler instance;
	public static SELLATOEventHandler Instance{
		get {
			if (instance == null) {
				instance = FindObjectOfType(typeof(SELLATOEventHandler)) as SELLATOEventHandler;
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}
	
	void Awake ()
	{
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (this);
		} else if (this != instance) {
			Destroy (gameObject);
		}
		
	}

	// call from unity to android


	public void FBInit()
	{
		dispatch(BaseEvent.FACEBOOK_INITTIALIZE);
	}

	public void FBLogin()
	{
		dispatch(BaseEvent.FACEBOOK_LOGIN);
	}

	public void FBLogout()
	{
		dispatch(BaseEvent.FACEBOOK_LOGOUT);
	}

	public void FBFeed()
	{
		dispatch(BaseEvent.FACEBOOK_FEED);
	}

	public void FBCanvasPay()
	{
		dispatch(BaseEvent.FACEBOOK_CANVAS_PAY);
	}

	public void FBTakeScreenShot()
	{
		dispatch(BaseEvent.FACEBOOK_TAKESCREENSHOT);
	}

	// call from android to unity
	public void GCMOnError(string errorId)
	{
		// Payload types are fixed per event: string for errors, registration IDs and accounts, a
		// dictionary for messages, an int count for deleted messages and a string array for sender
		// IDs. The GCM listeners cast to exactly these types.
		dispatch("OnError" , errorId);
	}

	public void GCMOnMessage(Dictionary<string,object> table)
	{
		dispatch("OnMessage" , table);
	}

	public void GCMOnRegistered(string registrationId)
	{
		dispatch("OnRegistered" , registrationId);
	}

	public void GCMOnUnregistered(string registrationId)
	{
		dispatch("OnUnregistered" , registrationId);
	}

	public void GCMOnDeleteMessages(int totalCnt)
	{
		dispatch("OnDeleteMessages" , totalCnt);
	}



	public void GCMOnGetAccount(string account)
	{
		dispatch("OnGetAccount" , account);
	}

	public void GCMOnRegisterOnSever(string rigregid)
	{
		// Carries the ID as payload, but GCM and GCMManager ignore it and only show a toast.
		dispatch("OnRegisterOnSever" , rigregid);
	}

	public void GCMInit()
	{
		// Dispatches with no payload; GCMManager answers by initializing the plugin.
		dispatch("GCMInit" );
	}

	public void GCMRegister(string[] senderId)
	{
		dispatch("GCMRegister" , senderId);
	}

	// call from unity to android

	public void RequestBanner()
	{
		dispatch(BaseEvent.ADMOB_REQUEST_BANNER);
	}

	public void ShowBanner()
	{
		dispatch(BaseEvent.ADMOB_SHOW_BANNER);
	}

	public void HideBanner()
	{
		dispatch(BaseEvent.ADMOB_HIDE_BANNER);
	}
	public void DestroyBanner()
	{
		dispatch(BaseEvent.ADMOB_DESTROY_BANNER);
	}
	public void RequestInterstitial()
	{
		dispatch(BaseEvent.ADMOB_REQUEST_INTERSTITIAL);
	}
	public void ShowInterstitial()
	{
		dispatch(BaseEvent.ADMOB_SHOW_INTERSTITIAL);
	}
	public void DestroyInterstitial()
	{
		dispatch(BaseEvent.ADMOB_DESTROY_INTERSTITIAL);
	}

	//call to android plugin
	public void ShareText()
	{
		dispatch(BaseEvent.ANDROID_SHARE_TEXT);
	}
	public void SharePicture()
	{
		dispatch(BaseEvent.ANDROID_SHARE_PICTURE);
	}
	public void ShareMail()
	{
		dispatch(BaseEvent.ANDROID_SHARE_MAIL);
	}
	
	
}
