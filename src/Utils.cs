using UnityEngine;

/// <summary>
/// Unity side of the push plugin. On Android each call goes to the plugin's Java class, which
/// answers through SELLATOEventHandler's GCMOn... methods.
/// </summary>
public class Utils {

	const string PLUGIN_CLASS = "com.sellato.gcm.GCMPlugin";

	static void CallPlugin(string method, params object[] args)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass cls = new AndroidJavaClass(PLUGIN_CLASS))
			{
				cls.CallStatic(method, args);
			}
		}
	}

	public static void Initialize()
	{
		CallPlugin ("Initialize");
	}

	public static void Register(string[] senderIds)
	{
		CallPlugin ("Register", (object)senderIds);
	}

	/// <summary>
	/// The answer comes back through GCMOnRegistered.
	/// </summary>
	public static void IsRegistered()
	{
		CallPlugin ("IsRegistered");
	}

	/// <summary>
	/// The Java side posts the id and the email to URL_REGISTER_GCM, then answers through
	/// GCMOnRegisterOnSever.
	/// </summary>
	public static void RegisterOnSever(string registrationId, string email)
	{
		CallPlugin ("RegisterOnSever", Variables.URL_REGISTER_GCM, registrationId, email);
	}

	public static void ShowToast(string message)
	{
		CallPlugin ("ShowToast", message);
	}
}
