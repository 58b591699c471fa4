// Does the engine's part: builds the scenes and runs frames on typed input.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Game
{
    int built;
    public Movement movement;
    public Camera cam;
    Text score;

    public static void Main()
    {
        var game = new Game();
        // Feeds each typed line to Step and prints the resulting state, stopping at end of input
        // or once Application.quit is set.
        for (string line; !Application.quit && (line = Console.ReadLine()) != null;) Console.WriteLine(game.Step(line));
    }

    public Game() => Build();

    static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    /// <summary>
    /// Broadcasts over a copy of the scene list, so objects created by a handler miss that pass.
    /// </summary>
    static void Send(string method) => Array.ForEach(GameObject.scene.ToArray(), o => o.SendMessage(method));

    void Build()
    {
        // Drops all objects and pending invokes of the old scene; resetting movement makes Step
        // report only the scene number outside scene 1.
        built = SceneManager.GetActiveScene().buildIndex;
        GameObject.scene.Clear();
        MonoBehaviour.invokes.Clear();
        movement = null;
        Add<GameManager>().sounds = new[] { new Sounds { Name = "Bounce", Sound = new AudioClip { name = "bounce" }, Volume = 0.5f, Pitch = 1 } };
        if (built == 1)
        {
            movement = Add<Movement>();
            movement.rb = movement.gameObject.AddComponent<Rigidbody>();
            movement.Foward = movement.SideForce = 500;
            movement.stagetext = Add<Text>();
            var s = Add<Score>();
            s.scoretext = score = Add<Text>();
            cam = Add<Camera>();
            cam.Player = s.Player = movement.transform;
            cam.offset = new Vector3(0, 3, -8);
        }
        Send("Awake");
    }

    public string Step(string line)
    {
        int frames = 1;
        // Words apply in order before any frame runs: +key or -key queues a key change, a number
        // sets the frame count (the last one wins), hit:Name sends a collision, and anything else
        // is broadcast; "RightDown 35" broadcasts RightDown, then runs 35 frames.
        foreach (var w in line.Split(' '))
            if (w is ['+' or '-', ..]) Input.changes.Add(w);
            else if (int.TryParse(w, out var n)) frames = n;
            else if (w.StartsWith("hit:")) movement?.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = new Collider { name = w[4..] } });
            else Send(w);
        for (; frames > 0; frames--) Frame();
        return "scene " + built + (movement == null ? "" : $" player {movement.transform.position} camera {cam.transform.position} score {score.text} stage {movement.stagetext.text}");
    }

    void Frame()
    {
        Time.time += Time.deltaTime;
        foreach (var i in MonoBehaviour.invokes.FindAll(i => i.at <= Time.time))
        {
            MonoBehaviour.invokes.Remove(i);
            i.by.gameObject.SendMessage(i.method);
        }
        Send("Update");
        Send("FixedUpdate");
        // Typed key changes are seen only by the first frame's Update and FixedUpdate.
        Input.changes.Clear();
        if (movement != null)
        {
            var (rb, p) = (movement.rb, movement.transform.position);
            // Gravity acts only beyond 5 units sideways or below zero height; elsewhere vertical
            // speed is zeroed as if on the ground.
            rb.velocity.y = Math.Abs(p.x) > 5 || p.y < 0 ? rb.velocity.y - 9.81f * Time.deltaTime : 0;
            movement.transform.position += rb.velocity * Time.deltaTime;
        }
        if (SceneManager.GetActiveScene().buildIndex != built) Build();
    }
}
