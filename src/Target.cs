/*
 * Sets up the level target when a scene loads and draws it as a label. Awake creates the
 * SoundsEffect prefab, whose Awake runs during Instantiate and sets SoundsEffect.Instance before
 * Start plays the target sound. Awake then advances Score.currentLevel and picks the target score.
 */
using UnityEngine;

public class Target : MonoBehaviour
{
    public GUIStyle playStyle;

    Camera mainCamera;
    Vector3 labelPosition;
    void Awake()
    {
        Instantiate(Resources.Load("prefabs/SoundsEffect"));
        Score.currentLevel++;
        // Levels up to 80 read the target from a table. Beyond that, the first endless target is
        // listTarget[80] plus 5000 to 10000 and is saved; later ones go through
        // Score.setScoreEndless.
        if (Score.currentLevel <= 80)
        {
            Score.scoreTargetEndless = Score.listTarget[Score.currentLevel];
        }
        else
        {
            if (!PlayerPrefs.HasKey("ScoreEndless"))
            {
                Score.scoreTargetEndless = Score.listTarget[80] + Random.Range(5000, 10001);
                PlayerPrefs.SetInt("ScoreEndless", Score.scoreTargetEndless);
            }
            else
            {
                Score.setScoreEndless(Random.Range(5000, 10001));
            }
        }
    }
    public GUIStyle fontStyle;
    GameObject labelAnchor;
    void Start()
    {
         GoogleAnalytics.LogScreen("Target Screen");
        SoundsEffect.Instance.MakeTargetSound();
        Screen.fullScreen = true;
        Screen.orientation = ScreenOrientation.Landscape;
        mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        labelAnchor = GameObject.Find("xxx");
    }

    /// <summary>
    /// Adds comma separators by taking three digits per pass: 1234567 gives ",567", then
    /// ",234,567", then "1,234,567". Values under 1000, zero and negative numbers come back without
    /// separators.
    /// </summary>
    public static string MoneyFomat(int money)
    {
        string s = string.Empty;
        string kq = string.Empty;
        int a = money;
        while (a / 1000 > 0)
        {
            s = a + string.Empty;
                    kq = "," + s.Substring(s.Length - 3, 3) + kq;
                    a = a / 1000;
        }
        kq = a + kq ;
        return kq;
    }

    void Update()
    {
        labelPosition = labelAnchor.transform.position;
    }

    void OnGUI()
    {
        // Maps world units onto a virtual 800 by 480 screen at 100 pixels per unit, with the
        // origin at its centre: an anchor at (1, 0.5) draws at (500, 190).
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 800f, Screen.height / 480f, 1f));
        GUI.Label(new Rect(100 * labelPosition.x + 400, -100 * labelPosition.y + 240, 100, 40), MoneyFomat(Score.scoreTargetEndless) + " $", fontStyle);
    }
}
