/*
 * Drives a rigidbody from three input actions and counts collisions with layer 3 objects in a UI
 * text. Update reads the actions each frame and runs down a cooldown timer, FixedUpdate applies
 * the latest readings as velocity, and OnCollisionEnter skips hits while the timer is running.
 * Start must find the actions before Update reads them.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

public class RobotController : MonoBehaviour
{

    public PlayerInput input;
    public Rigidbody rb;
    public float speed;
    public float turnSpeed;

    InputAction moveInput;
    InputAction turnInput;
    InputAction speedInput;

    Vector2 move;
    float turn;
    float dampen;
    float waitT;
    float hits;

    public Text score;

    // Start is called before the first frame update
    void Start()
    {
        moveInput = input.actions.FindAction("move");
        turnInput = input.actions.FindAction("turn");
        speedInput = input.actions.FindAction("dampen");
    }

    // Update is called once per frame
    void Update()
    {
        move = moveInput.ReadValue<Vector2>();
        turn = turnInput.ReadValue<float>();
        dampen = speedInput.ReadValue<float>();
        Debug.Log(dampen);

        if(waitT >= 0) {
            waitT -= Time.deltaTime;
        }
    }

    private void FixedUpdate() {
        // Stick y drives world x and stick x drives negative z. A dampen of 1 leaves a quarter of
        // the speed, since 1 - 0.75 = 0.25.
        rb.velocity = new Vector3(move.y, 0, -move.x) * speed * (1 - 0.75f * dampen);
        rb.angularVelocity = new Vector3(0, turn * turnSpeed * (1 - 0.75f * dampen), 0);
    }

    private void OnCollisionEnter(Collision collision) {
        if(collision.gameObject.layer == 3) {
            if(waitT > 0) {
                return;
            }

            hits += 1;
            score.text = "Poles hit: " + hits;
            // This half-second window keeps repeated contacts from counting as several hits.
            waitT = 0.5f;

        }
    }
}
