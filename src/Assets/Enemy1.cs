using UnityEngine;

public class Enemy1 : MonoBehaviour
{
    
    public Rigidbody2D enemy1;
    float moveHorizontal;
    float moveHorizontalAdder = 5;

    // Start is called before the first frame update
    void Start()
    {
        enemy1 = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        moveHorizontal = Input.GetAxis("Horizontal");
        // Velocity is overwritten every frame, so collisions never slow the enemy; only the sign
        // of moveHorizontalAdder changes its course.
        enemy1.velocity = new Vector2(moveHorizontalAdder, 0);
    }

    //Detects the trigger in the gameObject. Mainly when the enemy collides with the object.
    void OnTriggerEnter2D(Collider2D collision)
    {
        gamePerformer(collision.gameObject);
    }

    //Detects the collision where the gameObject with the script attached collides with the other object.
    void OnCollisionEnter2D(Collision2D collision)
    {
        gamePerformer(collision.gameObject);
    }

    //Performs actions based on different requirements.
    void gamePerformer(GameObject theObject)
    {
        // Touching an EnemyBounce object reverses direction, e.g. 5 becomes -5, so the enemy
        // patrols between bounce markers.
        if (theObject.CompareTag("EnemyBounce"))
        {
            moveHorizontalAdder *= -1;
        }
    }
}
