/*
 * Copies GameController state into the TextMeshPro UI every frame, and does nothing until the game
 * has started.
 */
using UnityEngine;
using TMPro;


public class UIManager : MonoBehaviour
{
    private GameController _gc;
    public TextMeshProUGUI scoreText;
    public TextMeshProUGUI buttonText;
    public TextMeshProUGUI title;
    public GameObject controlPanel;

    // Start is called before the first frame update
    void Start()
    {
        _gc = FindObjectOfType<GameController>();
    }

    // Update is called once per frame
    void Update()
    {
        if(!_gc.IsGetStarted)
            return;
        if(_gc.IsGameOver)
        {
            setText(title, "Game Over");
            setText(buttonText, "Replay");
        }
        // The control panel stays hidden during play and reappears on game over, now titled Game
        // Over with a Replay button.
        setObjectActive(controlPanel, _gc.IsGameOver);
        setText(scoreText, "Score: " + _gc.Score.ToString());
    }

    private void setText(TextMeshProUGUI text, string content)
    {
        text.text = content;
    }

    private void setObjectActive(GameObject obj, bool value)
    {
        obj.SetActive(value);
    }
}
