using UnityEngine;

public class CameraControler : MonoBehaviour
{
    [SerializeField] GameObject player;
    [SerializeField] Vector3 offset;

    // Start is called before the first frame update
    void Start()
    {

    }

    void LateUpdate()
    {
        // Runs after every Update, so the camera follows the player's final position for the
        // frame.
        transform.position = player.transform.position + offset;
    }
}
