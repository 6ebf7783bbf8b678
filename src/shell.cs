/*
 * Limits a projectile's life. A countdown removes it after Timer seconds, and it is also removed
 * as soon as it enters a trigger tagged zombie.
 */
using UnityEngine;

public class shell : MonoBehaviour {

    public float Timer;
    private float TimerDown;
    // Use this for initialization
    void Start()
    {
        TimerDown = Timer;
    }

    // Update is called once per frame
    void Update()
    {
        // Clamping to 0 makes the exact == 0 test below reachable.
        if (TimerDown > 0)
        {
            TimerDown -= Time.deltaTime;
        }
        if (TimerDown < 0)
        {
            TimerDown = 0;
        }
        if (TimerDown == 0)
        {
            Destroy(gameObject);
            TimerDown = Timer;
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "zombie")
        {
            Destroy(gameObject);
        }
    }
}
