/*
 * Moves a sprite back and forth across the menu between x = -0.71 and x = 4.5 at 0.5 units per
 * second.
 */
using UnityEngine;

public class batMenuController : MonoBehaviour {

	// Use this for initialization
    float axit_y_bat;
    float delay;
	void Start () {
        delay = Random.Range(1, 4);
	}

	// Update is called once per frame
	void Update () {
        // Translate works in local space, so the 180 degree turn about y at the left edge makes
        // local left point right. Each edge also picks a new height between -1.4 and 0.5.
        transform.Translate(Vector3.left * 0.5f * Time.deltaTime);
        if (transform.position.x >= 4.5f)
        {
            axit_y_bat = Random.Range(-1.4f, 0.5f);

            transform.position = new Vector3(4.5f, axit_y_bat, 0);
            transform.rotation = Quaternion.identity;
            delay = Random.Range(1, 4);
        }

        if (transform.position.x <= -0.71f)
        {
            axit_y_bat = Random.Range(-1.4f, 0.5f);
            transform.position = new Vector3(-0.71f, axit_y_bat, 0);
            transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
            delay = Random.Range(1, 4);
        }
	}
}
