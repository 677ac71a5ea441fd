/*
 * Drives a paddle vertically, reading keys in Update into two flags that FixedUpdate turns into a
 * velocity. The isplayer1 flag selects W/S or the arrow keys. No key held clears both flags, so
 * the paddle stops.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    Rigidbody2D rb2d;
    [SerializeField]
    private float speed;
    bool IsMovingUp;
    bool IsMovingDown;
    [SerializeField]
    bool isplayer1;

    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        IsMovingUp = false;
        IsMovingDown = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The checks run in order, so when W and S are both held, up wins; the same holds for the
        // arrow keys.
        if(isplayer1 && Input.GetKey(KeyCode.W))
        {
            IsMovingUp = true;
            IsMovingDown = false;

            return;
        }
        else if(isplayer1 && Input.GetKey(KeyCode.S))
        {
            IsMovingUp = false;
            IsMovingDown = true;

            return;
        }
        else if(!isplayer1 && Input.GetKey(KeyCode.UpArrow))
        {
            IsMovingUp = true;
            IsMovingDown = false;

            return;
        }
        else if (!isplayer1 && Input.GetKey(KeyCode.DownArrow))
        {
            IsMovingUp = false;
            IsMovingDown = true;

            return;
        }
        else
        {
            IsMovingUp = false;
            IsMovingDown = false;

            return;
        }




    }

    private void FixedUpdate()
    {
        if(IsMovingUp == true)
        {
            // Inside FixedUpdate, Time.deltaTime gives the fixed step, so with speed 500 and a
            // 0.02 step the paddle moves at 10 units per second.
            rb2d.velocity = new Vector2(0, speed) * Time.deltaTime;
        }
        else if(IsMovingDown == true)
        {
            rb2d.velocity = new Vector2(0, -speed) * Time.deltaTime;
        }
        else
        {
            rb2d.velocity = Vector2.zero;
        }


    }




}
