/*
 * Runs one level session: a coroutine drains the health bar every second, and Update compares
 * DemoRpgCharaCS.kills with a target read from the saved level. Meeting the target or emptying the
 * bar freezes time and opens a menu. Completion raises the saved Level and UnlockLevel once. The
 * button handlers pause, resume, reload scenes and open a link.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class timenote : MonoBehaviour
{

    /// <summary>
    /// Minutes and seconds are only normalized in Update. Seconds at or below 0 roll to 59 with a
    /// minute taken off, so 2:00 becomes 1:59, and a negative minute clamps both values to 0.
    /// </summary>
    public int gameTimeMin = 2;
    public int gameTimeSec = 10;
    public float healthValue;
    public float value;
    public Image health;
    public Text KillCounter;
    public bool gamePlayStatus;
    public bool navStatus;
    public UnityEngine.GameObject loadedScreen;
    public UnityEngine.GameObject pauseMenu;
    public UnityEngine.GameObject GameOverMenu;
    public UnityEngine.GameObject LevelCompleteMenu;
    public static int score = 0;
    public int TotalCount;
    public UnityEngine.GameObject Radaar;
    public static int counter;
    public UnityEngine.GameObject ObjectiveDialog;
    public UnityEngine.UI.Text ObjectiveText;
    public UnityEngine.GameObject WarningText;
    private bool hasShownInter;
    private bool levelRaised;
    public GoogleMobileAdsDemoScript googleMobileAdsDemoScript;
    public AudioClip btnClick;
    public float waitTime = 30.0f;

    // Use this for initialization
    void Start()
    {
        
        StartCoroutine(GameTime());
        // The kill target equals the level number, so level 3 needs 3 kills; a first run is level 1.
        TotalCount = PlayerPrefs.GetInt("Level", 1);
        counter = 0;
        ObjectiveText.text = "" + TotalCount;
        Invoke("DeativateDialog", 5f);
        // The bar starts half full and GameTime takes 0.02 from it per second, so with no refills
        // it empties after about 25 seconds and the warning appears after about 15.
        health.fillAmount = 0.5f;
    }
    void Update()
    {
        KillCounter.text = "" + (TotalCount - DemoRpgCharaCS.kills);

        if ((Input.GetKey("escape")))
        {
            Application.Quit();
        }
        if ((Input.GetKey("w")))
        {
            levelComplete();
            Application.LoadLevel("levelMenu");

        }
        if ((Input.GetKey("t")))
        {
            
            Time.timeScale = 0;

        }
        // This runs every frame once the target is met. levelRaised makes the level increment
        // happen only once, and hasShownInter the ad.
        if (DemoRpgCharaCS.kills == TotalCount)
        {
            if (!levelRaised)
            {
                if (!hasShownInter)
                {
                    googleMobileAdsDemoScript.ShowInterstitial();
                    hasShownInter = true;
                }
                // For example, Level 3 becomes 4 and UnlockLevel is set to 4 as well, so the next
                // load of this scene needs 4 kills.
                PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
                print(PlayerPrefs.GetInt("Level"));
                PlayerPrefs.SetInt("UnlockLevel", PlayerPrefs.GetInt("Level"));

                levelRaised = true;
                
            }
            
            // This sits outside the levelRaised guard, so the menu and the frozen time are
            // reapplied every frame while the kill count equals the target.
            LevelCompleteMenu.SetActive(true);
            Time.timeScale = 0;
            

        }


        if (gameTimeSec <= 0)
        {
            gameTimeMin = gameTimeMin - 1;
            gameTimeSec = 59;

        }
        if (gameTimeMin < 0)
        {

            gameTimeMin = 0;
            gameTimeSec = 0;
        }

        if (health.fillAmount == 0)
        {
            WarningText.SetActive(false);
            Time.timeScale = 0;
            if (!hasShownInter)
            {
                googleMobileAdsDemoScript.ShowInterstitial();
                hasShownInter = true;
            }
            
            GameOverMenu.SetActive(true);

        }

    }

    public void levelComplete()
    {
        PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level"));

    }
    /// <summary>
    /// WaitForSeconds uses scaled time, so the drain halts while timeScale is 0. Each run starts a
    /// fresh coroutine for the next tick until gamePlayStatus is true.
    /// </summary>
    IEnumerator GameTime()
    {

        yield return new WaitForSeconds(1);
        health.fillAmount = health.fillAmount - 0.02f;
        if (health.fillAmount < 0.2)
        {
            WarningText.SetActive(true);
        }
        if (gamePlayStatus == false)
        {
            StartCoroutine(GameTime());

        }


    }

    public void ONPuase()
    {
        // Ignored once the game-over menu is open. The interstitial shares hasShownInter with
        // completion and game over, so it shows at most once per scene load among those three.
        if (!GameOverMenu.activeSelf)
        {
            audio.PlayOneShot(btnClick);
            Time.timeScale = 0;
            if (!hasShownInter)
            {
                googleMobileAdsDemoScript.ShowInterstitial();
                hasShownInter = true;
                Debug.Log("heloooooo");
            }
            pauseMenu.SetActive(true);
            
        }
    }
    public void ONResume()
    {
        audio.PlayOneShot(btnClick);
        Time.timeScale = 1.0f;
        pauseMenu.SetActive(false);
        GameOverMenu.SetActive(false);
    }


    public void ONRestart()
    {
        audio.PlayOneShot(btnClick);
        loadedScreen.SetActive(true);
        // Time.timeScale persists across scene loads, so it is reset to 1 before loading.
        Time.timeScale = 1.0f;
        Application.LoadLevel("Level");

    }
    public void ONHome()
    {
        audio.PlayOneShot(btnClick);
        googleMobileAdsDemoScript.ShowInterstitial();
        Time.timeScale = 1.0f;
        Application.LoadLevel("mainMenu");

    }
    public void OnNext()
    {
        audio.PlayOneShot(btnClick);
        loadedScreen.SetActive(true);
        Time.timeScale = 1.0f;
        // Reloads the current scene; since completion already raised the saved Level, Start reads
        // the next target.
        Application.LoadLevel(Application.loadedLevel);
    }
    void DeativateDialog()
    {
        ObjectiveDialog.SetActive(false);
    }
    public string link;
    public void OnRateUs()
    {
        audio.PlayOneShot(btnClick);
        Application.OpenURL(link);
    }
}
