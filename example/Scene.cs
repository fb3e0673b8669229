// The editor's part: builds the scene, plays a frame a line.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Drives a hand-built scene one frame per console line and prints its state after each frame. The
// constructor uses reflection to fill the player and camera scripts' fields and then runs the
// player's Start. Each Frame sets the Input statics, calls FixedUpdate, moves the ball, may fire a
// trigger, calls Update and ends with the camera's LateUpdate.
var scene = new Scene();
// Stops when Quit clears isPlaying or when input ends, since ReadLine then gives null.
while (Application.isPlaying && Console.ReadLine() is { } line)
{
    Console.WriteLine(scene.Frame(line));
}

public class Scene
{
    public Rigidbody2D ball = new();
    public PlayerController player = new();
    public CameraControler camera = new();
    public Text score = new(), win = new() { text = "You win!" };
    public Image shadow = new();
    public List<GameObject> pickups = new() { new() { tag = "Pickup" }, new() { tag = "Pickup" }, new() { tag = "Pickup" } };

    public Scene()
    {
        Fill(player, new { rigidbody = ball, speed = 10f, scoreText = score, winText = win, shadow, pickups });
        Fill(camera, new { player = ball.gameObject, offset = new Vector3(0, 0, -10) });
        Call(player, "Start");
    }

    public string Frame(string line)
    {
        // "1 -1" gives axes 1 and -1, while a line without a space gives two zero axes.
        Input.axes = line.Contains(' ') ? Array.ConvertAll(line.Split(' '), float.Parse) : new float[2];
        Input.key = line == "esc" ? KeyCode.Escape : null;
        Call(player, "FixedUpdate");
        // A velocity of (10,-10) moves the ball by (0.2,-0.2,0) and leaves z unchanged.
        ball.transform.position += new Vector3(ball.velocity * 0.02f, 0);
        if (line == "pickup" && pickups.Find(p => p.activeSelf) is { } touched)
        {
            Call(player, "OnTriggerEnter2D", new Collider2D { gameObject = touched });
        }
        Call(player, "Update");
        Call(camera, "LateUpdate");
        var shown = (win.gameObject.activeSelf ? " " + win.text : "") + (shadow.gameObject.activeSelf ? " shadow" : "");
        return $"{score.text}{shown} camera {camera.transform.position} pickups {pickups.Count(p => p.activeSelf)}";
    }

    static void Fill(object script, object values)
    {
        // Each property name must match a field declared on the script's own type, or
        // GetDeclaredField gives null and SetValue throws.
        foreach (var value in values.GetType().GetProperties())
        {
            ((TypeInfo)script.GetType()).GetDeclaredField(value.Name).SetValue(script, value.GetValue(values));
        }
    }

    public static void Call(object script, string message, params object[] args) =>
        ((TypeInfo)script.GetType()).GetDeclaredMethod(message).Invoke(script, args);
}
