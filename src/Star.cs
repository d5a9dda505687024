/*
 * Animates a sparkle that grows at five scale units per second until its x scale reaches 1, then
 * shrinks at one unit per second and destroys its GameObject once the x scale drops to zero.
 */
using UnityEngine;

public class Star : MonoBehaviour {

    bool zoom;
	// Use this for initialization
	void Start () {
        zoom = true;
	}
	
	// Update is called once per frame
	void Update () {
        if (!zoom)
        {
            float x = Time.deltaTime;
            transform.localScale -= new Vector3(x, x, 0);
            if (transform.localScale.x <= 0)
            {
                zoom = true;
                Destroy(gameObject);
            }
        }
        else
        {
            float x = 5 * Time.deltaTime;
            transform.localScale += new Vector3(x, x, 0);
            if (transform.localScale.x >= 1)
            {
                zoom = false;
                

            }
        }
	}
}
