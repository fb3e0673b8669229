// A plain stand-in for the Unity engine: only what src/ calls.
global using System.Numerics;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public class Transform
{
    public Vector3 position;
}

public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string value) => tag == value;
}

public class MonoBehaviour
{
    public GameObject gameObject = new();
    public Transform transform => gameObject.transform;

    // No clock runs here: the delay never ends.
    public static void Destroy(object obj, float delay)
    {
    }
}

public class Rigidbody2D : MonoBehaviour
{
    public Vector2 velocity;
    public void AddForce(Vector2 force) => velocity += force;
}

public class Collider2D : MonoBehaviour
{
}

public enum KeyCode
{
    Escape
}

public static class Input
{
    public static float[] axes;
    public static KeyCode? key;
    public static float GetAxis(string axisName) => axes[axisName == "Horizontal" ? 0 : 1];
    public static bool GetKeyDown(KeyCode code) => key == code;
}

public static class Application
{
    public static bool isPlaying = true;
    /// <summary>
    /// Quit here clears isPlaying, which ends the scene's read loop, whereas in Unity isPlaying
    /// cannot be set.
    /// </summary>
    public static void Quit() => isPlaying = false;
}
