/*
 * Animates a spinning sparkle that repeats forever: it grows at five scale units per second to x
 * scale 1, shrinks at one unit per second to zero, and pauses after each change of direction.
 */
using UnityEngine;

public class Star2 : MonoBehaviour {

    bool zoom;
    float delay;
    float angle;
	// Use this for initialization
	void Start () {
        zoom = true;
	}
	
	// Update is called once per frame
	void Update () {
        // The rotation advances before the delay check, so the star keeps spinning at 200 degrees
        // per second during its pauses.
        angle += 200 * Time.deltaTime;
        transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));
        if (delay > 0)
        {
            delay -= Time.deltaTime;
            return;
        }
        if (!zoom)
        {
            float x = Time.deltaTime;
            transform.localScale -= new Vector3(x, x, 0);
            if (transform.localScale.x <= 0)
            {
                zoom = true;
                // The integer overload of Random.Range excludes its maximum, so each pause lasts 0
                // or 1 second.
                delay = Random.Range(0, 2);
            }
        }
        else
        {
            float x = 5 * Time.deltaTime;
            transform.localScale += new Vector3(x, x, 0);
            if (transform.localScale.x >= 1)
            {
                zoom = false;
                delay = Random.Range(0, 2);

            }
        }
	}
}
