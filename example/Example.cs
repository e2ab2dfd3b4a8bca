// Does the Unity editor's and player's part: the scene, its frames and the input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Runs the game from text commands: the constructor builds a fresh global scene around the
/// controller and UI, Run turns each command into a Play click, a held horizontal axis and a frame
/// count, and Frame does the engine's work for each frame.
/// </summary>
public class Example
{
    public GameController gc = new();
    public UIManager ui = new();
    private Collider2D deadZone = new();
    private HashSet<GameObject> started = new();

    // A new scene, as the editor holds it.
    public Example()
    {
        // The scene list is static, so clearing it keeps objects from an earlier instance out.
        GameObject.scene.Clear();
        GameObject.scene.AddRange(new[] { new GameObject(gc, ui), new GameObject(deadZone) { tag = "DeadZone" } });
        (gc.obj1, gc.obj2, gc.obj3, gc.obj4, gc.obj5) = (new(new Ball()), new(new Ball()), new(new Ball()), new(new Ball()), new(new Ball()));
        // Like the balls above, this object is not added to the scene, so Paddle and Balls find
        // only objects added to it later.
        gc.line = new GameObject(new Line()) { tag = "Player" };
        (ui.scoreText, ui.buttonText, ui.title) = (new() { text = "Score: 0" }, new() { text = "Play" }, new() { text = "Catch" });
        ui.controlPanel = new GameObject();
    }

    private GameObject Paddle() => GameObject.scene.Find(o => o.CompareTag("Player"));

    public List<GameObject> Balls() => GameObject.scene.FindAll(o => o.components[0] is Ball);

    // One frame of 0.05 s; what it makes starts and moves from the next.
    public void Frame()
    {
        Time.deltaTime = 0.05f;
        var objects = GameObject.scene.ToList();
        var balls = Balls();
        // HashSet.Add is true only the first time, so each object gets Start once.
        foreach (var o in objects.Where(started.Add))
            o.SendMessage("Start");
        foreach (var o in objects)
            o.SendMessage("Update");
        foreach (var ball in balls)
        {
            // Each frame drops a ball 0.25 units, which float holds exactly, so a ball from y 6
            // reaches exactly -4 after 40 frames, as the == test below needs.
            var at = ball.transform.position += new Vector3(0, -5 * Time.deltaTime, 0);
            // A catch needs the paddle within 1.5 units sideways at that one height; a missed ball
            // falls on and passes -5 at -5.25.
            if (at.y == -4 && Paddle() is GameObject paddle && Math.Abs(at.x - paddle.transform.position.x) <= 1.5f)
                ball.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = paddle });
            else if (at.y < -5)
                ball.SendMessage("OnTriggerEnter2D", deadZone);
        }
        // Removal waits for all messages, so an object destroyed mid-frame is still visited this
        // frame.
        GameObject.scene.RemoveAll(o => o.destroyed);
    }

    // play clicks Play if the panel shows; left, right and wait run N frames. Returns the screen.
    public string Run(string line)
    {
        // The appended " 1" gives a bare command a count of one frame.
        var words = (line + " 1").Split();
        if (words[0] == "play" && ui.controlPanel.activeSelf)
            gc.Play();
        Input.axes["Horizontal"] = words[0] == "left" ? -1 : words[0] == "right" ? 1 : 0;
        // A count that fails to parse falls back to one frame; play also runs one.
        var frames = words[0] is "left" or "right" or "wait" && int.TryParse(words[1], out var n) ? n : 1;
        for (var i = 0; i < frames; i++)
            Frame();
        return $"{ui.title.text} | {ui.buttonText.text}{(ui.controlPanel.activeSelf ? "" : " hidden")} | {ui.scoreText.text}" +
            $" | paddle {Paddle()?.transform.position.x} | balls{string.Concat(Balls().Select(b => $" ({b.transform.position.x}, {b.transform.position.y})"))}";
    }

    public static void Main()
    {
        var e = new Example();
        while (Console.ReadLine() is string line)
            Console.WriteLine(e.Run(line));
    }
}
