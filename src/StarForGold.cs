/*
 * Spawns sparkle prefabs over a gold object at random intervals and holds the gold's money value.
 * Awake picks the value from the object's name, and Start loads the star1 and star2 prefabs from
 * Resources. Update counts down a delay, spawns one of the two prefabs as a child at an offset
 * chosen by the object's size, then sets a new delay.
 */
using UnityEngine;

public class StarForGold : MonoBehaviour {

    int money;
    GameObject star1;
    GameObject star2;
    float delay;

    void Awake()
    {
        // Any name not listed here leaves money at 0 until setMoney is called.
        switch (name)
        {
            case "big-gold":
                money = 500;
                break;
            case "small-gold":
                money = 100;
                break;
            case "small-gold_DW":
                money = 100;
                break;
            case "normal-gold":
                money = 250;
                break;
            default:
                break;
        }
    }

    public void setMoney(int t)
    {
        money = t;
    }
    public int getMoney()
    {
        return money;
    }

    void LoadResources()
    {
        star1 =(GameObject) Resources.Load("prefabs/star1");
        star2 = (GameObject)Resources.Load("prefabs/star2");
    }

    Vector3 position;
	// Use this for initialization
	void Start () {
      LoadResources();
     // Integer Random.Range excludes its maximum, so the first sparkle comes after 3 or 4 seconds
     // and later ones after 6 to 9 seconds.
     delay = Random.Range(3, 5);
	}

	// Update is called once per frame
	void Update () {
        delay -= Time.deltaTime;
        if (delay <= 0)
        {
            // The offsets place the sparkle near the top of each size of gold. Any other name,
            // including small-gold_DW, spawns at the object's own position.
            switch (gameObject.name)
            {
                case "normal-gold":
                    position = transform.position + new Vector3(-0.03f, 0.235f, 0);
                    break;
                case "big-gold":
                    position = transform.position + new Vector3(-0.03f, 0.31f, 0);
                    break;
                case "small-gold":
                    position = transform.position + new Vector3(-0.01f, 0.08f, 0);
                    break;
                default:
                    position = transform.position;
                    break;
            }
            // The two prefabs have even odds, and the tilt is 0 to 90 degrees. Making the clone a
            // child lets it follow the gold when the gold moves.
            if (Random.Range(0, 2) == 0)
            {
                ((GameObject)Instantiate(star1, position, Quaternion.Euler(new Vector3(0,0,Random.Range(0,91))))).transform.parent = transform;
            }
            else
            {
                ((GameObject)Instantiate(star2, position, Quaternion.Euler(new Vector3(0, 0, Random.Range(0, 91))))).transform.parent = transform;
            }
            delay = Random.Range(6, 10);
        }
	}

}
