/// <summary>
/// Names the events that pass through SELLATOEventHandler's dispatch. Its public methods each send
/// one of these string values, and listeners subscribe with the same string, so a listener runs
/// only when the two match exactly, letter for letter. The names fall into four groups: Facebook,
/// GCM, AdMob and Android sharing. Only GCM events carry a payload in the handler's dispatch calls,
/// such as a registration ID string, a message dictionary or a count. Listeners cast that payload
/// back to the type that was sent.
/// </summary>
public class BaseEvent
{
	public const string CLICK = "click";
	
	public const string FACEBOOK_INITTIALIZE = "facebook_initialize";
	public const string FACEBOOK_LOGIN = "facebook_login";
	public const string FACEBOOK_LOGOUT = "facebook_logout";
	public const string FACEBOOK_ACTIVATE_APP = "facebook_activate_app";
	public const string FACEBOOK_APP_REQUEST = "facebook_app_request";
	public const string FACEBOOK_FEED = "facebook_feed";
	public const string FACEBOOK_CANVAS_PAY = "facebook_canvas_pay";
	public const string FACEBOOK_TAKESCREENSHOT = "facebook_takescreenshot";

	/// <summary>
	/// The GCM values are also typed as literals in SELLATOEventHandler's dispatch calls and in
	/// GCMManager's listeners. Renaming one means changing all three places.
	/// </summary>
	public const string GCM_ERROR = "OnError";
	public const string GCM_MESSAGE = "OnMessage";
	public const string GCM_REGISTERED = "OnRegistered";
	public const string GCM_UNREGISTERED = "OnUnregistered";
	public const string GCM_DELETE_MESSAGE = "OnDeleteMessages";
	public const string GCM_GETACCOUNT = "OnGetAccount";
	public const string GCM_REGISTERONSERVER = "OnRegisterOnSever";
	public const string GCM_INIT = "GCMInit";
	public const string GCM_REGISTER = "GCMRegister";


	public const string ADMOB_REQUEST_BANNER = "admob_request_banner";
	public const string ADMOB_SHOW_BANNER = "admob_show_banner";
	public const string ADMOB_HIDE_BANNER = "admob_hide_banner";
	public const string ADMOB_DESTROY_BANNER = "admob_destroy_banner";
	
	public const string ADMOB_REQUEST_INTERSTITIAL = "admob_request_interstitial";
	public const string ADMOB_SHOW_INTERSTITIAL = "admob_show_interstitial";
	public const string ADMOB_DESTROY_INTERSTITIAL = "admob_destroy_interstitial";


	public const string ANDROID_SHARE_TEXT = "android_share_text";
	public const string ANDROID_SHARE_PICTURE = "android_share_picture";
	public const string ANDROID_SHARE_MAIL = "android_share_mail";
	
}
