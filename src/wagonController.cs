using UnityEngine;

/// <summary>
/// The wagon miner; other scripts set its animation through Instance, e.g. idle on pause.
/// </summary>
public class wagonController : MonoBehaviour {

    public static wagonController Instance;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// 0 is idle; any other state drags, with the two Animator parameters that StartMan drives.
    /// </summary>
    public void setAnimationMan(int state)
    {
        Animator animator = GetComponent<Animator>();
        animator.SetBool("isIdle", state == 0);
        animator.SetBool("isDragGold", state != 0);
    }
}
