/*
 * Walks an enemy left and right with physics forces and turns it when it stalls. Each physics step
 * it also checks where the player is. If the player lands on it while falling fast, it dies and
 * adds points through Control. If the player touches it from the side or below, Global.Prize
 * becomes 0 and the result scene loads.
 */
using System;
using UnityEngine;

public class Monster : MonoBehaviour {

    /// <summary>
    /// Cooldown after a turn: Flip sets it to 1 and each step subtracts 0.02, so about 50 steps
    /// pass before the next turn.
    /// </summary>
    private float chTimer = 0f;
    private Animator anim;

    private GameObject Player;
    private GameObject NikaBODY;
    public GameObject SelfBody;

    private bool isDead = false;

    /// <summary>
    /// 1 pushes right and 0 pushes left.
    /// </summary>
    int direct = 1;

	// Use this for initialization

    void Awake()
    {
        anim = SelfBody.GetComponent<Animator>();
    }

    void Start () {
        
       // Player supplies the position for contact checks; NikaBODY supplies the falling speed.
       Player = GameObject.Find("NikaBootPivot");
       NikaBODY = GameObject.Find("Nika");
    }

    void FixedUpdate () {

        //движение
        if (direct == 0)
        {
            // Force is added only while speed in the walking direction is under 1, which caps the
            // walk; a dead monster gets none.
            if (GetComponent<Rigidbody2D>().velocity.x > -1 && isDead == false)
            {
                GetComponent<Rigidbody2D>().AddForce(new Vector2(-10, 0));
            }
        }

        if (direct == 1)
        {

            if (GetComponent<Rigidbody2D>().velocity.x < 1 && isDead == false)
            {
                GetComponent<Rigidbody2D>().AddForce(new Vector2(10, 0));
            }
        }

        //смена направления 
        if ((Math.Abs(GetComponent<Rigidbody2D>().velocity.x) < 0.2f) && chTimer <= 0 && isDead == false)
        {
            // Near-zero speed with the cooldown spent means the monster is blocked, so it turns.
            Flip();
        }

        //timers
        if (chTimer > 0)
        {
            chTimer = chTimer - 0.02f;
        }


        //победа над злодеем
        //1. проверка, что игрок сверху монстра
        if (Mathf.Abs(Player.transform.position.x - transform.position.x) < 0.6f)
        {
            if (Mathf.Abs(Player.transform.position.y - transform.position.y) < 0.6f)
            {
                // A win needs the player within 0.6 on both axes, more than 0.3 above, and
                // NikaBODY falling faster than 1.3. For example, 0.4 above at a falling speed of 2
                // scores 100 points.
                if (Player.transform.position.y > transform.position.y + 0.3f)
                {
                    //2. проверяем скорость NIКи
                    if (NikaBODY.GetComponent<Rigidbody2D>().velocity.y < (-1.3f) && isDead == false)
                    {
                        Control.POINTS += 100;
                        Control.needChangeText = true;
                        anim.SetTrigger("DEAD");

                        isDead = true;
                    }
                }
            }
        }

        //поражение
        if (Mathf.Abs(Player.transform.position.x - transform.position.x) < 0.6f)
        {
            if (Mathf.Abs(Player.transform.position.y - transform.position.y) < 0.6f)
            {
                // A player more than 0.3 above but falling slowly triggers neither branch; once
                // the monster is dead, this one is skipped.
                if (Player.transform.position.y < transform.position.y + 0.3f && isDead == false)
                {
                    Global.Prize = 0;
                    Application.LoadLevel("result");
                }
            }
        }
    }

    //смена направления 
    private void Flip()
    {
        if (direct == 0)
        {
            direct = 1;
        }
        else
            direct = 0;

        chTimer = 1f;

        if (direct == 0)
        {
            // The x scale mirrors the object: 1 while walking left, -1 while walking right.
            transform.localScale = new Vector3(1, 1, 1);
        }
        if (direct == 1)
        {
            transform.localScale = new Vector3(-1, 1, 1);
        }
    }
}
