/*
 * Steers a rigidbody toward the mouse's offset from the first click, pushes it forward each
 * physics step, keeps the camera above it and times laps at a StartLine trigger. Update waits for
 * a left click before any of this runs, and falling below -30 resets position and timing.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour
{
    public GameObject cam;
    public float camDist;
    public float speed;
    private Rigidbody rb;
    private float bestLap = 999999f;
    private float lapStart;
    private bool started;
    private Vector2 screenMiddle;

    public Text timeText;
    public Text startText;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    void Update()
    {
        if (started)
        {
            Debug.Log(Input.mousePosition);
            // The mouse offset maps screen x to world x and screen y to world z, so heading stays
            // flat.
            transform.LookAt(new Vector3(Input.mousePosition.x-screenMiddle.x, 0, Input.mousePosition.y-screenMiddle.y) + transform.position);
            cam.transform.position = transform.position + new Vector3(0, camDist, 0);

            if (transform.position.y < -30)
            {
                transform.position = new Vector3(0, 0, -3);
                rb.velocity = new Vector3();
                // A zero lapStart means no lap is running, so the next StartLine crossing only
                // begins timing.
                lapStart = 0;
            }
        }
        else
        {
            if (Input.GetMouseButton(0))
            {
                screenMiddle = Input.mousePosition;
                started = true;
                Destroy(startText);
            }
        }
    }

    void FixedUpdate()
    {
        if (started)
        {
            rb.velocity += transform.forward * speed * Time.deltaTime;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("StartLine"))
        {
            if (lapStart != 0)
            {
                float diff = 0;
                // Diff stays 0 until a best exists; a 42s lap against a 40s best gives "+2".
                if (bestLap != 999999) diff = Time.time - lapStart - bestLap;
                string sign = diff.ToString();
                if (diff == 0) sign = "+0";
                else if (diff > 0) sign = "+" + sign;
                // Best updates after the split, so the split compares against the previous best.
                if (Time.time - lapStart < bestLap) bestLap = Time.time - lapStart;
                timeText.text = "Last Lap: " + (Time.time - lapStart).ToString() + "\n" + "Best Lap: " + bestLap.ToString() + "\n" + "Split: " + sign;
            }
            lapStart = Time.time;
        }
    }

}
