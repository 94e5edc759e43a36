/*
 * Routes a tap on a named button to its action. performButtonAction strips the "(Clone)" suffix
 * from the object's name and matches it against a fixed chain of names, then loads a scene, spawns
 * a popup prefab, opens an external link or calls one of the static helpers below. Several helpers
 * store a PlayerPrefs flag before opening their link. A few paths also change shared game state on
 * BrainOfGame and BoardGenerator. A name that matches no branch has no effect.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class ButtonActions : MonoBehaviour
{
    private string lastLoadedLevelName;
    /// <summary>
    /// The branch is chosen by the object's name alone, so renaming a button or its prefab
    /// disconnects it. Most checks are exact Equals, and the else-if order decides which branch
    /// wins.
    /// </summary>
    public static void performButtonAction(GameObject go)
    {
        string myName = go.name;
        // Instantiated prefabs get "(Clone)" appended, so "Volume(Clone)" becomes "Volume" and
        // reaches the same branch as a button placed in the scene.
        myName = myName.Replace("(Clone)", string.Empty);
        if (myName.Equals("DotJourney"))
        {
            Scene.loadLevel("WorldSelect");
        }
        else if (myName.Equals("DotInfinitySelection"))
        {
            // The random level is saved through the first SaveLevelInformation found before the
            // scene changes, so one must exist in the current scene.
            FindObjectOfType<SaveLevelInformation>().saveRandomLevel();
            Scene.loadLevel("DotInfinitySelection");
        }
        else if (myName.Equals("DotInfinity"))
        {
            FindObjectOfType<SaveLevelInformation>().saveRandomLevel();
            Scene.loadLevel("DotInfinity");
        }
		else if (myName.Equals("DotStudio"))
        {
			Scene.loadLevel("DotStudio");
        }
        else if(myName.Equals("MoreGamesInteractive"))
        {
            Scene.loadLevel("Match22Demo");
        }
        else if (myName.Equals("PurchasePro"))
        {
           
            // Once a donation is recorded, the purchase button leads to the thank-you scene
            // instead of the purchase scene.
            if(!Pref.isDonationGiven())
                Scene.loadLevel("PurchasePro");
            else
                Scene.loadLevel("PurchaseThankyou");
        }
        else if (myName.Equals("Pause"))
        {
            // A new PausePopup is spawned only while no object tagged GooglePopup is found.
            GameObject pausePopup = GameObject.FindGameObjectWithTag("GooglePopup");
            if (pausePopup == null)
            {
                Instantiate(Provider.getPrefab("PausePopup"), new Vector3(0, 0, 0), Quaternion.identity);
            }
        }
        else if (myName.Contains("OpenMainMenu"))
        {
            // This branch uses Contains rather than Equals, so any name holding "OpenMainMenu"
            // lands here. A name that also holds "G2MM" first reports the level as exited.
            if (myName.Contains("G2MM"))
            {
                // Elapsed play time is truncated by the int cast: a level started at 12.5 s and
                // left at 47.9 s reports 35.
                float timeDuration = Time.time - BrainOfGame.levelStartTime;
                AnalyticsTracker.levelEnd(BrainOfGame.levelNumber, (int)timeDuration, "Exit");
            }
            Scene.loadLevel("MainMenu");
        }
        else if (myName.Equals("LevelSelect"))
        {
            Scene.loadLevel("World");
        }
        else if (myName.Equals("Restart"))
        {
            // The same elapsed-time report is sent, tagged "Restart", before GamePlay is loaded
            // again.
            float timeDuration = Time.time - BrainOfGame.levelStartTime;
            AnalyticsTracker.levelEnd(BrainOfGame.levelNumber, (int)timeDuration, "Restart");
            Scene.loadLevel("GamePlay");
        }
        else if (myName.Equals("Up"))
        {
            GameObject.FindGameObjectWithTag("InputManager") .GetComponent<InputManager>().onBackPressed();
        }
        else if (myName.Equals("Solver"))
        {
            GameObject.Find("Board").GetComponent<BrainOfGame>().DisplayPath(100);
        }
        else if (myName.Equals("NextLevel"))
        {
            GameObject.Find("Board").GetComponent<BrainOfGame>().LoadNextLevel();
        }
        else if (myName.Equals("Volume"))
        {
            Instantiate(Provider.getPrefab("AudioPopup"), Vector3.zero, Quaternion.identity);
            // After the audio popup is spawned, this button's sprite follows VolumeStatus. Any
            // stored value below 1.0 shows VolumeOff, and the default of 1.0 when unset shows
            // VolumeOn.
            go.GetComponent<SpriteRenderer>().sprite = PlayerPrefs.GetFloat("VolumeStatus", 1.0f) < 1.0f ? Resources.Load <Sprite>("VolumeOff") : Resources.Load<Sprite>("VolumeOn");   
        }
        else if (myName.Equals("VolumeUi"))
        {
            GameObject.Find("LevelStateSaver").GetComponent<SaveLevelInformation>().toggleUiAudio();
            // The label is built after the toggle, so it shows the new UiVolumeStatus value;
            // anything below 0.5 reads as Off.
            go.transform.Find("Text").GetComponent<TextMesh>().text = "UI - " + (PlayerPrefs.GetFloat("UiVolumeStatus", 1.0f) < 0.5f ? "Off" : "On");
            // The main Volume icon is refreshed only when an object named Volume is in the scene.
            if (GameObject.Find("Volume") != null)
                GameObject.Find("Volume").GetComponent<SpriteRenderer>().sprite = PlayerPrefs.GetFloat("VolumeStatus", 1.0f) < 1.0f ? Resources.Load<Sprite>("VolumeOff") : Resources.Load<Sprite>("VolumeOn");
        }
        else if (myName.Equals("VolumeMusic"))
        {
            GameObject.Find("LevelStateSaver").GetComponent<SaveLevelInformation>().toggleMusicAudio();
            // The music label is rebuilt from the MusciVolumeStatus value after toggleMusicAudio
            // runs, with the same 0.5 threshold.
            go.transform.Find("Text").GetComponent<TextMesh>().text = "Music - " + (PlayerPrefs.GetFloat("MusciVolumeStatus", 1.0f) < 0.5f ? "Off" : "On");
            if (GameObject.Find("Volume") != null)
                GameObject.Find("Volume").GetComponent<SpriteRenderer>().sprite = PlayerPrefs.GetFloat("VolumeStatus", 1.0f) < 1.0f ? Resources.Load<Sprite>("VolumeOff") : Resources.Load<Sprite>("VolumeOn");
        }
        else if (myName.Equals("NightMode"))
        {
            toggleFlux();
        }
        else if(myName.Equals("Tutorial"))
        {
            Scene.loadLevel("HowToPlay");
        }
        else if (myName.Equals("MoreGames"))
        {
            Application.OpenURL("http://smarturl.it/examplegamestudio");
        }
        else if (myName.Equals("Credits"))
        {
            Scene.loadLevel("Credits");
        }
        else
        {
            // The three social channel names are handed to openSocialChannel. The list is rebuilt
            // each time this branch is reached.
            List<string> socialChannel = new List<string>();
            socialChannel.Add("Facebook");
            socialChannel.Add("Twitter");
            socialChannel.Add("Youtube");
            if (socialChannel.Contains(myName))
            {
                openSocialChannel(myName);
            }
            else if (myName.Equals("LinkedIn"))
            {
                Application.OpenURL("https://in.linkedin.com/in/example-developer");
            }
            else if (myName.Equals("KillParent"))
            {
                // Destroys the button's parent together with the button, so the button must sit
                // under a parent such as a popup root.
                Destroy(go.transform.parent.gameObject);	
            }
            else if (myName.Equals("Share"))
            {
                openShare();
            }
            else if (myName.Equals("OpenRatePopup"))
            {
                Instantiate(Provider.getPrefab("RatePopup"), new Vector3(0,0,-5), Quaternion.identity);
            }
            else if (myName.Equals("Rate"))
            {
                openRate();
            }
            else if (myName.Equals("Feedback"))
            {
                openFeedback();
            }
            else if (myName.Equals("Exit"))
            {
                Application.Quit();
            }
            else if (myName.Equals("LoadTuturial"))
            {
                // tutorialLevel is advanced before the tutorial scene loads, so each tap moves one
                // step further, for example from 1 to 2.
                BoardGenerator.tutorialLevel++;
                Scene.loadLevel("InteractiveTutorial");
            }else if(myName.Equals("Skip"))
            {
                Scene.loadLevel("MainMenu");
            }else if(myName.Equals("OpenWorldSelect"))
            {
                Scene.loadLevel("WorldSelect");
            }else if(myName.Equals("DotInfinityFeedback"))
            {
                Instantiate(Provider.getPrefab("DotInfinityFeedback"), new Vector3(0, 0, -5), Quaternion.identity);
            }else if(myName.Equals("ShowAd"))
            {
                // Requests the between-levels interstitial from the AdvertisementManager on the
                // Saver-tagged object. It then resets the session's completed-level count and
                // moves the next ad threshold two levels further, for example from 4 to 6, before
                // removing the popup that holds this button.
                GameObject.FindGameObjectWithTag("Saver").GetComponent<AdvertisementManager>().loadInterstitial(AdUnit.ADMOB_BETWEEN_LEVELS_INTERSTITIAL, false);
                BrainOfGame.levelCompletedThisSession = 0;
                BrainOfGame.adAfterNLevel += 2;
               Destroy(go.transform.parent.gameObject);
            }
            else if (myName.Equals("Collaborate"))
            {
                Instantiate(Provider.getPrefab("Collaborate"), new Vector3(0, 0, -5), Quaternion.identity);

            }
            else if (myName.Equals("PrivacyPolicy"))
            {
                Application.OpenURL("http://examplegamestudio.example/privacy/privacy-policy-find-a-way.html");

            }
        }
    }

    

    /// <summary>
    /// Builds an Android ACTION_SEND intent of type text/plain with subject and text extras, wraps
    /// it in a chooser titled "Share Via" and starts it from Unity's current activity. IsGameShared
    /// is stored first, so it is set even if the Java calls fail. AndroidJavaClass works only in an
    /// Android player.
    /// </summary>
    public static void openShare()
    {
        PlayerPrefs.SetInt("IsGameShared", 1);
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "Checkout Find A Way. I'm hooked.");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "http://smarturl.it/findawaygame");

        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);
    }

    /// <summary>
    /// Stores a per-channel PlayerPrefs flag, then opens that channel's page. A name outside the
    /// three handled here changes nothing.
    /// </summary>
    public static void openSocialChannel(string socialChannel)
    {
        if (socialChannel.Equals("Facebook"))
        {
            PlayerPrefs.SetInt("IsFbLiked", 1);
            Application.OpenURL("http://wwww.facebook.com/ExampleGameStudio");
        }
        else if (socialChannel.Equals("Twitter"))
        {
            PlayerPrefs.SetInt("IsTwitterFollowed", 1);
            Application.OpenURL("https://twitter.com/ExampleGameStudio");
        }
        else if (socialChannel.Equals("Youtube"))
        {
            PlayerPrefs.SetInt("IsYouTubeSuscribed", 1);
            Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
        }
    }

    public static void openFeedback()
    {
        // The flag is stored before the mail client opens, so it records the tap, not a sent
        // message.
        PlayerPrefs.SetInt("IsFeedGiven", 1);
        Application.OpenURL("mailto:support@examplegamestudio.example?subject=Find a Way (Android) Feedback");
    }

    public static void openRate()
    {
        // RateStatus likewise records the tap, whether or not the store page is used.
        PlayerPrefs.SetInt("RateStatus", 1);
        Application.OpenURL("http://smarturl.it/findawaygame");
    }

    public static void openAppRate(string appPackageName)
    {
        PlayerPrefs.SetInt(appPackageName, 1);
        string url = "market://details?id=" + appPackageName;
        Application.OpenURL(url);
    }

    public static void toggleFlux()
    {
        // Reads FluxState, defaulting to 0 when unset, and flips it between 0 and 1: 0 becomes 1
        // and 1 becomes 0. Another stored value n becomes (n+1)%2, so 4 becomes 1.
        int FluxState = PlayerPrefs.GetInt("FluxState", 0);
        PlayerPrefs.SetInt("FluxState", (FluxState + 1) % 2);
        // The new state is saved before applyFlux runs on every Flux component found in the scene.
        Flux[] flux = FindObjectsOfType<Flux>();
        for (int i = 0; i < flux.Length; i++)
            flux[i].applyFlux();
    }

}
