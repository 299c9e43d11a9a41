/*
 * Seeds persistent PlayerPrefs integer keys with 0 when they are missing, so later reads find a
 * stored value, and forces V1L and H0L to 1 on every start. The class also handles menu buttons
 * that show panels, open store pages, quit the app and play clips through one AudioSource. Other
 * code can set a static flag to request the purchase clip, and Update consumes that flag and plays
 * the clip.
 */
using UnityEngine;

public class MainUtill : MonoBehaviour {

    /// <summary>
    /// Static, so any script can request the purchase sound without a reference to this component.
    /// Several requests made before the next Update collapse into one playback.
    /// </summary>
    public static bool PlayBuySound;

    public AudioSource AS;
    /// <summary>
    /// Index 0 is the click clip and index 1 the purchase clip. With the default empty array, both
    /// sound methods throw IndexOutOfRangeException.
    /// </summary>
    public AudioClip[] ACC = new AudioClip[0];
    public GameObject BlackScreen;
    public GameObject Setting;
    public GameObject Exit;


    void Start()
    {
        // Each block like this writes 0 only when the key is absent, so a value saved in an
        // earlier session survives restarts. The empty if branch is the keep-existing case.
        if (PlayerPrefs.HasKey("Control"))
        { }
        else
        {
            PlayerPrefs.SetInt("Control", 0);
        }
        if (PlayerPrefs.HasKey("Sound"))
        { }
        else
        {
            PlayerPrefs.SetInt("Sound", 0);
        }

        if (PlayerPrefs.HasKey("VS"))
        { }
        else
        {
            PlayerPrefs.SetInt("VS", 0);
        }
        if (PlayerPrefs.HasKey("MS"))
        { }
        else
        {
            PlayerPrefs.SetInt("MS", 0);
        }
        if (PlayerPrefs.HasKey("ML"))
        { }
        else
        {
            PlayerPrefs.SetInt("ML", 0);
        }

        // Unlike its neighbours, V1L is written unconditionally, so any stored value is
        // overwritten with 1 on every Start.
        PlayerPrefs.SetInt("V1L", 1);
        if (PlayerPrefs.HasKey("V2L"))
        { }
        else
        {
            PlayerPrefs.SetInt("V2L", 0);
        }
        if (PlayerPrefs.HasKey("V3L"))
        { }
        else
        {
            PlayerPrefs.SetInt("V3L", 0);
        }
        if (PlayerPrefs.HasKey("V4L"))
        { }
        else
        {
            PlayerPrefs.SetInt("V4L", 0);
        }
        if (PlayerPrefs.HasKey("V5L"))
        { }
        else
        {
            PlayerPrefs.SetInt("V5L", 0);
        }
        if (PlayerPrefs.HasKey("V6L"))
        { }
        else
        {
            PlayerPrefs.SetInt("V6L", 0);
        }
        if (PlayerPrefs.HasKey("V7L"))
        { }
        else
        {
            PlayerPrefs.SetInt("V7L", 0);
        }
        if (PlayerPrefs.HasKey("V8L"))
        { }
        else
        {
            PlayerPrefs.SetInt("V8L", 0);
        }
        if (PlayerPrefs.HasKey("V9L"))
        { }
        else
        {
            PlayerPrefs.SetInt("V9L", 0);
        }
        if (PlayerPrefs.HasKey("V10L"))
        { }
        else
        {
            PlayerPrefs.SetInt("V10L", 0);
        }
        if (PlayerPrefs.HasKey("V11L"))
        { }
        else
        {
            PlayerPrefs.SetInt("V11L", 0);
        }

        // H0L follows the same pattern as V1L and is reset to 1 each time this component starts.
        PlayerPrefs.SetInt("H0L", 1);
        if (PlayerPrefs.HasKey("H1L"))
        { }
        else
        {
            PlayerPrefs.SetInt("H1L", 0);
        }
        if (PlayerPrefs.HasKey("H2L"))
        { }
        else
        {
            PlayerPrefs.SetInt("H2L", 0);
        }
        if (PlayerPrefs.HasKey("H3L"))
        { }
        else
        {
            PlayerPrefs.SetInt("H3L", 0);
        }
        if (PlayerPrefs.HasKey("H4L"))
        { }
        else
        {
            PlayerPrefs.SetInt("H4L", 0);
        }
        if (PlayerPrefs.HasKey("H5L"))
        { }
        else
        {
            PlayerPrefs.SetInt("H5L", 0);
        }
        if (PlayerPrefs.HasKey("H6L"))
        { }
        else
        {
            PlayerPrefs.SetInt("H6L", 0);
        }
        if (PlayerPrefs.HasKey("H7L"))
        { }
        else
        {
            PlayerPrefs.SetInt("H7L", 0);
        }
        if (PlayerPrefs.HasKey("H8L"))
        { }
        else
        {
            PlayerPrefs.SetInt("H8L", 0);
        }
        if (PlayerPrefs.HasKey("H9L"))
        { }
        else
        {
            PlayerPrefs.SetInt("H9L", 0);
        }
        if (PlayerPrefs.HasKey("H10L"))
        { }
        else
        {
            PlayerPrefs.SetInt("H10L", 0);
        }

        if (PlayerPrefs.HasKey("SH"))
        { }
        else
        {
            PlayerPrefs.SetInt("SH", 0);
        }

        if (PlayerPrefs.HasKey("Mission"))
        { }
        else
        {
            PlayerPrefs.SetInt("Mission", 0);
        }

        // A fresh install starts with a PlayerCoins balance of 0.
        if (PlayerPrefs.HasKey("PlayerCoins"))
        { }
        else
        {
            PlayerPrefs.SetInt("PlayerCoins", 0);
        }
    }

    void Update()
    {

        if (PlayBuySound)
        {
            // The flag is cleared before playing, so one request produces one playback instead of
            // replaying every frame.
            PlayBuySound = false;
            OnBuySound();
        }
    }


    /// <summary>
    /// The target arrives as a parameter, so a single method can serve any number of UI events. A
    /// null target throws.
    /// </summary>
    public void DisableGameObject(GameObject Target)
    {
       
        Target.SetActive(false);
    }

    public void EnableGameObject(GameObject Target)
    {
      
        Target.SetActive(true);
    }

    public void OnClickExit() {
        Exit.SetActive(true);
    }

    public void OnClickSetting()
    {
        Setting.SetActive(true);
    }

    public void OnClickMoreGames() {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }

    public void OnClickRatesUs() {
        Application.OpenURL("market://details?id=com.example.horsejumpingshow3d");
    }

    public void OnClickYes() {
        // Application.Quit has no effect when running inside the Unity editor.
        Application.Quit();
    }

    public void OnBtnClickSound()
    {
        // Assigning a clip and calling Play restarts the source. A click therefore cuts off
        // whatever AS was playing, including a purchase sound.
        AS.clip = ACC[0];
        AS.Play();
    }

    public void OnBuySound()
    {
        AS.clip = ACC[1];
        AS.Play();
    }
}
