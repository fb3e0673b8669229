/*
 * Moves a 2D physics body with the horizontal and vertical input axes and counts trigger contacts
 * with objects tagged Pickup. When the score reaches the length of the pickups list, UpdateText
 * shows the win text and shadow and sets the flag that lets Escape quit, and FixedUpdate stops
 * applying input.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{
    private int score = 0;
    [SerializeField] private Rigidbody2D rigidbody;
    [SerializeField] private float speed;
    [SerializeField] private Text scoreText;
    [SerializeField] private Text winText;
    [SerializeField] private Image shadow;
    [SerializeField] private List<GameObject> pickups;
    private bool won = false;

    // Start is called before the first frame update
    void Start()
    {
        score = 0;
        winText.gameObject.SetActive(false);
        shadow.gameObject.SetActive(false);
        UpdateText();
    }

    void FixedUpdate()
    {
        if (score >= pickups.Count)
        {
            return;
        }

        // assign variables
        var moveHorizontal = Input.GetAxis("Horizontal");
        var moveVertical = Input.GetAxis("Vertical");
        Vector2 movement = new Vector2(moveHorizontal, moveVertical);

        // add forces
        rigidbody.AddForce(movement * speed);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Pickup"))
        {
            score = score + 1;
            UpdateText();
            collision.gameObject.SetActive(false);
            // Deactivating at once stops repeat triggers from the same pickup, and destruction
            // follows 0.2 seconds later.
            Destroy(collision.gameObject, 0.2f);
        }
    }

    private void UpdateText()
    {
        scoreText.text = "Score: " + score;

        // An empty pickups list makes this true at Start, so the win state shows immediately.
        if (score >= pickups.Count)
        {
            winText.gameObject.SetActive(true);
            shadow.gameObject.SetActive(true);
            won = true;
        }
    }

    private void ValidateList()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (won && Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    void LateUpdate()
    {

    }
}
