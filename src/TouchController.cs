/*
 * Splits touch starts by screen half: a left tap makes MovePlayer jump, and a right tap adds speed
 * and flashes the health sprite white. Update turns the sprite red again once the flash has lasted
 * over 0.05 s.
 */
using UnityEngine;

public class TouchController : MonoBehaviour {

    private MovePlayer player;
    public bool isJump;
    public bool isRun;
    public bool isColor; private float timeColor;
    public UISprite heath;
    // Use this for initialization
    void Start () {
        player = GameObject.Find("Player").GetComponent<MovePlayer>();
    }
	
	// Update is called once per frame
	void Update () {

        setColorHeath();
	}
    void setColorHeath()
    {
        if(isColor == true)
        {
            heath.color = Color.white;
            timeColor += Time.deltaTime;
            if(timeColor >0.05f)
            {
                isColor = false;
                timeColor = 0;

            }
        }
        if(isColor == false)
        {
            heath.color = Color.red;
        }
    }
    void OnEnable()
    {
        // The handler is added on enable and removed on disable and destroy, so it is attached
        // only while this component is enabled.
        EasyTouch.On_TouchStart += On_TouchStart;
       
    }
    void OnDisable()
    {
        UnsubscribeEvent();
    }

    void OnDestroy()
    {
        UnsubscribeEvent();
    }

    void UnsubscribeEvent()
    {
        EasyTouch.On_TouchStart -= On_TouchStart;
    }
    /// <summary>
    /// A tap exactly on the midline matches neither branch. Screen.height/0.5 is twice the height,
    /// so the y test passes for any on-screen touch.
    /// </summary>
    public void On_TouchStart(Gesture gesture)
    {
        if(gesture.position.x < Screen.width/2)
        {
            Debug.Log("Tap left");
            player.JumpPlayer();
        }
        else if(gesture.position.x > Screen.width/2 && gesture.position.y < Screen.height/0.5)
        {
            Debug.Log("Tap right");
            player.TouchSpeed();
            player.isTouch = true;
            player.isTap = true;
            isColor = true;
        }
    }
}
