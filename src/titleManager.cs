using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Handles title screen buttons. Each setting toggle is written to PlayerPrefs immediately, so the
/// choice persists even if the player quits here.
/// </summary>
public class TitleManager : MonoBehaviour
{
    public GameObject panelFadeOutA;
    public GameObject panelTitleBase;

    public GameObject textMusicState;
    public GameObject textSoundState;
    public GameObject textLanguageState;
    public GameObject textCredits;

    public GameObject textSmallTitle;
    public GameObject textSmallTitleBlack;
    public GameObject textTitle;
    public GameObject textTitleBlack;
    public GameObject textEraseSavedData;

    public SoundManager soundManager;

    // Use this for initialization
    void Start()
    {
        // Replaces any inspector-assigned value with the persistent tagged instance.
        soundManager = GameObject.FindWithTag("soundManager").GetComponent<SoundManager>();

        if (PreLoadManager.getMusicState() == 1)
        {
            textMusicState.GetComponent<Text>().text = "BGM ON";
        }
        else
        {
            textMusicState.GetComponent<Text>().text = "BGM OFF";
        }

        if(PreLoadManager.getSoundState() == 1)
        {
            textSoundState.GetComponent<Text>().text = "SE ON";
        }
        else
        {
            textSoundState.GetComponent<Text>().text = "SE OFF";
        }

        // For Japanese, the texts are left as they are in the scene; only English rewrites them
        // here.
        if(PreLoadManager.getLanguageState() == 1)
        {
            textLanguageState.GetComponent<Text>().text = "JAPANESE";
        }
        else
        {
            textLanguageState.GetComponent<Text>().text = "ENGLISH";
            PreLoadManager.setLanguageState(0);

            // These English texts must match those in the English branch of case 6.
            textCredits.GetComponent<Text>().text = "Sound Effect\nザ・マッチメイカァズ2nd\n（osabisi.sakura.ne.jp/m2/）\n無料効果音で遊ぼう！（taira-komori.jpn.org）\n\nPhoto Material\nフリー素材ぱくたそ（www.pakutaso.com）\n\nTexture\nフリーテクスチャ素材館（free-texture.net）\n\nBGM & Jingle\nDOVA-SYNDROME（dova-s.jp）\n\nFonts\nM+ FONTS（mplus-fonts.osdn.jp）";
            textSmallTitle.GetComponent<Text>().text = "Escape Game";
            textSmallTitleBlack.GetComponent<Text>().text = "Escape Game";
            textTitle.GetComponent<Text>().text = "Mysterious Classroom";
            textTitleBlack.GetComponent<Text>().text = "Mysterious Classroom";
            textEraseSavedData.GetComponent<Text>().text = "Would you like to erase saved data and start from the beginning?";
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

	/// <summary>
	/// Mapping: 1 new game, 2 continue, 3 and 7/9 move the base panel, 4 to 6 toggle settings, 8
	/// starts a new game without loading.
	/// </summary>
	public void PressButtonInTitleScene(int buttonNumber)
    {
        switch(buttonNumber)
        {
            // With a valid save, the panel moves to x -2000 instead of starting, and the game
            // starts only after button 8. Without a save, the fade begins at once.
            case 1:
                if(SaveDataCheck())
                {
                    panelTitleBase.transform.localPosition = new Vector3(-2000, 0, 0);
                }
                else
                {
                    PreLoadManager.IsLoadingGame = false;
                    panelFadeOutA.SetActive(true);
                }

                break;
            // Continue falls back to a new game when the save is missing or fails validation.
            case 2:
                if(SaveDataCheck())
                {
                    PreLoadManager.IsLoadingGame = true;
                }
                else
                {
                    PreLoadManager.IsLoadingGame = false;
                }

                panelFadeOutA.SetActive(true);
                break;
            case 3:
                // Panel positions are local x offsets: 0 shows the base view, -1000 and -2000 show
                // the other views.
                panelTitleBase.transform.localPosition = new Vector3(-1000, 0, 0);
                break;
            case 4:
                if(PreLoadManager.getMusicState() == 0)
                {
                    PreLoadManager.setMusicState(1);
                    textMusicState.GetComponent<Text>().text = "BGM ON";
                }
                else
                {
                    PreLoadManager.setMusicState(0);
                    textMusicState.GetComponent<Text>().text = "BGM OFF";
                }

                PlayerPrefs.SetInt("CLASSROOMMUSICSTATE", PreLoadManager.getMusicState());
                break;
            case 5:
                if (PreLoadManager.getSoundState() == 0)
                {
                    PreLoadManager.setSoundState(1);
                    textSoundState.GetComponent<Text>().text = "SE ON";
                }
                else
                {
                    // Effects already playing are stopped first, since turning the setting off
                    // only blocks new ones.
                    soundManager.StopSoundEffect();

                    PreLoadManager.setSoundState(0);
                    textSoundState.GetComponent<Text>().text = "SE OFF";
                }

                PlayerPrefs.SetInt("CLASSROOMSOUNDSTATE", PreLoadManager.getSoundState());
                break;
            case 6:
                if (PreLoadManager.getLanguageState() == 0)
                {
                    PreLoadManager.setLanguageState(1);
                    textLanguageState.GetComponent<Text>().text = "JAPANESE";

                    // Keep these Japanese texts consistent with what the scene shows by default,
                    // since Start does not set them.
                    textCredits.GetComponent<Text>().text = "効果音\nザ・マッチメイカァズ2nd\n（osabisi.sakura.ne.jp/m2/）\n無料効果音で遊ぼう！（taira-komori.jpn.org）\n\n写真素材\nフリー素材ぱくたそ（www.pakutaso.com）\n\nテクスチャ\nフリーテクスチャ素材館（free-texture.net）\n\nBGMとジングル\nDOVA-SYNDROME（dova-s.jp）\n\nフォント\nM+ FONTS（mplus-fonts.osdn.jp）";
                    textSmallTitle.GetComponent<Text>().text = "脱出ゲーム";
                    textSmallTitleBlack.GetComponent<Text>().text = "脱出ゲーム";
                    textTitle.GetComponent<Text>().text = "謎の教室\nMysterious Classroom";
                    textTitleBlack.GetComponent<Text>().text = "謎の教室\nMysterious Classroom";
                    textEraseSavedData.GetComponent<Text>().text = "セーブデータがありました。\n\nセーブデータを消去して\n最初から始めますか？";
                }
                else
                {
                    PreLoadManager.setLanguageState(0);
                    textLanguageState.GetComponent<Text>().text = "ENGLISH";

                    textCredits.GetComponent<Text>().text = "Sound Effect\nザ・マッチメイカァズ2nd\n（osabisi.sakura.ne.jp/m2/）\n無料効果音で遊ぼう！（taira-komori.jpn.org）\n\nPhoto Material\nフリー素材ぱくたそ（www.pakutaso.com）\n\nTexture\nフリーテクスチャ素材館（free-texture.net）\n\nBGM & Jingle\nDOVA-SYNDROME（dova-s.jp）\n\nFonts\nM+ FONTS（mplus-fonts.osdn.jp）";
                    textSmallTitle.GetComponent<Text>().text = "Escape Game";
                    textSmallTitleBlack.GetComponent<Text>().text = "Escape Game";
                    textTitle.GetComponent<Text>().text = "Mysterious Classroom";
                    textTitleBlack.GetComponent<Text>().text = "Mysterious Classroom";
                    textEraseSavedData.GetComponent<Text>().text = "Would you like to erase saved data and start from the beginning?";
                }

                PlayerPrefs.SetInt("CLASSROOMLANGUAGESTATE", PreLoadManager.getLanguageState());
                break;
            case 7:
                panelTitleBase.transform.localPosition = new Vector3(0, 0, 0);
                break;
            case 8:
                PreLoadManager.IsLoadingGame = false;
                panelFadeOutA.SetActive(true);
                break;
            case 9:
                panelTitleBase.transform.localPosition = new Vector3(0, 0, 0);
                break;
        }
    }

    /// <summary>
    /// The save is a comma-separated list read as 16 integers. Fields after the 16th are ignored.
    /// Returns false if the key is missing, there are fewer than 16 fields, any field is not an
    /// int, or any value is out of range.
    /// </summary>
    private bool SaveDataCheck()
    {
        // "no" is the missing-key marker, so a save stored as exactly "no" also counts as no save.
        string saveData = PlayerPrefs.GetString("CLASSROOMSAVEDATA", "no");

        if (saveData == "no")
        {
            return false;
        }
        else
        {
            try
            {
                string[] tokens = saveData.Split(',');
                // Example: 16 comma-separated zeros pass; 15 fields throw on tokens[15] and return
                // false.
                int remoteControllerState = int.Parse(tokens[0]);
                int greenBoxState = int.Parse(tokens[1]);
                int chalkboardEraserState = int.Parse(tokens[2]);
                int hexWrenchState = int.Parse(tokens[3]);
                int canOpenerState = int.Parse(tokens[4]);
                int canAndSmallKeyState = int.Parse(tokens[5]);
                int exitKeyState = int.Parse(tokens[6]);
                int lockerState = int.Parse(tokens[7]);
                int cabinetDrawer1State = int.Parse(tokens[8]);
                int smallChalkboardState = int.Parse(tokens[9]);
                int redBoxState = int.Parse(tokens[10]);
                int blueBoxState = int.Parse(tokens[11]);
                int wallBoxState = int.Parse(tokens[12]);
                int lockerStairwayState = int.Parse(tokens[13]);
                int safeState = int.Parse(tokens[14]);
                int exitState = int.Parse(tokens[15]);

                // Ranges differ per field: greenBoxState allows 0 to 3, canAndSmallKeyState allows 0
                // to 4, and every other field allows 0 to 2.
                if (remoteControllerState < 0 || remoteControllerState > 2) return false;
                if (greenBoxState < 0 || greenBoxState > 3) return false;
                if (chalkboardEraserState < 0 || chalkboardEraserState > 2) return false;
                if (hexWrenchState < 0 || hexWrenchState > 2) return false;
                if (canOpenerState < 0 || canOpenerState > 2) return false;
                if (canAndSmallKeyState < 0 || canAndSmallKeyState > 4) return false;
                if (exitKeyState < 0 || exitKeyState > 2) return false;
                if (lockerState < 0 || lockerState > 2) return false;
                if (cabinetDrawer1State < 0 || cabinetDrawer1State > 2) return false;
                if (smallChalkboardState < 0 || smallChalkboardState > 2) return false;
                if (redBoxState < 0 || redBoxState > 2) return false;
                if (blueBoxState < 0 || blueBoxState > 2) return false;
                if (wallBoxState < 0 || wallBoxState > 2) return false;
                if (lockerStairwayState < 0 || lockerStairwayState > 2) return false;
                if (safeState < 0 || safeState > 2) return false;
                if (exitState < 0 || exitState > 2) return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
