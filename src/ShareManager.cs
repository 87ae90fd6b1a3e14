/*
 * Keeps one persistent ShareManager that listens for three share events on SELLATOEventHandler. On
 * Android, it passes text, a screenshot path or mail fields to the static ShareIntent method of a
 * Java share class. On other platforms, the handlers only write the screenshot file or log a line.
 */
using UnityEngine;
using System.Collections;
using System.IO;


public class ShareManager : MonoBehaviour
{

    public static ShareManager instance;
    public string shareTextContent;
    public string sharePictureContent;


    //for share mail
    public string MailTo;  
	public string mailSubject;
	public string mailBody;
	
 

    /// <summary>
    /// When Awake has not yet set an instance, looks one up in the scene and keeps it across scene
    /// loads.
    /// </summary>
    public static ShareManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType(typeof(ShareManager)) as ShareManager;
                DontDestroyOnLoad(instance.gameObject);
            }

            return instance;
        }

    }
    void Awake()
    {
        // Only the first instance registers the listeners and persists, so the handlers are
        // registered once; later copies destroy their own game object.
        if (instance == null)
        {
            SELLATOEventHandler.Instance.addEventListener("android_share_text", 
				new DataEventHandlerFunction(ShareText));
            SELLATOEventHandler.Instance.addEventListener("android_share_picture", 
				new DataEventHandlerFunction(SharePicture));
            SELLATOEventHandler.Instance.addEventListener("android_share_mail", 
				new DataEventHandlerFunction(ShareMail));

            instance = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            if (this != instance)
            {
                Destroy(gameObject);
            }
        }
    }


    public void ShareText(SELLATOEvent e)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
			using(AndroidJavaClass cls = new AndroidJavaClass("com.sellato.share.AndroidShare"))
            {
                cls.CallStatic("ShareIntent", shareTextContent);
            }
        }

    }
    private IEnumerator PostFBScreenshot(SELLATOEvent e)
    {

        // Pixels are read after the frame has finished rendering, so the capture shows the
        // completed frame.
        yield return new WaitForEndOfFrame();

        int width = Screen.width;
        int height = Screen.height;
        // Captures the full screen as an RGB24 PNG, frees the texture, and saves the image as
        // screenshot.png in persistentDataPath, overwriting any earlier file, before passing that
        // path on.
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);

        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();
        byte[] screenshot = tex.EncodeToPNG();
        Destroy(tex);

		File.WriteAllBytes(Application.persistentDataPath + "/screenshot.png", screenshot);
        string path = Application.persistentDataPath + "/screenshot.png";


        if (Application.platform == RuntimePlatform.Android)
        {
			using(AndroidJavaClass cls = new AndroidJavaClass("com.sellato.share.AndroidShare"))
            {
                cls.CallStatic("ShareIntent", sharePictureContent, path);
            }
        }
    }
    public void SharePicture(SELLATOEvent e)
    {
        StartCoroutine(PostFBScreenshot(e));
    }

    public void ShareMail(SELLATOEvent e)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
			using(AndroidJavaClass cls = new AndroidJavaClass("com.sellato.share.AndroidShare"))
            {
                cls.CallStatic("ShareIntent", "http://blog.example/", MailTo,mailSubject,mailBody);
            }
        }
        Debug.Log("Share Intent Mail ok");
    }
}
