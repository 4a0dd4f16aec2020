using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Settings live in statics, so every scene reads the same values. Start loads them from
/// PlayerPrefs before the title scene opens.
/// </summary>
public class PreLoadManager : MonoBehaviour
{
    private static bool isLoadingGame = false;
    private static int musicState = 1; //1 = ON, 0 = OFF
    private static int soundState = 1; //1 = ON, 0 = OFF
    private static int languageState = 1; //1 = Japanese, 0 = English

    // Use this for initialization
    void Awake ()
    {
        DontDestroyOnLoad(gameObject);
    }

    // Use this for initialization
    void Start()
    {
        // A missing key reads as 1, so the default is music on, sound on and Japanese.
        int tempMusicState = PlayerPrefs.GetInt("CLASSROOMMUSICSTATE", 1);

        if (tempMusicState == 0 || tempMusicState == 1)
        {
            musicState = tempMusicState;
        }
        else
        {
            // An out-of-range stored value is deleted, and the static default of 1 stays in
            // effect.
            PlayerPrefs.DeleteKey("CLASSROOMMUSICSTATE");
        }

        int tempSoundState = PlayerPrefs.GetInt("CLASSROOMSOUNDSTATE", 1);

        if (tempSoundState == 0 || tempSoundState == 1)
        {
            soundState = tempSoundState;
        }
        else
        {
            PlayerPrefs.DeleteKey("CLASSROOMSOUNDSTATE");
        }

        int tempLanguageState = PlayerPrefs.GetInt("CLASSROOMLANGUAGESTATE", 1);

        if (tempLanguageState == 0 || tempLanguageState == 1)
        {
            languageState = tempLanguageState;
        }
        else
        {
            PlayerPrefs.DeleteKey("CLASSROOMLANGUAGESTATE");
        }

        // All three settings are read before this call, so TitleManager.Start sees the loaded
        // values.
        SceneManager.LoadScene("TitleScene");
    }

    // Update is called once per frame
    void Update ()
    {
	
	}

    public static bool IsLoadingGame
    {
        set
        {
            isLoadingGame = value;
        }
        get
        {
            return isLoadingGame;
        }
    }

    public static int getMusicState()
    {
        return musicState;
    }

    public static int getSoundState()
    {
        return soundState;
    }

    public static int getLanguageState()
    {
        return languageState;
    }

    /// <summary>
    /// Only 0 and 1 are accepted. Any other value leaves the state unchanged, and the other two
    /// setters follow the same rule.
    /// </summary>
    public static void setMusicState(int value)
    {
        if(value == 0)
        {
            musicState = 0;
        }
        else if (value == 1)
        {
            musicState = 1;
        }
    }

    public static void setSoundState(int value)
    {
        if (value == 0)
        {
            soundState = 0;
        }
        else if (value == 1)
        {
            soundState = 1;
        }
    }

    public static void setLanguageState(int value)
    {
        if (value == 0)
        {
            languageState = 0;
        }
        else if (value == 1)
        {
            languageState = 1;
        }
    }
}
