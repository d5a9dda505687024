/*
 * Moves a character and swings the object named Hook_main. While the character is at or above y
 * 1.94 it drifts along a fixed direction. A click in the upper part of the world sets a target x
 * to walk to, and a lower click sets isDragDown and switches the Animator to dragging. The hook
 * swings only while neither drag flag is set. Those flags and isMove are public static, so other
 * scripts can clear them.
 */
using UnityEngine;

public class StartMan : MonoBehaviour {

    Vector3 dir;
	void Start () {
        dir = new Vector3(1.5f, 1.94f, 0) - transform.position;
        dir.Normalize();
        animator = gameObject.GetComponent<Animator>();
        moveDirection = Vector3.right;
        x = transform.position.x;
        hook = GameObject.Find("Hook_main");
	}
   float x;
    public int speed;
    Animator animator;
    public static bool isDragDown;
    public static bool isDragup;
    Vector3 moveDirection;
    Vector3 currentPosition;
    public static bool isMove = false;
    bool turningLeft = true;
    GameObject hook;
	void Update () {
        if (transform.position.y >= 1.94)
        {
            transform.Translate(dir * Time.deltaTime);
        }
        
        currentPosition = transform.position;
        if (Input.GetMouseButtonDown(0))
        {
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y >= 1f && !isDragDown && !isDragup)
            {
                x = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
                isMove = true;
            }
            else if (!isDragDown && !isDragup)
            {
                isDragDown = true;
                isMove = false;
                animator.SetBool("isIdle", false);
                animator.SetBool("isDragGold", true);
            }
            // moveDirection keeps y and z at zero, so normalizing leaves only a sign along x: a
            // difference of -2.3 gives (-1, 0, 0).
            moveDirection.x = x - currentPosition.x;
            moveDirection.Normalize();
        }
        if (isMove)
        {
            if (Mathf.Abs(x - transform.position.x) > 0.1)
            {
                // Lerping by deltaTime toward a point speed units ahead advances the character
                // speed times deltaTime each frame. Movement stops once the character is within
                // 0.1 of the target x.
                Vector3 point = moveDirection * speed + currentPosition;
                transform.position = Vector3.Lerp(currentPosition, point, Time.deltaTime);
            }
            else { isMove = false; }
        }
       
        if (!isDragDown && !isDragup)
        {
            if (turningLeft)
            {
                hook.transform.RotateAround(transform.localPosition+new Vector3(0,-0.1f,0), new Vector3(0, 0, -1), 45 * Time.deltaTime);
                // rotation.z is a quaternion component, the sine of half the angle, so the limits
                // of ±0.5 reverse the swing at about 60 degrees to either side.
                if (hook.transform.rotation.z <= -0.5)
                {
                    turningLeft = false;
                }

            }
            else
            {
                hook.transform.RotateAround(transform.localPosition + new Vector3(0, -0.1f, 0), new Vector3(0, 0, 1), 45 * Time.deltaTime);
                if (hook.transform.rotation.z >= 0.5)
                {
                    turningLeft = true;
                }

            }
        }
        
	}
}
