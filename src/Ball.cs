using UnityEngine;

public class Ball : MonoBehaviour
{
    private GameController _gc;

    // Start is called before the first frame update
    
    void Start()
    {
        _gc = FindObjectOfType<GameController>();
    }

    // Update is called once per frame
    
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.CompareTag("Player"))
        {
            _gc.Score++;
            // Removing the ball right after scoring keeps it from touching the paddle again or
            // reaching the dead zone later.
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.CompareTag("DeadZone"))
        {
            // One miss ends the round; the controller then stops spawning and the paddle destroys
            // itself.
            _gc.IsGameOver = true;
            Destroy(gameObject);
        }
    }
}
