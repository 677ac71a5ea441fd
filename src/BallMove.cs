/*
 * Moves the ball in a random diagonal at start, and relaunches it from the origin after each goal
 * trigger, telling PointsControler which side was crossed.
 */
using UnityEngine;

public class BallMove : MonoBehaviour
{
    Rigidbody2D rb2d;
    [SerializeField]
    private float speed;
    [SerializeField]
    private PointsControler PointsControler;
    

    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();

        Launch();
    }

    void Launch()
    {
        // Random.Range with ints excludes the max, so each axis is independently -1 or 1; with
        // speed 5 the velocity is one of (±5, ±5).
        int directionX = Random.Range(0, 2) == 0 ? -1 : 1;
        int directionY = Random.Range(0, 2) == 0 ? -1 : 1;

        rb2d.velocity = new Vector2(directionX * speed, directionY * speed);

    }

    private void OnTriggerEnter2D(Collider2D Collision)
    {
        // A left-side goal calls ManagePoints(true), which adds the point to the right score, and
        // the reverse for the right side.
        if(Collision.gameObject.CompareTag("LeftSideTrigger"))
        {
            
            PointsControler.ManagePoints(true);
            
            RestoreMovement();
        }
        else if(Collision.gameObject.CompareTag("RightSideTrigger"))
        {


            PointsControler.ManagePoints(false);

            RestoreMovement();
        }
        
    }

    void RestoreMovement()
    {
        // The old velocity is not cleared here because Launch overwrites it.
        transform.position = new Vector3(0, 0, 0);
        
        Launch();
    }

}
