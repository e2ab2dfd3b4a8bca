using UnityEngine;

public class Line : MonoBehaviour
{
    private float _speed = 20f;
    private GameController _gc;


    // Start is called before the first frame update
    void Start()
    {
        _gc = FindObjectOfType<GameController>();
    }

    // Update is called once per frame
    void Update()
    {
        if(_gc.IsGameOver)
            Destroy(gameObject);
        float speed = _speed * Input.GetAxisRaw("Horizontal") * Time.deltaTime;
        float delta = transform.position.x + speed;
        // A step that would reach or pass ±8 is skipped entirely, so the paddle stops short of the
        // edge.
        if(delta > -8 && delta < 8)
            transform.position += new Vector3(speed, 0, 0);
    }
}
