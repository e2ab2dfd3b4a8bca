/*
 * Runs the spawning loop: once Play sets the started flag, Update counts down and every `time`
 * seconds drops a randomly chosen prefab from the five at the top of the screen. Score and
 * IsGameOver are shared state that other scripts write, and spawning halts as soon as game over is
 * set.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
    public float time = 2f;
    private float _spawnTime = 2f;
    public GameObject obj1;
    public GameObject obj2;
    public GameObject obj3;
    public GameObject obj4;
    public GameObject obj5;
    public GameObject line;

    private int _score;
    private bool _isGameOver;
    private bool _isGetStarted;

    private GameObject[] _objs;


    // Start is called before the first frame update
    void Start()
    {
        _objs = new GameObject[] {obj1, obj2, obj3, obj4, obj5};
        SetDefault();
    }

    // Update is called once per frame
    void Update()
    {
        if(_isGameOver || !_isGetStarted)
            return;

        _spawnTime -= Time.deltaTime;
        if(_spawnTime <= 0f)
        {
            var obj = GetRandomElement();
            // The integer overload excludes its maximum, so x is a whole number from -7 to 6,
            // while y stays at 6.
            var position = new Vector2(Random.Range(-7, 7), 6);
            InstantiateObject(obj, position);
            _spawnTime = time;
        }
    }

    public void Play()
    {
        _isGetStarted = true;
        // The flag must be set before SetDefault, because SetDefault instantiates `line` only once
        // the game has started.
        SetDefault();
    }

    private GameObject GetRandomElement()
    {
        return _objs[Random.Range(0, _objs.Length)];
    }

    private void InstantiateObject(GameObject obj, Vector2 position)
    {
        Instantiate(obj, position, Quaternion.identity);
    }

    private void SetDefault()
    {
        _score = 0;
        _isGameOver = false;
        if(_isGetStarted)
            InstantiateObject(line, new Vector2(0, -4));
    }

    public int Score
    {
        get => _score;
        set => _score = value;
    }
    public bool IsGameOver
    {
        get => _isGameOver;
        set => _isGameOver = value;
    }
    public bool IsGetStarted
    {
        get => _isGetStarted;
        set => _isGetStarted = value;
    }
}
