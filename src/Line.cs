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
        float step = _speed * Input.GetAxisRaw("Horizontal") * Time.deltaTime;
        float nextX = transform.position.x + step;
        // A step that would reach or pass ±8 is skipped entirely, so the paddle stops short of the
        // edge.
        if(nextX > -8 && nextX < 8)
            transform.position += new Vector3(step, 0, 0);
    }
}
