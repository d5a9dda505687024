/*
 * Runs the level's countdown and heads-up display and decides the outcome when time runs out.
 * Update ticks the time once per second unless paused or ControllerApplication.delay is positive,
 * and below ten seconds it starts the warning sound and the blinking time label. At zero it
 * compares Score.score with Score.scoreTargetEndless, shows the win or lose panel, saves progress
 * and sets the static paused flag. OnGUI draws the level, the time and the pause button, plus the
 * result buttons once paused at zero. questionGoMenu, questionTryAgain and newAchie are public
 * static and hide this GUI while set.
 */
using UnityEngine;

public class TimeScript : MonoBehaviour
{
    public GUIStyle fontStyleTime;
    public GUIStyle PauseStyle;
    public GUIStyle TimeBGStyle;
    public GUIStyle LevelBGStyle;

    public GUIStyle moreStyle;
    public GUIStyle faceStyle;

    public GUIStyle fontStyleScoreTime;
    public GUIStyle continueStyle;
    public GUIStyle replayStyle;
    public GameObject shop;
    public GameObject dat_shop;
    public GameObject shopTemp;
    public GameObject dat_shopTemp;
    public GUIStyle achievement;
    public Texture2D[] listAchie;
    public static bool isWin;
    public static TimeScript Instance;
    float nhapnhay;
    void Awake()
    {
        quangcao = GameObject.Find("QuangCao");
        // isWin starts true, so the level label shows Score.currentLevel unchanged until a loss
        // decrements it.
        isWin = true;
    }
	// Use this for initialization
    public static bool questionGoMenu;
    public static bool questionTryAgain;
    public GameObject quangcao;
    public static bool newAchie;
	void Start () {
        
        questionGoMenu = false;
        questionTryAgain = false;
        // Resume is written as 1 when a level starts and set back to 0 only on a loss.
        PlayerPrefs.SetInt("Resume", 1);
        // With the clock item the level starts at 75 seconds instead of 60.
        if (InstanceItem.isClock)
        {
            times += 15;
        }
        Screen.fullScreen = true;
        Screen.orientation = ScreenOrientation.Landscape;
        // Instance is set in Start rather than Awake, so it is null or still points at an older
        // copy until Start runs.
        Instance = this;
	}
    public int getTime()
    {
        return times;
    }
    public void setTime(int t)
    {
        times = t;
    }
    private int times = 60;
    float t;
    bool showAds;
    float delaywc;
    bool isQCHetGio;
    public static bool paused = false;
	// Update is called once per frame
	void Update () {
        // While paused the timer is frozen and only Escape is handled. Once time has run out, with
        // neither question flag set and MenuController.isCoin false, it brings up
        // QuestionBackMenu.
        if (paused)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (!questionGoMenu && times <= 0 && !MenuController.isCoin && !questionTryAgain)
                {
                    questionGoMenu = true;
                    Instantiate(Resources.Load("QuestionBackMenu"));
                }
            }
            return;
        }
        if (ControllerApplication.delay > 0)
        {
            return;
        }
        
        // Whole seconds are counted by adding up deltaTime. Resetting t to 0 drops any fraction
        // past one second: a frame that ends at 1.03 loses 0.03.
        t += Time.deltaTime;
        if (t >= 1)
        {
            times--;
            t = 0;
        }
        // Clamped so OnGUI never formats a negative time.
        if (times < 0)
        {
            times = 0;
        }
        // nhapnhay wraps every second, and OnGUI shows the time only in the first half of each
        // second, which makes the label blink. MakeTimeUpSound is called every frame here and
        // relies on its own isPlaying check.
        if (times <= 10)
        {
            SoundsEffect.Instance.MakeTimeUpSound(true);
            nhapnhay += Time.deltaTime;
            if (nhapnhay >= 1)
            {
                nhapnhay = 0;
            }
        }

         
        // Runs each frame while time is zero. Both result branches set paused, so each of them
        // runs only once.
        if (times <= 0)
        {
            delaywc += Time.deltaTime;
            if (!isQCHetGio)
            {
                isQCHetGio = true;
            }
            SoundsEffect.Instance.MakeTimeUpSound(false);
            // Win path: stores the score and level in PlayerPrefs, then stacks the dark overlay
            // and the win panel.
            if (Score.score >= Score.scoreTargetEndless)
            { 
                  paused = true;
                PlayerPrefs.SetInt("Score", Score.score);
                PlayerPrefs.SetInt("Level", Score.currentLevel);
                GoogleAnalytics.LogScreen("Win level "+Score.currentLevel+" Screen");
                Instantiate(Resources.Load("prefabs/Dark-BG"));

                Instantiate(Resources.Load("prefabs/win"));
                // Freezes the character's Animator, trying the names man, manWalk(Clone) and
                // man(Clone) in that order.
                if (GameObject.Find("man") != null)
                    {
                        GameObject.Find("man").GetComponent<Animator>().enabled = false;
                    }
                    else if (GameObject.Find("manWalk(Clone)") != null)
                    {
                        GameObject.Find("manWalk(Clone)").GetComponent<Animator>().enabled = false;
                    }else
                    {
                        GameObject.Find("man(Clone)").GetComponent<Animator>().enabled = false;
                    }
                    isWin = true;
                    SoundsEffect.Instance.MakeNhacNenSound(false);
                    SoundsEffect.Instance.MakeWinSound(true);
                    // Only a new highest level counts here. Reaching level 1, 15, 30, 45, 60, 80
                    // or 100 for the first time also sets newAchie and shows the NewAchie prefab,
                    // which hides this GUI.
                    if (PlayerPrefs.GetInt("LevelHighest") < Score.currentLevel)
                    {
                        switch (Score.currentLevel)
                        {
                            case 1:
                                newAchie = true;
                                 Instantiate(Resources.Load("NewAchie"));
                                 break;
                            case 15:
                                 newAchie = true;
                                 Instantiate(Resources.Load("NewAchie"));
                                 break;
                            case 30:
                                 newAchie = true;
                                 Instantiate(Resources.Load("NewAchie"));
                                 break;
                            case 45:
                                 newAchie = true;
                                 Instantiate(Resources.Load("NewAchie"));
                                 break;
                            case 60:
                                 newAchie = true;
                                 Instantiate(Resources.Load("NewAchie"));
                                 break;
                            case 80:
                                 newAchie = true;
                                 Instantiate(Resources.Load("NewAchie"));
                                 break;
                            case 100:
                                 newAchie = true;
                                 Instantiate(Resources.Load("NewAchie"));
                                 break;
                            default:
                                break;
                        }
                        PlayerPrefs.SetInt("LevelHighest", Score.currentLevel);
                    }
                    if (PlayerPrefs.GetInt("ScoreHighest") < Score.score)
                    {
                        PlayerPrefs.SetInt("ScoreHighest", Score.score);
                    }
            }
            else
            {
                // If the pending scoreNew already meets the target while Score.isIncrease is set,
                // the score is copied over and the frame ends. On the next frame the win path
                // runs, because Score.score now meets the target.
                if (Score.scoreNew >= Score.scoreTargetEndless && Score.isIncrease)
                {
                    Score.score=Score.scoreNew;
                    return;
                }
               
                GoogleAnalytics.LogScreen("Lose level "+Score.currentLevel+" Screen");
                paused = true;
                Instantiate(Resources.Load("prefabs/Dark-BG"));
                Instantiate(Resources.Load("prefabs/lose"), new Vector3(0,1, 0), Quaternion.identity);
                if (GameObject.Find("man") != null)
                {
                    GameObject.Find("man").GetComponent<Animator>().enabled = false;
                }
                else if (GameObject.Find("manWalk(Clone)") != null)
                {
                    GameObject.Find("manWalk(Clone)").GetComponent<Animator>().enabled = false;
                }
                else
                {
                    GameObject.Find("man(Clone)").GetComponent<Animator>().enabled = false;
                }
                isWin = false;
                // Target.Awake increments currentLevel when the level loads, so decrementing it
                // here replays the same level: losing level 5 saves Level 4, and the retry plays
                // level 5.
                Score.currentLevel--;
                PlayerPrefs.SetInt("Resume", 0);
                PlayerPrefs.SetInt("Level", Score.currentLevel);
                SoundsEffect.Instance.MakeNhacNenSound(false);
                SoundsEffect.Instance.MakeLoseSound(true);
                // Compared against the decremented level, so a loss records the last cleared level
                // as highest when it beats the stored value.
                if (PlayerPrefs.GetInt("LevelHighest") < Score.currentLevel)
                {
                    newAchie = true;
                    Instantiate(Resources.Load("NewAchie"));
                    PlayerPrefs.SetInt("LevelHighest", Score.currentLevel);
                }
                if (PlayerPrefs.GetInt("ScoreHighest") < Score.score)
                {
                    PlayerPrefs.SetInt("ScoreHighest", Score.score);
                }
            }
        }
	}

    void OnDestroy()
    {

    }

    void OnGUI()
    {
        if (questionGoMenu || questionTryAgain || newAchie)
        {
            return;
        }
        if (paused)
        {
            if (times <= 0)
            {
                // GUI.matrix scales a fixed 800 by 480 layout to the real screen, so every
                // rectangle below is in that virtual space.
                GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 800.0f, Screen.height / 480.0f, 1.0f));
                if (!isWin)
                {
                    // Loss: two buttons spawn the QuestionTryAgain and TryAgain prefabs. Each
                    // button sets a flag that hides this GUI from the next frame on.
                    if (GUI.Button(new Rect(273, 380, 82f, 82f), string.Empty, moreStyle))
                    {
                        questionGoMenu = true;
                        Instantiate(Resources.Load("QuestionTryAgain"));
                    }
                    if (GUI.Button(new Rect(467, 380, 82f, 82f), string.Empty, replayStyle))
                    {
                        questionTryAgain = true;
                        Instantiate(Resources.Load("TryAgain"));
                    }
                }
                else
                {
                    // Win: shows the final score with comma separators and a button that loads the
                    // Shop scene directly.
                    GUI.Label(new Rect(310, 260, 155, 45), "$ " + Target.MoneyFomat(Score.score), fontStyleScoreTime);
                    if (GUI.Button(new Rect(273, 320f, 82f, 82f), string.Empty, moreStyle))
                    {
                        questionGoMenu = true;
                        Instantiate(Resources.Load("QuestionBackMenu"));
                    }
                    if (GUI.Button(new Rect(467, 320f, 82f, 82f), string.Empty, continueStyle))
                    {
                        Application.LoadLevel("Shop");
                    }
                }
            }
        }
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 800.0f, Screen.height / 480.0f, 1.0f));
        GUI.Label(new Rect(637, 0, 155, 45), string.Empty, LevelBGStyle);
        GUI.Label(new Rect(641, 45, 122, 54), string.Empty, TimeBGStyle);
        if (!paused)
        {
            // Pausing silences the countdown warning and sets the man animation to state 0 when a
            // wagonController exists. It also freezes Dark_Wizard if present and drops the
            // boadMenu prefab at (0, 5, 0).
            if (GUI.Button(new Rect(760, 49, 38, 42), string.Empty, PauseStyle))
            {
                paused = true;
                SoundsEffect.Instance.MakeTimeUpSound(false);
              if (wagonController.Instance != null){
                  wagonController.Instance.setAnimationMan(0);}
               GameObject d= GameObject.Find("Dark_Wizard");  
                if(d != null)
                    d.GetComponent<Animator>().enabled = false;
                
                    Instantiate(Resources.Load("prefabs/boadMenu"), new Vector3(0,5,0), Quaternion.identity);
                
            }
        }

        // Times of 60 and above are drawn as one minute plus zero-padded seconds: 75 shows "01 :
        // 15" and 63 shows "01 : 03".
        if (times >= 60)
        {
            if (times - 60 >= 10)
            {
                GUI.Label(new Rect(698, 57, 54, 20), "01 : " + (times - 60), fontStyleTime);
            }
            else
            {
                GUI.Label(new Rect(698, 57, 54, 20), "01 : 0" + (times - 60), fontStyleTime);
            }
        }
        else
        {
            // Below a minute the label follows nhapnhay, which stays at 0 while more than ten
            // seconds remain, so blinking starts only in the last ten seconds. At 7 seconds, "00 :
            // 07" appears for half of each second.
            if (nhapnhay >= 0 && nhapnhay <= 0.5f)
            {
                if (times >= 10)
                {
                    GUI.Label(new Rect(698, 57, 54, 20), "00 : " + times, fontStyleTime);
                }
                else
                {
                    GUI.Label(new Rect(698, 57, 54, 20), "00 : 0" + times, fontStyleTime);
                }
            }
        }
        // This changes the shared style object, so the new alignment also applies to the time
        // label on later frames.
        fontStyleTime.alignment = TextAnchor.UpperLeft;
        // After a loss currentLevel has been decremented, so adding 1 shows the level that was
        // just played.
        if (isWin)
        {
            GUI.Label(new Rect(679, 12, 89, 22), "Level : " + (Score.currentLevel), fontStyleTime);
        }
        else
        {
            GUI.Label(new Rect(679, 12, 89, 22), "Level : " + (Score.currentLevel+1), fontStyleTime);
        }
    }
}
