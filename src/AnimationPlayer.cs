/*
 * Each frame, reads moveBG and isJump from the MovePlayer component on the same object to set the
 * Animator's run and jump flags, and scales playback speed with moveBG; Anim_Jump and Anim_Run set
 * the jump flag directly.
 */
using UnityEngine;

public class AnimationPlayer : MonoBehaviour
{
    private Transform Player;
    private MovePlayer MovePlayer;
    private float movePlayer;
    private Animator anim;
    // Use this for initialization
    void Start()
    {
        this.MovePlayer = GetComponent<MovePlayer>();
        anim = GetComponent<Animator>();
        Player = GameObject.Find("Player").GetComponent<Transform>();

    }

    // Update is called once per frame
    void Update()
    {
        if (MovePlayer.moveBG > 0)
        {
            anim.SetBool("run", true);
            // MovePlayer.isJump is true while its ground linecast hits, so the jump flag is set
            // only while the player is in the air.
            if (!MovePlayer.isJump)
            {
                anim.SetBool("jump", true);
            }
            else
                anim.SetBool("jump", false);
        }
        if (MovePlayer.moveBG > 0)
        {
            anim.SetBool("run", true);
            // Example: moveBG 5 gives speed 1.5, and moveBG 9 gives 2.
            if (MovePlayer.moveBG > 0 && MovePlayer.moveBG < 4)
            {
                anim.speed = 1;
            }
            if (MovePlayer.moveBG >= 4 && MovePlayer.moveBG < 8)
            {
                anim.speed = 1.5f;
            }
            if (MovePlayer.moveBG >= 8)
            {
                anim.speed = 2.0f;
            }
        }
    }
    public void Anim_Jump()
    {
        anim.SetBool("jump", true);
    }
    public void Anim_Run()
    {
        anim.SetBool("jump", false);
    }

}
