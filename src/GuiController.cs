/*
 * Runs the in-game interface of a level scene. Each frame, Update does three things in order: it
 * shows or hides the bomb prompts, spawns one bomb per level once enough enemies are gone, and
 * refreshes the result texts. It then calls GameManager, which opens the pause, game-over,
 * knockout or completion panel from static flags that other scripts set. Those static flags stay
 * set across scene loads until Start resets them. UI buttons reach BtnController by name, and most
 * button groups act only while a panel with the matching name is active. Tournament progress lives
 * in the PlayerPrefs keys Match and FinalMatch, which the buttons advance or reset and GameManager
 * reads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Heyzap;




public class GuiController : MonoBehaviour
{
    /// <summary>
    /// startCam is switched on by OnStartCamAnim.
    /// </summary>
    public GameObject startCam, mainCam;


    /// <summary>
    /// Static, so other scripts set these directly. GameManager checks pause first, then gameOver,
    /// then missionComplete, so pause hides the other two while it is true.
    /// </summary>
    public static bool gameOver = false, missionComplete = false;
    public static string strGameOverReason;
    public static string gunName;
    public static int gunBulletLeft, gunAmmo;

    public string[] message;

    /// <summary>
    /// bombDefuse is instantiated once per scene at one of the bombPos points. The level cases pick
    /// indexes 0 to 3, so bombPos needs at least four entries.
    /// </summary>
    public GameObject bombDefuse;
    public Transform[] bombPos;
    /// <summary>
    /// Latch that keeps the per-frame level switch from spawning a second bomb. It is cleared only
    /// in Start.
    /// </summary>
    bool bombActice;
    public int pubRemain;
    /// <summary>
    /// Read every frame in the Only_de_aztec scene; allDefused is set only on a frame where it
    /// equals exactly 1.
    /// </summary>
    public static int bombsDefused;
    /// <summary>
    /// Once set, nothing here clears allDefused until the next Start.
    /// </summary>
    public static bool allDefused;

    /// <summary>
    /// These images are shown and hidden by scaling them to 0.3 or 0, so they stay active
    /// throughout.
    /// </summary>
    public GameObject detonateBackImage, defuseBackImage;

    /// <summary>
    /// Static and shared. While it is true, GameManager reopens PausePanel every frame, so the
    /// panel only stays closed once pause is cleared first, as Resume and "no" do.
    /// </summary>
    public static bool pause = false;

    //Panel Refernce
    public GameObject loadingPanel, GamePlayPanel, PausePanel, GameOverPanel, KnockoutPanal, MissionCompletePanel, MatchCompletePanel, FinalMatchCompletePanel, Tournamentloading, quitpanal;
    /// <summary>
    /// Pole_BTeams supplies one random name for Pole_BTeam when tournament match 3 is completed.
    /// </summary>
    public string[] Pole_BTeams;
    public Text Pole_BTeam;
    //Mission Complete Reference
    public Text missionBonusText, timeBonusText, totalScoreText, timeText, enemiesText;
    /// <summary>
    /// Latch so each completion panel is scheduled once. Without it, GameManager would queue a new
    /// Invoke on every frame while missionComplete stays true.
    /// </summary>
    bool isMissionCompleteApear;
    /// <summary>
    /// killed is recomputed near the end of Update and read by the level switch earlier in Update,
    /// so the switch always sees the previous frame's count.
    /// </summary>
    int killed;
    /// <summary>
    /// Statics and Time.timeScale keep their values across scene loads. A pause (timeScale 0) or a
    /// finished mission from the last scene would otherwise carry into this one.
    /// </summary>
    void Start()
    {
        Time.timeScale = 1;
        bombsDefused = 0;
        bombActice = false;
        allDefused = false;
        pause = false;
        gameOver = false;
        missionComplete = false;
        isMissionCompleteApear = false;
        isWatchVideoShown = false;

        // Stores 0 under missionComplete at every scene start.
        PlayerPrefs.SetInt("missionComplete", 0);

        // Starts the Heyzap SDK and fetches an interstitial, so the Pause button can find one
        // ready when it checks IsAvailable.
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS); //Initialize
        HZInterstitialAd.Fetch(); //Fetch

        Debug.Log("SelectLevel :" + PlayerPrefs.GetInt("SelectLevel"));
    }

    /// <summary>
    /// Needs an active object named info; GameObject.Find returns null otherwise, and the transform
    /// access then throws.
    /// </summary>
    private void OnStartCamAnim()
    {
        startCam.SetActive(true);
        GameObject.Find("info").transform.localScale = new Vector2(1f, 1f);
    }
    /// <summary>
    /// Requests an AdMob interstitial each time this component is enabled. This needs an active
    /// object named Admob that carries GoogleMobileAdsDemoScript.
    /// </summary>
    void OnEnable()
    {
        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
    }

    /// <summary>
    /// Called once per frame from Update. Panels are switched on repeatedly each frame, while the
    /// completion panels are opened once through the latch and a one-second Invoke.
    /// </summary>
    void GameManager()
    {
        if (pause)
        {
            PausePanel.SetActive(true);
        }
        else if (gameOver)
        {
            // In tournament mode a loss shows the knockout panel in place of the game-over panel.
            if (WeaponCaches.game_ModeSelected == "TournamentMode")
            {

                KnockoutPanal.SetActive(true);
                PausePanel.SetActive(false);
                GamePlayPanel.SetActive(false);


            }
            else
            {

                PausePanel.SetActive(false);
                GamePlayPanel.SetActive(false);
                GameOverPanel.SetActive(true);
            }

        }
        else if (missionComplete)
        {
            if (WeaponCaches.game_ModeSelected == "TournamentMode")
            {

                // The Match and FinalMatch checks are separate ifs, but the shared latch lets only
                // the first that matches schedule a panel. For example, Match 3 with FinalMatch 1
                // shows the match panel, while Match 4 with FinalMatch 1 reaches the final panel.
                if (PlayerPrefs.GetInt("Match") == 1)
                {
                    if (!isMissionCompleteApear)
                    {
                        isMissionCompleteApear = true;
                        // Invoke counts scaled time, so if Time.timeScale is 0 the panel appears
                        // only after time resumes.
                        Invoke("MatchCompleteDialogueApear", 1f);
                    }
                }
                if (PlayerPrefs.GetInt("Match") == 2)
                {
                    if (!isMissionCompleteApear)
                    {
                        isMissionCompleteApear = true;
                        Invoke("MatchCompleteDialogueApear", 1f);
                    }
                }
                if (PlayerPrefs.GetInt("Match") == 3)
                {
                    if (!isMissionCompleteApear)
                    {
                        isMissionCompleteApear = true;
                        // Random.Range with ints excludes the upper bound, so any index from 0 to
                        // Length-1 can be picked. An empty Pole_BTeams makes the index 0 and
                        // throws.
                        Pole_BTeam.text = Pole_BTeams[Random.Range(0, Pole_BTeams.Length)];
                        Invoke("MatchCompleteDialogueApear", 1f);
                    }
                }
                if (PlayerPrefs.GetInt("FinalMatch") == 1)
                {
                    if (!isMissionCompleteApear)
                    {
                        isMissionCompleteApear = true;
                        Invoke("FinalMatchCompleteDialogueApear", 1f);
                    }
                }
            }
            else
            {
                PausePanel.SetActive(false);
                GamePlayPanel.SetActive(false);
                if (!isMissionCompleteApear)
                {
                    isMissionCompleteApear = true;
                    Invoke("MissionCompleteDialogueApear", 1f);
                }
            }
        }
    }
    /// <summary>
    /// The three methods below are called only through Invoke by string name, so renaming them
    /// breaks the scheduled calls silently.
    /// </summary>
    void MissionCompleteDialogueApear()
    {
        MissionCompletePanel.SetActive(true);
    }
    void MatchCompleteDialogueApear()
    {
        MatchCompletePanel.SetActive(true);
    }
    void FinalMatchCompleteDialogueApear()
    {
        FinalMatchCompletePanel.SetActive(true);
    }
    /// <summary>
    /// Runs even while paused, because Update is not stopped by Time.timeScale 0. The HUD and
    /// GameManager keep refreshing during a pause.
    /// </summary>
    void Update()
    {
        // Everything about bombs is limited to the scene named Only_de_aztec.
        if(Application.loadedLevelName=="Only_de_aztec")
        {
            // The prompts show only when both an active object tagged BombDefuse exists and
            // MineDefuse.bombCheck is true.
            if (GameObject.FindGameObjectWithTag("BombDefuse") && MineDefuse.bombCheck) //bomb gameobject present then active
            {
                detonateBackImage.transform.localScale = new Vector2(0.3f, 0.3f);
                defuseBackImage.transform.localScale = new Vector2(0.3f, 0.3f);
            }
            else //bomb gameobject not present then deactive
            {
                detonateBackImage.transform.localScale = new Vector2(0f, 0f);
                defuseBackImage.transform.localScale = new Vector2(0f, 0f);
            }


            // Each case is one level: a single defused bomb marks allDefused, and the bomb spawns
            // once killed passes the case's threshold. killed is TotalEnemies minus the objects
            // still tagged Flash; for example 12 total with 7 Flash left gives 5, which passes
            // case 4's "> 5" only at the next kill.
            switch (PlayerPrefs.GetInt("SelectLevel"))
            {
                #region Level AZTEC
                // A SelectLevel outside 0 to 15 matches no case, so no bomb spawns and allDefused
                // never becomes true.
                case 0:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 0");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    // Case 0 tests killed == 0, so the bomb spawns on the first frame before any
                    // kill, unlike the other cases, which wait for kills.
                    if (killed == 0 && !bombActice)
                    {
                        // The loop runs once, with i = 0 only, so the bomb goes to bombPos[0].
                        // Every case uses the same one-pass loop to pick a single index between 0
                        // and 3.
                        for (int i = 0; i < 1; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                case 1:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 1");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    // killed here comes from the previous frame. It changes only while
                    // timeBonusText is assigned and the scene is not tutorial, so otherwise this
                    // threshold is never reached.
                    if (killed > 3 && !bombActice)
                    {
                        for (int i = 1; i < 2; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                case 2:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 2");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    if (killed > 4 && !bombActice)
                    {
                        for (int i = 2; i < 3; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                case 3:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 3");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    if (killed > 4 && !bombActice)
                    {
                        for (int i = 1; i < 2; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                case 4:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 4");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    // With 12 total enemies, the bomb appears on the frame after the count first
                    // shows 6 kills. It is spawned at bombPos[1].
                    if (killed > 5 && !bombActice)
                    {
                        for (int i = 1; i < 2; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                case 5:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 5");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    if (killed > 6 && !bombActice)
                    {
                        for (int i = 2; i < 3; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
               
                case 6:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 6");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    if (killed > 7 && !bombActice)
                    {
                        for (int i = 1; i < 2; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                case 7:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 7");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    if (killed > 7 && !bombActice)
                    {
                        for (int i = 2; i < 3; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                case 8:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 8");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    if (killed > 7 && !bombActice)
                    {
                        for (int i = 0; i < 1; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                case 9:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 9");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    // This case needs 9 or more kills and spawns at bombPos[2].
                    if (killed > 8 && !bombActice)
                    {
                        for (int i = 2; i < 3; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                #endregion

                #region Level Mexico
                case 10:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 10");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    if (killed > 8 && !bombActice)
                    {
                        for (int i = 1; i < 2; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                case 11:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 11");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    if (killed > 9 && !bombActice)
                    {
                        for (int i = 2; i < 3; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                case 12:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 12");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    if (killed > 9 && !bombActice)
                    {
                        // Index 3 is used only by cases 12, 14 and 15; a shorter bombPos throws
                        // IndexOutOfRangeException here.
                        for (int i = 3; i < 4; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                case 13:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 13");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    if (killed > 10 && !bombActice)
                    {
                        for (int i = 2; i < 3; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                case 14:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 14");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    if (killed > 9 && !bombActice)
                    {
                        for (int i = 3; i < 4; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;
                case 15:
                    if (bombsDefused == 1)
                    {
                        allDefused = true;
                    }
                    Debug.Log("level number: 15");
                    Debug.Log("killed enemies: " + killed);
                    Debug.Log("total enemies: " + GameController.TotalEnemies);

                    if (killed > 9 && !bombActice)
                    {
                        for (int i = 3; i < 4; i++)
                            Instantiate(bombDefuse, bombPos[i].position, Quaternion.identity);
                        bombActice = true;
                    }

                    break;

                    #endregion
            }
        }

        // Unity's object-to-bool test is false while timeBonusText is unassigned or destroyed. The
        // whole block, kill counting included, is skipped then.
        if (timeBonusText)
        {
            // Bonuses come from MissionComplete statics, and the score shows the stored TotalCoins
            // rather than a sum of the bonuses.
            timeBonusText.text = MissionComplete.timeBonus + "";
            missionBonusText.text = MissionComplete.missionCompleteBonus + "";
            totalScoreText.text = PlayerPrefs.GetInt("TotalCoins") + "";

            string TimerFormat = null;
            // timeCount is taken as seconds: 125 gives min 2 and sec 5, shown as "02:05"; minutes
            // take a leading "0" only below 10.
            int sec = (int)(GameController.timeCount % 60);
            int min = (int)(GameController.timeCount / 60);

            if (sec < 10)
            {
                TimerFormat = min.ToString("00") + ":0" + sec;
            }
            else
            {
                TimerFormat = min.ToString("00") + ":" + sec;
            }
            timeText.text = TimerFormat;

            // The timer text turns red once under 10 seconds; nothing in this class sets it back.
            if (GameController.timeCount < 10)
            {
                timeText.color = Color.red;
            }
            if (Application.loadedLevelName != "tutorial")
            {
                // Kills are worked out from live objects tagged Flash, so any other object with
                // that tag lowers the count. The tutorial skips this, and killed there keeps its
                // default of 0.
                killed = GameController.TotalEnemies - GameObject.FindGameObjectsWithTag("Flash").Length;
                // The total is written first, so 12 enemies with 5 killed shows "12/5".
                enemiesText.text = GameController.TotalEnemies + "/" + killed;
            }
        }
        // GameManager runs after the HUD refresh, so any panel it opens sees this frame's texts.
        GameManager();
    }

    /// <summary>
    /// Button handler keyed by string names. The groups are separate ifs checked in turn, and a
    /// panel group acts only if GameObject.Find sees that panel active when the button is pressed.
    /// </summary>
    public void BtnController(string btnName)
    {
        //Game Play Panel
        if (btnName == "Pause")
        {
            GamePlayPanel.SetActive(false);
            PausePanel.SetActive(true);
            pause = true;

            // The Heyzap interstitial is shown when ready; otherwise an AdMob one is requested and
            // shown right away.
            if (HZInterstitialAd.IsAvailable())
            {
                HZInterstitialAd.Show();
            }
            else
            {
                GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
                GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
            }
            // The game freezes only after the ad call, so both the ad and the pause panel appear
            // over a stopped game.
            Time.timeScale = 0;
        }

        //Pause Panel
        if (GameObject.Find("PausePanel"))
        {
            if (btnName == "Resume")
            {
                pause = false;
                GamePlayPanel.SetActive(true);
                PausePanel.SetActive(false);
                Time.timeScale = 1;
            }
            else if (btnName == "Restart")
            {
                // Restarting in tournament mode drops progress back to match 1 and loads
                // PaintballArea01, not the current scene.
                if (WeaponCaches.game_ModeSelected == "TournamentMode")
                {
                    PlayerPrefs.SetInt("Match", 1);
                    SceneManager.LoadScene("PaintballArea01");
                }
                else
                {
                    // Reloads the scene by its build index, keeping the same level and the stored
                    // SelectLevel.
                    Application.LoadLevel(Application.loadedLevel);
                }


                Time.timeScale = 1;

            }
            else if (btnName == "Menu")
            {
                // In tournament mode Menu opens the quit confirmation, and the actual exit waits
                // for "yes" in the QuitTournament group.
                if (WeaponCaches.game_ModeSelected == "TournamentMode")
                {
                    quitpanal.SetActive(true);
                }
                else
                {
                    Time.timeScale = 1;
                    SliderController.dogSelection = false;
                    SceneManager.LoadScene("Menu");
                    loadingPanel.SetActive(true);
                    // Leaving for the menu resets tournament progress to match 1.
                    PlayerPrefs.SetInt("Match", 1);
                }


            }
        }

        //Quit Panel
        if (GameObject.Find("QuitTournament"))
        {

            if (btnName == "yes")
            {
                Time.timeScale = 1;
                SliderController.dogSelection = false;
                SceneManager.LoadScene("Menu");
                loadingPanel.SetActive(true);
                PlayerPrefs.SetInt("Match", 1);
            }
            else if (btnName == "no")
            {
                // "no" undoes both the confirmation and the pause, and clears pause so GameManager
                // stops reopening PausePanel.
                pause = false;
                GamePlayPanel.SetActive(true);
                PausePanel.SetActive(false);
                quitpanal.SetActive(false);
                Time.timeScale = 1;
            }
        }
        //GameOver Panel
        if (GameObject.Find("GameOverPanel"))
        {
            if (btnName == "Restart")
            {
                Time.timeScale = 1;
                // Time.timeScale is restored before reloading, because the value persists into the
                // loaded scene.
                Application.LoadLevel(Application.loadedLevel);
            }
            else if (btnName == "Menu")
            {
                SliderController.dogSelection = false;
                SceneManager.LoadScene("Menu");
                loadingPanel.SetActive(true);
            }
            else if (btnName == "DogSelection")
            {
                // The static value carries into the Menu scene, where SliderController can read
                // it.
                SliderController.dogSelection = true;
                SceneManager.LoadScene("Menu");
                loadingPanel.SetActive(true);
            }
        }

        //Knockout Panel
        if (GameObject.Find("Knockout"))
        {
            if (btnName == "Restart")
            {

                if (WeaponCaches.game_ModeSelected == "TournamentMode")
                {
                    PlayerPrefs.SetInt("Match", 1);
                    SceneManager.LoadScene("PaintballArea01");
                }
                Time.timeScale = 1;
            }
            else if (btnName == "Menu")
            {
                SliderController.dogSelection = false;
                SceneManager.LoadScene("Menu");
                loadingPanel.SetActive(true);
                PlayerPrefs.SetInt("Match", 1);
            }
        }

        //MissionComplete Panel
        if (GameObject.Find("MissionCompletePanel"))
        {
            if (btnName == "Next")
            {
                Time.timeScale = 1;
                loadingPanel.SetActive(true);
                // Next reloads the current scene; the level chosen is whatever SelectLevel already
                // holds, since this branch doesn't change it.
                Application.LoadLevel(Application.loadedLevel);
            }
            else if (btnName == "Menu")
            {
                SliderController.dogSelection = false;
                SceneManager.LoadScene("Menu");
                loadingPanel.SetActive(true);

            }
            else if (btnName == "DogSelection")
            {
                SliderController.dogSelection = true;
                // Set before loading, so the value is in place when the Menu scene starts.
                PlayerSelection_Script.loadedLevelName = "Menu";
                loadingPanel.SetActive(true);
                SceneManager.LoadScene("Menu");

            }
            else if (GameObject.Find("NextMatch"))
            {
                if (btnName == "NextMatch")
                {
                    // Only the progress key and the loading panel are set here; this method loads
                    // no scene for the next match.
                    PlayerPrefs.SetInt("Match", 2);
                    Tournamentloading.SetActive(true);
                }
            }
        }
        //MatchComplete Panel
        if (GameObject.Find("MatchComplete"))
        {
            // NextMatch1, NextMatch2 and NextMatch3 move Match to 2, 3 and 4. NextMatch3 also sets
            // FinalMatch 1, which GameManager reads to show the final panel.
            if (btnName == "NextMatch1")
            {

                PlayerPrefs.SetInt("Match", 2);
                Tournamentloading.SetActive(true);
            }
            if (btnName == "NextMatch2")
            {
                PlayerPrefs.SetInt("Match", 3);
                Tournamentloading.SetActive(true);
            }
            if (btnName == "NextMatch3")
            {
                PlayerPrefs.SetInt("Match", 4);
                PlayerPrefs.SetInt("FinalMatch", 1);
                Tournamentloading.SetActive(true);
            }

            // This else-if chain is separate from the NextMatch ifs above, so a NextMatch button
            // never falls into it.
            if (btnName == "Menu")
            {
                SliderController.dogSelection = false;
                SceneManager.LoadScene("Menu");
                loadingPanel.SetActive(true);
                PlayerPrefs.SetInt("Match", 1);
                PlayerPrefs.SetInt("FinalMatch", 0);

            }
            else if (btnName == "Restart")
            {
                PlayerPrefs.SetInt("Match", 1);
                SceneManager.LoadScene("PaintballArea01");
            }
        }
        //FinalMatchComplete Panel
        if (GameObject.Find("FinalMatchComplete"))
        {
            if (btnName == "Restart")
            {
                // Both tournament keys are cleared so the new run starts at match 1 without the
                // final flag.
                PlayerPrefs.SetInt("Match", 1);
                PlayerPrefs.SetInt("FinalMatch", 0);
                SceneManager.LoadScene("PaintballArea01");

            }
            else if (btnName == "Menu")
            {
                SliderController.dogSelection = false;
                SceneManager.LoadScene("Menu");
                loadingPanel.SetActive(true);
                PlayerPrefs.SetInt("Match", 1);
                PlayerPrefs.SetInt("FinalMatch", 0);

            }

        }

        // This branch checks no panel, so it runs from any panel that sends "WatchVideo".
        if (btnName == "WatchVideo")
        {
            // Time is resumed before the ad, so a video started from a paused state plays while
            // the game runs.
            Time.timeScale = 1;
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            if (Advertisement.IsReady())
            {
                Debug.Log("My Unity Ad is shown!");
                // The result arrives later through HandleShowResult, which options.resultCallback
                // points to.
                Advertisement.Show(zoneId, options);
            }
            else
            {
                // gos_Cong is hidden right away, and the watch-video dialog follows when
                // VideoNotShow runs.
                CloseDialogue();
                // VideoNotShow closes the watch-video dialog after 2 seconds.
                Invoke("VideoNotShow", 2);
            }
        }
    }
    /// <summary>
    /// gos_WatchVideo and gos_Cong must be set before any watch-video handler runs, since
    /// Congratulaion, CloseDialogue and VideoNotShow all use them directly.
    /// </summary>
    [HideInInspector]
    public GameObject gos_WatchVideo, gos_Cong;
    /// <summary>
    /// Placement id passed to Advertisement.Show for the rewarded video.
    /// </summary>
    string zoneId = "rewardedVideo";
    /// <summary>
    /// Only Finished grants ammo, through SelectGun on the object named SeletedGuns. Failed gives
    /// no ammo and closes the watch-video dialog after 2 seconds, as when no ad is ready, and
    /// Skipped leaves the dialogs as they are.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Time.timeScale = 1;
                // Needs an active object named SeletedGuns with a SelectGun component;
                // GameObject.Find returns null otherwise and the call throws.
                GameObject.Find("SeletedGuns").GetComponent<SelectGun>().WeaponAmmoAddedOnWatchVideo();
                CloseDialogue();
                Congratulaion();
                // Cleared after a finished video; Start also resets it to false.
                isWatchVideoShown = false;
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("Video was skipped.");
                break;
            case ShowResult.Failed:
                Debug.LogWarning("Video failed to show.");
                CloseDialogue();
                Invoke("VideoNotShow", 2);
                break;
        }
    }
    /// <summary>
    /// Swaps the watch-video dialog for the congratulation dialog.
    /// </summary>
    public void Congratulaion()
    {
        gos_WatchVideo.SetActive(false);
        gos_Cong.SetActive(true);
    }
    public void CloseDialogue()
    {
        gos_Cong.SetActive(false);
    }
    void VideoNotShow()
    {
        gos_WatchVideo.SetActive(false);
    }
    /// <summary>
    /// Public flag cleared in Start and after a finished video. Nothing in this class sets it to
    /// true.
    /// </summary>
    public bool isWatchVideoShown;
}
