/*
 * Moves the player right at moveSpeed on every physics step. Taps build a numSpeed reserve, and
 * every half second AutoSpeed spends part of it to raise moveSpeed in tiers. When there has been
 * no tap in the last 0.4 s, speed decays instead. Update copies moveSpeed into moveBG, which other
 * components read.
 */
using UnityEngine;

public class MovePlayer : MonoBehaviour {
    
    public GameObject showshelp; 
    GameController _Controller;
    LevelController _Lv_Controller;
    private float moveSpeed;
    public float numSpeed;
    private float time;
    public float moveBG;
    public Transform checkGround;
    public bool isJump;
    public bool isTap; 
    public bool isTouch; private float timeTouch;
    // Use this for initialization
    void Start()
    {
        _Controller = GameObject.Find("GameController").GetComponent<GameController>();
        _Lv_Controller = GameObject.Find("GameController").GetComponent<LevelController>();
    }

    // Update is called once per frame
    void Update()
    {
        // isJump is true while the segment from the player to checkGround touches a Ground-layer
        // collider.
        isJump = Physics2D.Linecast(transform.position, checkGround.position, 1 << LayerMask.NameToLayer("Ground"));
       
        if (moveSpeed > 1)
        {
            moveBG = moveSpeed;
        }
        else if (moveSpeed <= 1)
        {
            moveBG = 0;
        }
       if(isTouch)
       {
           timeTouch += Time.deltaTime;
           if(timeTouch>0.4f)
           {
               isTouch = false;
               timeTouch = 0;
           }
       }
       else
       {
           // With no recent tap, moveSpeed falls by 0.06 per frame until it is 2 or less, and
           // numSpeed drains by 0.4 per frame, so it can end slightly below 0.
           giam_Speed(2);
           if(numSpeed>0)
           {
               numSpeed -=0.4f;
           }
       }
       if(isTap)
       {
           showshelp.SetActive(false);
       }
    }
    void FixedUpdate()
    {
        if(Input.GetKey(KeyCode.RightArrow))
        {
            MovePlayerR();
        } 
        if (Input.GetKey(KeyCode.Space))
        {
            JumpPlayer();
        }
        MovePlayerR();
        time += Time.deltaTime;
        if(time>0.5f && numSpeed>0)
        {
            AutoSpeed();
            time = 0;
        }
       
    }
    /// <summary>
    /// Lower tiers are checked first and each one only lowers numSpeed, so at most one tier applies
    /// per call. Example: numSpeed 12 becomes 10, and moveSpeed gains 0.8 if it is at most 6.
    /// </summary>
    void AutoSpeed()
    {
        if (numSpeed > 0 && numSpeed <= 10)
        {
            if (numSpeed > 0)
            {

                numSpeed--;
            }
            tang_Speed_1(4);
        }
        if (numSpeed > 10 && numSpeed <= 20)
        {
            numSpeed -= 2;
            tang_Speed(6);
        }
        if (numSpeed > 20 && numSpeed <= 30)
        {
            numSpeed -= 3; 
            tang_Speed(8);
        }
        if (numSpeed > 30 && numSpeed <= 40)
        {
            numSpeed -=3.5f;
            tang_Speed(9.5f); 
        } 
        if (numSpeed > 40)
        {
            numSpeed -= 4;
            tang_Speed(10.5f);
        }
    }
    public void TouchSpeed()
    {
        // Each tap adds 1.5 to the reserve and, while the game is not paused, refills 0.045 of the
        // health bar.
        numSpeed += 1.5f;
        if (_Lv_Controller.Heath.fillAmount < 1 && _Controller.pause == false)
        {
            
            _Lv_Controller.Heath.fillAmount += 0.045f;

        }
        timeTouch = 0;
        isTouch = true;
    }
    public void JumpPlayer()
    {
        // Jumps only when grounded and already moving. Setting the velocity zeroes its x part, but
        // forward motion still continues because it comes from moving the transform.
        if (isJump && moveSpeed > 0)
        {
            rigidbody2D.velocity = new Vector3(0, 6, 0);
            AudioManager.Instance.PlayAudioPlay("Jump");
        }
    }
    void MovePlayerR()
    {
        transform.position += transform.right * moveSpeed * Time.deltaTime; 
    }

    void giam_Speed(float min)
    {
        if (moveSpeed > min)
            moveSpeed -= 0.06f;
    }
    void tang_Speed_1(float max)
    {
        if (moveSpeed <= max)
            moveSpeed += 1.2f;
    }
    void tang_Speed(float max)
    {
        if (moveSpeed <= max)
            moveSpeed += 0.8f;
    }
  
}
