using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Text;

public class GameManager : MonoBehaviour
{

    //ゲームを管理するスクリプト

    private string selectedItem = "no";
    /// <summary>
    /// "no" is the sentinel for no item selected and no enlarged item shown. Every reset writes
    /// "no" back, and the checks elsewhere compare item names against it.
    /// </summary>
    private string aboutItemDisplayed = "no";
    //選択されたアイテム
    //左下のアイテムを何かタップしており、
    //選択状態のアイテム
    //画面に映っているアイテムの拡大イメージ
    private int safeNumber1 = 1;
    private int safeNumber2 = 1;
    private int safeNumber3 = 1;
    //金庫の数字１

    public GameObject buttonLeft;
    //画面移動ボタン左
    public GameObject buttonDown;
    //画面移動ボタン下
    public GameObject buttonRight;
    //画面移動ボタン右
    public GameObject buttonGoDownstairs;
    //画面移動ボタン下り階段
    public GameObject panelWalls;
    //画面の壁の画像全てを含む親パネル
    public GameObject imageWall2Desk2;
    //壁２机２（リモコン入手前）
    public GameObject imageCabinetDrawer1Open;
    //キャビネット引出１開（リモコン入手時）
    public GameObject imageItemFrame;
    //選択中のアイテムが表示された時に表示される枠の画像
    public GameObject panelTelevisionAnimation;
    //リモコンフラグが立った後テレビ画面をタップするとアニメーションが表示される
    public GameObject panelLockerAnimation;
    //ロッカー１の鍵を開けた時に表示されるアニメーション
    public GameObject imageTelevisonScreen;
    //テレビ画面のDivergingClickPointスクリプトが付与されている画像オブジェクト
    public GameObject panelAboutItemBase;
    //アイテムの効果の切り替えを行うアニメーションの親オブジェクト
    public GameObject imageCabinetLights;
    //キャビネットの押すべきボタンの場所を確かめられるランプ
    public GameObject imageBlueBoxLights;
    //青箱の押すべきボタンの場所を確かめられるランプ
    public GameObject imageLockerShelf;
    //ロッカー横の雑巾挟んである棚
    public GameObject imageLockerOpen;
    //開けたロッカー
    public GameObject imageLocker;
    //ロッカー閉じてる奴
    public GameObject imageWall1SmallChalkboard;
    //黒板消し入手時に消すパネル壁１小黒板消し画像の親オブジェクト
    public GameObject textLockerButton1;
    //ロッカーキーボタンテキスト１
    public GameObject textLockerButton2;
    //ロッカーキーボタンテキスト２
    public GameObject textLockerButton3;
    //ロッカーキーボタンテキスト３
    public GameObject textLockerButton4;
    //ロッカーキーボタンテキスト４
    public GameObject textRedBoxButton1;
    //赤箱ボタンテキスト１
    public GameObject textRedBoxButton2;
    //赤箱ボタンテキスト２
    public GameObject textRedBoxButton3;
    //赤箱ボタンテキスト３
    public GameObject textRedBoxButton4;
    //赤箱ボタンテキスト４
    public GameObject textWallBoxButton1;
    //壁箱数字ボタン１
    public GameObject textWallBoxButton2;
    //壁箱数字ボタン２
    public GameObject textWallBoxButton3;
    //壁箱数字ボタン３
    public GameObject textWallBoxButton4;
    //壁箱数字ボタン４
    public GameObject textSafeButton1;
    //金庫数字ボタン１
    public GameObject textSafeButton2;
    //金庫数字ボタン２
    public GameObject textSafeButton3;
    //金庫数字ボタン３
    public GameObject imageSmallChalkboard;
    //黒板消しが手に入る小黒板の画像
    public GameObject imageRedBoxOpen;
    //六角レンチが手に入る、開いた赤箱
    public GameObject imageGreenBoxOpen;
    //缶切りが手に入る、開いた緑箱
    public GameObject imageBlueBoxOpen;
    //小さい鍵と開けた缶が手に入る、開いた青箱
    public GameObject imageWall3;
    //壁３
    public GameObject imageSafeOpen;
    //出口の鍵が入っている開けた金庫
    public GameObject panelExitOpen;
    //出口が開いた時に表示される、外の風景を写した全画面表示される画像
    public GameObject panelFadeOutB;
    //最後プレイヤーの視界が狭まる演出をする、タップを無効化する全画面表示される黒のパネル
    public GameObject panelMenuBase;
    //メニューの画面切り替えを行うアニメーションの親オブジェクト
    public GameObject textMusicState;
    //音楽のON/OFF状態のテキスト
    public GameObject textSoundState;
    //効果音のON/OFF状態のテキスト
    public GameObject textLanguageState;
    //言語の切り替え状態のテキスト
    public GameObject textHowToPlay1;
    //操作方法1
    public GameObject textHowToPlay2;
    //操作方法2
    public GameObject textHowToPlay3;
    //操作方法3
    public GameObject textHowToPlay4;
    //操作方法4
    public GameObject textCredits;
    //クレジットのテキスト
    public GameObject panelStory;
    //ゲームの最初に表示されるパネルの親オブジェクト
    public GameObject textStory;
    //ストーリーのテキスト
    public GameObject textLanguageStateInPanelStory;
    //ストーリーの言語の切り替え状態のテキスト

    public GameObject adMobInterstitialObject;
    /// <summary>
    /// Looked up once in Start from adMobInterstitialObject and used by PressHint to show the ad
    /// before a hint page.
    /// </summary>
    private AdMobInterstitial adMobInterstital;
    //広告スクリプトのオブジェクトを通しておく変数

    public Sprite pictureWall2Desk2WithoutRemoteController;
    //リモコンが手に入った後の壁２机２の画像
    public Sprite pictureCabinetDrawer1OpenWithoutGreenBox;
    //緑箱が手に入った後のキャビネット引出１開
    public Sprite[] cabinetLightPictures;
    //キャビネット正面の動くランプ
    public Sprite[] blueBoxLightPictures;
    //青箱正面の動くランプ
    public Sprite pictureLockerShelfWithoutChalkboardEraser;
    //黒板消しが手に入った後の壁４ロッカー正面下段
    public Sprite pictureLockerOpenWithoutEraser;
    //黒板消しが手に入った後の開けたロッカー
    public Sprite pictureSmallChalkboardErased;
    //黒板消しを使用した後の小黒板画像
    public Sprite pictureRedBoxOpenWithoutHexWrench;
    //六角レンチが手に入った後の開けた赤箱
    public Sprite pictureGreenBoxWithoutBolt;
    //六角レンチで箱を外した後の緑箱
    public Sprite pictureGreenBoxOpenWithoutCanOpener;
    //缶切りが手に入った後の緑箱
    public Sprite pictureBlueBoxOpenWithoutCan;
    //缶を取り出した後の開けた青箱
    public Sprite pictureOpenedCan;
    //開けた缶
    public Sprite pictureSmallKey;
    //小さい鍵
    public Sprite pictureWall3WithoutLockers;
    //教卓の下のロッカーを開けた後の壁３
    public Sprite pictureSafeOpenWithoutExitKey;
    //出口の鍵を手に入れた後の開けた金庫
    public Sprite pictureLockerOpenNoLockers;
    //ロッカー１を開けた後の開けたロッカー
    public Sprite pictureLockerOpenNoLockersWithoutChalkboardEraser;
    //ロッカー１を開けた後かつ黒板消しを手に入れた後の開けたロッカー
    public Sprite pictureLockerNoLocker;
    //ロッカーを開けた後の閉じたロッカー

    public GameObject buttonItemRemoteController;
    //アイテム一覧ボタンリモコン
    public GameObject buttonItemGreenBox;
    //アイテム一覧ボタン緑箱
    public GameObject buttonItemChalkboardEraser;
    //アイテム一覧ボタン黒板消し
    public GameObject buttonItemHexWrench;
    //アイテム一覧ボタン六角レンチ
    public GameObject buttonItemCanOpener;
    //アイテム一覧ボタン缶切り
    public GameObject buttonItemCanAndSmallKey;
    //アイテム一覧ボタン小さい鍵を手に入れる前
    public GameObject buttonItemExitKey;
    //アイテム一覧ボタン出口の鍵

    //以下、表示する画面に名前をつける
    private const int wallNumberWall1 = 1;
    private const int wallNumberWall2 = 2;
    private const int wallNumberWall3 = 3;
    private const int wallNumberWall4 = 4;
    private const int wallNumberDesk1 = 5;
    private const int wallNumberDesk2 = 6;
    private const int wallNumberDesk3 = 7;
    private const int wallNumberDesk4 = 8;
    private const int wallNumberDesk5 = 9;
    private const int wallNumberDesk6 = 10;
    private const int wallNumberPencil1 = 11;
    private const int wallNumberPencil2 = 12;
    private const int wallNumberPencil3 = 13;
    private const int wallNumberPencil4 = 14;
    private const int wallNumberPencil5 = 15;
    private const int wallNumberPencil6 = 16;
    private const int wallNumberWall2Desk1 = 17;
    private const int wallNumberDogPicture = 18;
    private const int wallNumberWall2Desk2 = 19;
    private const int wallNumberTelevision = 20;
    private const int wallNumberCabinet = 21;
    private const int wallNumberCabinetFront = 22;
    private const int wallNumberCabinetDrawer1Buttons = 23;
    private const int wallNumberCabinetDrawer1Open = 24;
    private const int wallNumberCabinetDrawer2Open = 25;
    private const int wallNumberCabinetDrawer3Open = 26;
    private const int wallNumberCabinetDrawer4Open = 27;
    private const int wallNumberCabinetDrawer5Open = 28;
    private const int wallNumberCabinetDrawer6Open = 29;
    private const int wallNumberLocker = 30;
    private const int wallNumberLockerButtons = 31;
    private const int wallNumberLockerOpen = 32;
    private const int wallNumberLockerShelf = 33;
    private const int wallNumberLockerLetters = 34;
    private const int wallNumberSmallChalkboard = 35;
    private const int wallNumberRedBox = 36;
    private const int wallNumberRedBoxButtons = 37;
    private const int wallNumberRedBoxOpen = 38;
    private const int wallNumberBlueBox = 39;
    private const int wallNumberBlueBoxButtons = 40;
    private const int wallNumberBlueBoxOpen = 41;
    private const int wallNumberWallBox = 42;
    private const int wallNumberWallBoxUnlocked = 43;
    private const int wallNumberWallBoxOpen = 44;
    private const int wallNumberBirdPicture = 45;
    private const int wallNumberLockerStairway = 46;
    private const int wallNumberBasement = 47;
    private const int wallNumberBlueDrumLetters = 48;
    private const int wallNumberExitKeyhole = 49;
    private const int wallNumberSafe = 50;
    private const int wallNumberSafeButtons = 51;
    private const int wallNumberSafeOpen = 52;

    //以下、効果音１～10の数値
    private const int soundButton = 1;
    private const int soundUnlock = 2;
    private const int soundSafeAndWallBoxOpen = 3;
    private const int soundGetItem = 4;
    private const int soundBoxOpen = 5;
    private const int soundLockerOpen = 6;
    private const int soundUseHexWrenchCanOpenerSmallKey = 7;
    private const int soundLockersMove = 8;
    private const int soundDoorOpen = 9;
    private const int soundDrawer = 10;

    //以下、アイテムの状態を数値で表現した変数
    private int remoteControllerState;
    private int greenBoxState;
    private int chalkboardEraserState;
    private int hexWrenchState;
    private int canOpenerState;
    private int canAndSmallKeyState;
    private int exitKeyState;

    //以下、行ったことを表したフラッグ
    private int lockerState;
    private int cabinetDrawer1State;
    private int smallChalkboardState;
    private int redBoxState;
    private int blueBoxState;
    private int wallBoxState;
    private int lockerStairwayState;
    private int safeState;
    private int exitState;

    private TelevisonAnimationManager televisonAnimationManager;

    //数値ランプの状態
    private int cabinetButtonPressed;
    private int cabinetButtonCorrect;

    private int blueBoxButtonPressed;
    private int blueBoxButtonCorrect;

    //ロッカー1の暗証番号入力
    private int lockerNumber1;
    private int lockerNumber2;
    private int lockerNumber3;
    private int lockerNumber4;

    //赤箱の暗証番号入力
    private int redBoxNumber1;
    private int redBoxNumber2;
    private int redBoxNumber3;
    private int redBoxNumber4;

    //壁箱の暗証番号入力
    private int wallBoxNumber1;
    private int wallBoxNumber2;
    private int wallBoxNumber3;
    private int wallBoxNumber4;

    //現在表示している場所
    private int currentPlace = 1;

    private SoundManager soundManager;
    private MusicManager musicManager;

    /// <summary>
    /// Caches the managers, applies the saved music, sound and language settings, then restores the
    /// puzzle state from the save string when a game is being loaded.
    /// </summary>
    void Start()
    {
        televisonAnimationManager = imageTelevisonScreen.GetComponent<TelevisonAnimationManager>();
        // Both managers are found by tag. A missing tagged object makes GetComponent fail here,
        // before any game state is restored.
        soundManager = GameObject.FindWithTag("soundManager").GetComponent<SoundManager>();
        musicManager = GameObject.FindWithTag("musicManager").GetComponent<MusicManager>();
        adMobInterstital = adMobInterstitialObject.GetComponent<AdMobInterstitial>();

        //BGMとSEのセーブデータによって、
        //切り替えスイッチの文字、再生の有無を設定
        if (PreLoadManager.getMusicState() == 1)
        {
            musicManager.PlayMusic();
            textMusicState.GetComponent<Text>().text = "BGM ON";
        }
        else
        {
            textMusicState.GetComponent<Text>().text = "BGM OFF";
        }

        if (PreLoadManager.getSoundState() == 1)
        {
            textSoundState.GetComponent<Text>().text = "SE ON";
        }
        else
        {
            textSoundState.GetComponent<Text>().text = "SE OFF";
        }

        if (PreLoadManager.getLanguageState() == 1)
        {
            textLanguageState.GetComponent<Text>().text = "JAPANESE";
            textLanguageStateInPanelStory.GetComponent<Text>().text = "JAPANESE";
        }
        else
        {
            textLanguageState.GetComponent<Text>().text = "ENGLISH";
            textLanguageStateInPanelStory.GetComponent<Text>().text = "ENGLISH";
            //ストーリー表示用パネルの言語切り替えスイツを切り替え状態を英語に設定
            PreLoadManager.setLanguageState(0);
            textHowToPlay1.GetComponent<Text>().text =
                "This game is played by tapping the screen.\n" +
                "Your progress is saved automatically.";
            textHowToPlay2.GetComponent<Text>().text =
                "When you tap the acquired item, the item is selected.\n" +
                "If you tap the screen when the item is selected, you may be able to use the item.";
            textHowToPlay3.GetComponent<Text>().text =
                "If you tap the selected item again, you can enlarge it and check it.\n" +
                "By tapping the X button on the upper right, you can erase the enlarged display.";
            textHowToPlay4.GetComponent<Text>().text =
                "Sometimes it is possible to use another item for the enlarged item.";
            textCredits.GetComponent<Text>().text =
                "Sound Effect\n" +
                "ザ・マッチメイカァズ2nd\n" +
                "（osabisi.sakura.ne.jp/m2/）\n" +
                "無料効果音で遊ぼう！（taira-komori.jpn.org）\n" +
                "\n" +
                "Photo Material\n" +
                "フリー素材ぱくたそ（www.pakutaso.com）\n" +
                "\n" +
                "Texture\n" +
                "フリーテクスチャ素材館（free-texture.net）\n" +
                "\n" +
                "BGM & Jingle\n" +
                "DOVA-SYNDROME（dova-s.jp）\n" +
                "\n" +
                "Fonts\n" +
                "M+ FONTS（mplus-fonts.osdn.jp）";
            textStory.GetComponent<Text>().text =
                "When I woke up, I was trapped in " +
                "a room like a strange classroom.\n" +
                "I don't see any doors or windows, " +
                "but I have to escape somehow...";
        }


        //このゲームで遊んだことがある場合、セーブデータ
        //がPlayerPrefs内にあるため、その内容をもとに
        //各状態を復元し、アイテムが手に入った
        //場合やオブジェクトが出現する場合の画像差し替えなどを、
        //ゲームの状態を再現するために行う。
        if (PreLoadManager.IsLoadingGame)
        {
            // If there is no save string, "no" comes back. A fresh game then keeps the story panel
            // and all states stay at their default of 0.
            string saveData = PlayerPrefs.GetString("CLASSROOMSAVEDATA", "no");
            if (saveData != "no")
            {
                // A loaded game skips the opening story, so its panel is removed before the states
                // are restored.
                Destroy(panelStory);
                // The field order here must match SavingState exactly: 16 comma-separated
                // integers. A shorter string throws an index error, and a non-numeric field makes
                // int.Parse throw.
                string[] splitSaveData = saveData.Split(',');
                remoteControllerState = int.Parse(splitSaveData[0]);
                greenBoxState = int.Parse(splitSaveData[1]);
                chalkboardEraserState = int.Parse(splitSaveData[2]);
                hexWrenchState = int.Parse(splitSaveData[3]);
                canOpenerState = int.Parse(splitSaveData[4]);
                canAndSmallKeyState = int.Parse(splitSaveData[5]);
                exitKeyState = int.Parse(splitSaveData[6]);
                lockerState = int.Parse(splitSaveData[7]);
                cabinetDrawer1State = int.Parse(splitSaveData[8]);
                smallChalkboardState = int.Parse(splitSaveData[9]);
                redBoxState = int.Parse(splitSaveData[10]);
                blueBoxState = int.Parse(splitSaveData[11]);
                wallBoxState = int.Parse(splitSaveData[12]);
                lockerStairwayState = int.Parse(splitSaveData[13]);
                safeState = int.Parse(splitSaveData[14]);
                exitState = int.Parse(splitSaveData[15]);

                // The restore blocks replay the visual side effects of ItemGet and UseItem for
                // each saved state. Scene objects change their sprite once an item has been taken,
                // and the item button appears and is greyed out once the item is used.
                if (remoteControllerState >= 1)
                {
                    imageWall2Desk2.GetComponent<Image>().sprite = pictureWall2Desk2WithoutRemoteController;
                    buttonItemRemoteController.SetActive(true);
                    if (remoteControllerState == 2)
                    {
                        buttonItemRemoteController.GetComponent<Image>().color =
                            new Color(1f, 1f, 1f, 0.2f);
                    }
                }

                // greenBox: 1 is held, 2 is held with the bolt removed by the hex wrench (new
                // button sprite), and 3 is used up by the wall box unlock (greyed).
                if (greenBoxState >= 1)
                {
                    imageCabinetDrawer1Open.GetComponent<Image>().sprite = pictureCabinetDrawer1OpenWithoutGreenBox;
                    buttonItemGreenBox.SetActive(true);
                    if (greenBoxState >= 2)
                    {
                        buttonItemGreenBox.GetComponent<Image>().sprite = pictureGreenBoxWithoutBolt;
                        if (greenBoxState == 3)
                        {
                            buttonItemGreenBox.GetComponent<Image>().color =
                                new Color(1f, 1f, 1f, 0.2f);
                        }
                    }
                }

                // Taking the chalkboard eraser changes two scene sprites, the shelf and the open
                // locker. The open-locker sprite may be overridden again below when the stairway
                // is open.
                if (chalkboardEraserState >= 1)
                {
                    imageLockerShelf.GetComponent<Image>().sprite = pictureLockerShelfWithoutChalkboardEraser;
                    imageLockerOpen.GetComponent<Image>().sprite = pictureLockerOpenWithoutEraser;
                    buttonItemChalkboardEraser.SetActive(true);
                    if (chalkboardEraserState == 2)
                    {
                        buttonItemChalkboardEraser.GetComponent<Image>().color =
                            new Color(1f, 1f, 1f, 0.2f);
                    }
                }

                if (hexWrenchState >= 1)
                {
                    imageRedBoxOpen.GetComponent<Image>().sprite = pictureRedBoxOpenWithoutHexWrench;
                    buttonItemHexWrench.SetActive(true);
                    if (hexWrenchState == 2)
                    {
                        buttonItemHexWrench.GetComponent<Image>().color =
                            new Color(1f, 1f, 1f, 0.2f);
                    }
                }

                if (canOpenerState >= 1)
                {
                    imageGreenBoxOpen.GetComponent<Image>().sprite = pictureGreenBoxOpenWithoutCanOpener;
                    buttonItemCanOpener.SetActive(true);
                    if (canOpenerState == 2)
                    {
                        buttonItemCanOpener.GetComponent<Image>().color =
                            new Color(1f, 1f, 1f, 0.2f);
                    }
                }

                // canAndSmallKey goes 1 can, 2 opened can, 3 small key, 4 key used. States 2 and 3
                // swap the button sprite; state 4 shows the small key greyed.
                if (canAndSmallKeyState >= 1)
                {
                    imageBlueBoxOpen.GetComponent<Image>().sprite = pictureBlueBoxOpenWithoutCan;
                    buttonItemCanAndSmallKey.SetActive(true);
                    if (canAndSmallKeyState == 2)
                    {
                        buttonItemCanAndSmallKey.GetComponent<Image>().sprite = pictureOpenedCan;
                    }
                    else if (canAndSmallKeyState == 3)
                    {
                        buttonItemCanAndSmallKey.GetComponent<Image>().sprite = pictureSmallKey;
                    }
                    else if (canAndSmallKeyState == 4)
                    {
                        buttonItemCanAndSmallKey.GetComponent<Image>().sprite = pictureSmallKey;
                        buttonItemCanAndSmallKey.GetComponent<Image>().color =
                            new Color(1f, 1f, 1f, 0.2f);
                    }
                }

                // exitKey: 1 is held, 2 is used on the exit door (greyed).
                if (exitKeyState >= 1)
                {
                    imageSafeOpen.GetComponent<Image>().sprite = pictureSafeOpenWithoutExitKey;
                    buttonItemExitKey.SetActive(true);
                    if (exitKeyState == 2)
                    {
                        buttonItemExitKey.GetComponent<Image>().color =
                            new Color(1f, 1f, 1f, 0.2f);
                    }
                }

                // The erased small chalkboard and its parent panel are shown only after the eraser
                // has been used on it.
                if (smallChalkboardState == 1)
                {
                    imageWall1SmallChalkboard.SetActive(true);
                    imageSmallChalkboard.GetComponent<Image>().sprite = pictureSmallChalkboardErased;
                }

                // The stairway flag changes wall 3 and both locker images. It has to run after the
                // eraser restore, because the open-locker sprite depends on both flags.
                if (lockerStairwayState == 1)
                {
                    imageWall3.GetComponent<Image>().sprite = pictureWall3WithoutLockers;
                    imageLocker.GetComponent<Image>().sprite =
                        pictureLockerNoLocker;
                    buttonGoDownstairs.SetActive(true);
                    if (chalkboardEraserState >= 1)
                    {
                        imageLockerOpen.GetComponent<Image>().sprite =
                            pictureLockerOpenNoLockersWithoutChalkboardEraser;
                    }
                    else
                    {
                        imageLockerOpen.GetComponent<Image>().sprite =
                            pictureLockerOpenNoLockers;
                    }
                }
            }

        }
    }

    void Update()
    {

    }

    //以下、ゲーム作成に必要だった処理
    //主な内容は画像、テキストを切り替え、
    //見た目を調整して、
    //見た目の条件と条件が満たされた際の状態を表現する変数の状態を
    //整えることのくり返しである。

    //以下、各オブジェクトをクリックしたときに呼び出される関数

    //金庫ボタンが押された時の関数
    //引数で数字のボタンと決定ボタンを判別する。
    public void PressSafeButton(int buttonNumber)
    {
        // Button 0 checks the combination, and buttons 1 to 3 step their own dial.
        switch (buttonNumber)
        {
            //決定ボタン
            case 0:
                // Only the dial combination 6, 2, 9 opens it. A wrong guess just plays the button
                // sound and keeps the dials where they are.
                if (safeNumber1 == 6 && safeNumber2 == 2 && safeNumber3 == 9)
                {
                    soundManager.PlaySoundEffect(soundUnlock);
                    safeState = 1;
                    // The save happens before the screen changes, so the unlock persists even if
                    // the app is closed right away.
                    SavingState();
                    currentPlace = wallNumberSafe;
                    DisplayWall();
                }
                else
                {
                    soundManager.PlaySoundEffect(soundButton);
                }
                break;

            case 1:
                soundManager.PlaySoundEffect(soundButton);
                safeNumber1++;
                if (safeNumber1 > 9)
                {
                    safeNumber1 = 1;
                }
                switch (safeNumber1)
                {
                    case 1:
                        textSafeButton1.GetComponent<Text>().text = "I";
                        break;
                    case 2:
                        textSafeButton1.GetComponent<Text>().text = "II";
                        break;
                    case 3:
                        textSafeButton1.GetComponent<Text>().text = "III";
                        break;
                    case 4:
                        textSafeButton1.GetComponent<Text>().text = "IV";
                        break;
                    case 5:
                        textSafeButton1.GetComponent<Text>().text = "V";
                        break;
                    case 6:
                        textSafeButton1.GetComponent<Text>().text = "VI";
                        break;
                    case 7:
                        textSafeButton1.GetComponent<Text>().text = "VII";
                        break;
                    case 8:
                        textSafeButton1.GetComponent<Text>().text = "VIII";
                        break;
                    case 9:
                        textSafeButton1.GetComponent<Text>().text = "IX";
                        break;
                }
                break;

            case 2:
                soundManager.PlaySoundEffect(soundButton);
                safeNumber2++;
                if (safeNumber2 > 9)
                {
                    safeNumber2 = 1;
                }
                switch (safeNumber2)
                {
                    case 1:
                        textSafeButton2.GetComponent<Text>().text = "I";
                        break;
                    case 2:
                        textSafeButton2.GetComponent<Text>().text = "II";
                        break;
                    case 3:
                        textSafeButton2.GetComponent<Text>().text = "III";
                        break;
                    case 4:
                        textSafeButton2.GetComponent<Text>().text = "IV";
                        break;
                    case 5:
                        textSafeButton2.GetComponent<Text>().text = "V";
                        break;
                    case 6:
                        textSafeButton2.GetComponent<Text>().text = "VI";
                        break;
                    case 7:
                        textSafeButton2.GetComponent<Text>().text = "VII";
                        break;
                    case 8:
                        textSafeButton2.GetComponent<Text>().text = "VIII";
                        break;
                    case 9:
                        textSafeButton2.GetComponent<Text>().text = "IX";
                        break;
                }
                break;

            case 3:
                soundManager.PlaySoundEffect(soundButton);
                safeNumber3++;
                if (safeNumber3 > 9)
                {
                    safeNumber3 = 1;
                }
                switch (safeNumber3)
                {
                    case 1:
                        textSafeButton3.GetComponent<Text>().text = "I";
                        break;
                    case 2:
                        textSafeButton3.GetComponent<Text>().text = "II";
                        break;
                    case 3:
                        textSafeButton3.GetComponent<Text>().text = "III";
                        break;
                    case 4:
                        textSafeButton3.GetComponent<Text>().text = "IV";
                        break;
                    case 5:
                        textSafeButton3.GetComponent<Text>().text = "V";
                        break;
                    case 6:
                        textSafeButton3.GetComponent<Text>().text = "VI";
                        break;
                    case 7:
                        textSafeButton3.GetComponent<Text>().text = "VII";
                        break;
                    case 8:
                        textSafeButton3.GetComponent<Text>().text = "VIII";
                        break;
                    case 9:
                        textSafeButton3.GetComponent<Text>().text = "IX";
                        break;
                }
                break;
        }
    }

    //壁箱のボタンを押した時の関数
    public void PressWallBoxButton(int buttonNumber)
    {
        switch (buttonNumber)
        {
            case 0:
                // The code is 3, 1, 2, 0. Success opens the stairway behind the lockers, so it
                // changes several other objects' images at once.
                if (wallBoxNumber1 == 3 && wallBoxNumber2 == 1
                    && wallBoxNumber3 == 2 && wallBoxNumber4 == 0)
                {
                    soundManager.PlaySoundEffect(soundUnlock);
                    lockerStairwayState = 1;
                    // Unlocking the wall box consumes the green box, which becomes state 3 and is
                    // greyed out.
                    greenBoxState = 3;
                    buttonItemGreenBox.GetComponent<Image>().color =
                        new Color(1f, 1f, 1f, 0.2f);
                    SavingState();
                    // If the green box was the selected item, the selection is cleared so a
                    // used-up item is not left selected.
                    if (selectedItem == "greenBox")
                    {
                        selectedItem = "no";
                        // Moving the frame to (-500, -500) takes it out of view. This is how every
                        // method hides the selection frame.
                        imageItemFrame.transform.localPosition = new Vector3(-500f, -500f, 0f);
                    }
                    imageWall3.GetComponent<Image>().sprite = pictureWall3WithoutLockers;
                    buttonGoDownstairs.SetActive(true);
                    // Shows the one-off animation of the lockers sliding away. Loading a save only
                    // swaps the final sprites.
                    panelLockerAnimation.SetActive(true);
                    // The open-locker image has variants with and without the eraser, so the
                    // current eraser state picks which one to show.
                    if (chalkboardEraserState == 0)
                    {
                        imageLockerOpen.GetComponent<Image>().sprite =
                            pictureLockerOpenNoLockers;
                    }
                    else
                    {
                        imageLockerOpen.GetComponent<Image>().sprite =
                            pictureLockerOpenNoLockersWithoutChalkboardEraser;
                    }
                    imageLocker.GetComponent<Image>().sprite =
                        pictureLockerNoLocker;
                    // After the unlock, the view returns to wall 3 so the moved lockers and the
                    // down-stairs button are visible.
                    currentPlace = wallNumberWall3;
                    DisplayWall();
                }
                else
                {
                    soundManager.PlaySoundEffect(soundButton);
                }
                break;

            case 1:
                soundManager.PlaySoundEffect(soundButton);
                wallBoxNumber1++;
                if (wallBoxNumber1 > 9)
                {
                    wallBoxNumber1 = 0;
                }
                textWallBoxButton1.GetComponent<Text>().text = wallBoxNumber1.ToString();
                break;

            case 2:
                soundManager.PlaySoundEffect(soundButton);
                wallBoxNumber2++;
                if (wallBoxNumber2 > 9)
                {
                    wallBoxNumber2 = 0;
                }
                textWallBoxButton2.GetComponent<Text>().text = wallBoxNumber2.ToString();
                break;

            case 3:
                soundManager.PlaySoundEffect(soundButton);
                wallBoxNumber3++;
                if (wallBoxNumber3 > 9)
                {
                    wallBoxNumber3 = 0;
                }
                textWallBoxButton3.GetComponent<Text>().text = wallBoxNumber3.ToString();
                break;

            case 4:
                soundManager.PlaySoundEffect(soundButton);
                wallBoxNumber4++;
                if (wallBoxNumber4 > 9)
                {
                    wallBoxNumber4 = 0;
                }
                textWallBoxButton4.GetComponent<Text>().text = wallBoxNumber4.ToString();
                break;


        }
    }

    //赤箱ボタンを押した時の関数
    public void PressRedBoxButton(int buttonNumber)
    {
        switch (buttonNumber)
        {
            case 0:
                // The code is 6, 3, 5, 2. On success the view goes back to the closed red box, and
                // tapping it now opens it.
                if (redBoxNumber1 == 6 && redBoxNumber2 == 3
                    && redBoxNumber3 == 5 && redBoxNumber4 == 2)
                {
                    soundManager.PlaySoundEffect(soundUnlock);
                    redBoxState = 1;
                    SavingState();
                    currentPlace = wallNumberRedBox;
                    DisplayWall();
                }
                else
                {
                    soundManager.PlaySoundEffect(soundButton);
                }
                break;

            case 1:
                soundManager.PlaySoundEffect(soundButton);
                redBoxNumber1++;
                if (redBoxNumber1 > 9)
                {
                    redBoxNumber1 = 0;
                }
                textRedBoxButton1.GetComponent<Text>().text = redBoxNumber1.ToString();
                break;

            case 2:
                soundManager.PlaySoundEffect(soundButton);
                redBoxNumber2++;
                if (redBoxNumber2 > 9)
                {
                    redBoxNumber2 = 0;
                }
                textRedBoxButton2.GetComponent<Text>().text = redBoxNumber2.ToString();
                break;

            case 3:
                soundManager.PlaySoundEffect(soundButton);
                redBoxNumber3++;
                if (redBoxNumber3 > 9)
                {
                    redBoxNumber3 = 0;
                }
                textRedBoxButton3.GetComponent<Text>().text = redBoxNumber3.ToString();
                break;

            case 4:
                soundManager.PlaySoundEffect(soundButton);
                redBoxNumber4++;
                if (redBoxNumber4 > 9)
                {
                    redBoxNumber4 = 0;
                }
                textRedBoxButton4.GetComponent<Text>().text = redBoxNumber4.ToString();
                break;


        }
    }


    //ロッカーのボタンを押した時の関数
    public void PressLockerButton(int buttonNumber)
    {
        switch (buttonNumber)
        {
            case 0:
                // The code is 5, 8, 6, 9. On success the view goes back to the locker, where
                // tapping the door now opens it.
                if (lockerNumber1 == 5 && lockerNumber2 == 8
                    && lockerNumber3 == 6 && lockerNumber4 == 9)
                {
                    soundManager.PlaySoundEffect(soundUnlock);
                    lockerState = 1;
                    SavingState();
                    currentPlace = wallNumberLocker;
                    DisplayWall();
                }
                else
                {
                    soundManager.PlaySoundEffect(soundButton);
                }
                break;

            case 1:
                soundManager.PlaySoundEffect(soundButton);
                lockerNumber1++;
                if (lockerNumber1 > 9)
                {
                    lockerNumber1 = 0;
                }
                textLockerButton1.GetComponent<Text>().text = lockerNumber1.ToString();
                break;

            case 2:
                soundManager.PlaySoundEffect(soundButton);
                lockerNumber2++;
                if (lockerNumber2 > 9)
                {
                    lockerNumber2 = 0;
                }
                textLockerButton2.GetComponent<Text>().text = lockerNumber2.ToString();
                break;

            case 3:
                soundManager.PlaySoundEffect(soundButton);
                lockerNumber3++;
                if (lockerNumber3 > 9)
                {
                    lockerNumber3 = 0;
                }
                textLockerButton3.GetComponent<Text>().text = lockerNumber3.ToString();
                break;

            case 4:
                soundManager.PlaySoundEffect(soundButton);
                lockerNumber4++;
                if (lockerNumber4 > 9)
                {
                    lockerNumber4 = 0;
                }
                textLockerButton4.GetComponent<Text>().text = lockerNumber4.ToString();
                break;


        }
    }

    /// <summary>
    /// The enlarged-item panel is a strip of 1000-unit pages. x = -1000 × page and y = -1000 for
    /// this row. Example: page 4 is (-4000, -1000). Button 1 goes to page 2 and button 2 to page 4,
    /// with the box-opening sound.
    /// </summary>
    public void MovePanelAboutItem(int buttonNumber)
    {
        switch (buttonNumber)
        {
            case 1:
                panelAboutItemBase.transform.localPosition = new Vector3(-2000f, -1000f, 0f);
                break;


            case 2:
                soundManager.PlaySoundEffect(soundBoxOpen);
                panelAboutItemBase.transform.localPosition = new Vector3(-4000f, -1000f, 0f);
                break;
        }
    }

    /// <summary>
    /// A six-press sequence over three buttons. The expected button for press positions 0 to 5 is
    /// 3, 1, 1, 2, 3, 2. The result is judged only after all six presses, and correct reaches 6
    /// only if every press matched.
    /// </summary>
    public void PressBlueBoxButton(int buttonNumber)
    {
        switch (buttonNumber)
        {
            case 1:
                if (blueBoxButtonPressed == 1 || blueBoxButtonPressed == 2)
                {
                    blueBoxButtonCorrect = blueBoxButtonCorrect + 1;
                }
                break;

            case 2:
                if (blueBoxButtonPressed == 3 || blueBoxButtonPressed == 5)
                {
                    blueBoxButtonCorrect = blueBoxButtonCorrect + 1;
                }
                break;

            case 3:
                if (blueBoxButtonPressed == 0 || blueBoxButtonPressed == 4)
                {
                    blueBoxButtonCorrect = blueBoxButtonCorrect + 1;
                }
                break;
        }
        // The counter goes up after the check, so within the switch it holds the zero-based
        // position of the current press.
        blueBoxButtonPressed = blueBoxButtonPressed + 1;
        // When a full sequence fails, the counters and lights reset so the player can start again
        // from the first press.
        if (blueBoxButtonPressed >= 6)
        {
            if (blueBoxButtonCorrect == 6)
            {
                soundManager.PlaySoundEffect(soundUnlock);
                blueBoxState = 1;
                SavingState();
                currentPlace = wallNumberBlueBox;
                DisplayWall();
            }
            else
            {
                soundManager.PlaySoundEffect(soundButton);
                blueBoxButtonCorrect = 0;
                blueBoxButtonPressed = 0;
                imageBlueBoxLights.GetComponent<Image>().sprite = blueBoxLightPictures[0];
            }
        }
        else
        {
            soundManager.PlaySoundEffect(soundButton);
            // blueBoxLightPictures needs at least six sprites, indices 0 to 5. This branch runs
            // only while pressed is between 1 and 5.
            imageBlueBoxLights.GetComponent<Image>().sprite = blueBoxLightPictures[blueBoxButtonPressed];
        }
    }

    //押したボタンの番号が引数1～3に入る
    public void PressCabinetButton(int buttonNumber)
    {
        // Same scheme as the blue box. The expected button for positions 0 to 5 is 1, 1, 2, 3, 2,
        // 1.
        switch (buttonNumber)
        {
            case 1:
                if (cabinetButtonPressed == 0 || cabinetButtonPressed == 1 || cabinetButtonPressed == 5)
                {
                    cabinetButtonCorrect = cabinetButtonCorrect + 1;
                }
                break;

            case 2:
                if (cabinetButtonPressed == 2 || cabinetButtonPressed == 4)
                {
                    cabinetButtonCorrect = cabinetButtonCorrect + 1;
                }
                break;

            case 3:
                if (cabinetButtonPressed == 3)
                {
                    cabinetButtonCorrect = cabinetButtonCorrect + 1;
                }
                break;
        }
        cabinetButtonPressed += 1;
        if (cabinetButtonPressed >= 6)
        {
            if (cabinetButtonCorrect == 6)
            {
                soundManager.PlaySoundEffect(soundUnlock);
                cabinetDrawer1State = 1;
                // Opening the drawer uses up the remote if it is held. The remote's pickup handles
                // the case where the drawer was already open.
                if (remoteControllerState == 1)
                {
                    if (selectedItem == "remoteController")
                    {
                        selectedItem = "no";
                        imageItemFrame.transform.localPosition = new Vector3(-500f, -500f, 0f);
                    }
                    remoteControllerState = 2;
                    buttonItemRemoteController.GetComponent<Image>().color =
                        new Color(1f, 1f, 1f, 0.2f);
                }
                SavingState();
                currentPlace = wallNumberCabinetFront;
                DisplayWall();
            }
            else
            {
                soundManager.PlaySoundEffect(soundButton);
                cabinetButtonCorrect = 0;
                cabinetButtonPressed = 0;
                imageCabinetLights.GetComponent<Image>().sprite = cabinetLightPictures[0];
            }
        }
        else
        {
            soundManager.PlaySoundEffect(soundButton);
            // cabinetLightPictures likewise needs at least six sprites, indices 0 to 5.
            imageCabinetLights.GetComponent<Image>().sprite = cabinetLightPictures[cabinetButtonPressed];
        }
    }


    //DivergingClickPointから呼ばれる関数、引数のnameに
    //クリックされたオブジェクトの名前が入る。
    public void PressDivergingClickPoint(string name)
    {
        // The names come from DivergingClickPoint objects in the scene and must match these
        // strings exactly. An unknown name does nothing.
        switch (name)
        {
            //キャビネットの引出クリック時の判定
            case "cabinetDrawer1":
                switch (cabinetDrawer1State)
                {
                    //引出が開いていない場合はボタン、開いている場合は引出の中を表示
                    default:
                        currentPlace = wallNumberCabinetDrawer1Buttons;
                        break;

                    case 1:
                        soundManager.PlaySoundEffect(soundDrawer);
                        currentPlace = wallNumberCabinetDrawer1Open;
                        break;
                }
                DisplayWall();
                break;

            //ロッカーのドアクリック時の判定
            //ロッカーの施錠が解除されているかどうかで表示する絵が違う
            case "lockerDoor":
                switch (lockerState)
                {
                    default:
                        currentPlace = wallNumberLockerButtons;
                        break;

                    case 1:
                        soundManager.PlaySoundEffect(soundLockerOpen);
                        currentPlace = wallNumberLockerOpen;
                        break;
                }
                DisplayWall();
                break;

            case "lockerShelf":
                // The shelf close-up is reachable only before the eraser is taken. After that,
                // tapping the shelf does nothing.
                switch (chalkboardEraserState)
                {
                    case 0:
                        currentPlace = wallNumberLockerShelf;
                        DisplayWall();
                        break;
                }
                break;

            //赤箱クリック時の判定
            //赤箱の施錠が解除されているかどうかで表示する絵が違う
            case "redBox":
                switch (redBoxState)
                {
                    case 0:
                        currentPlace = wallNumberRedBoxButtons;
                        break;

                    default:
                        soundManager.PlaySoundEffect(soundBoxOpen);
                        currentPlace = wallNumberRedBoxOpen;
                        break;
                }
                DisplayWall();
                break;

            //青箱クリック時の判定
            //青箱の施錠が解除されているかどうかで表示する絵が違う
            case "blueBox":
                switch (blueBoxState)
                {
                    case 0:
                        currentPlace = wallNumberBlueBoxButtons;
                        break;

                    default:
                        soundManager.PlaySoundEffect(soundBoxOpen);
                        currentPlace = wallNumberBlueBoxOpen;
                        break;
                }
                DisplayWall();
                break;

            case "wallBox":
                //縦に長い壁箱クリック時の判定
                //施錠が解除されているかどうかで表示する絵が違う
                if (lockerStairwayState == 0)
                {
                    switch (wallBoxState)
                    {
                        case 0:
                            currentPlace = wallNumberWallBox;
                            break;

                        default:
                            currentPlace = wallNumberWallBoxUnlocked;
                            break;
                    }
                }
                DisplayWall();
                break;

            //ロッカーの裏の階段下り口をタップした際の判定
            case "goDownstairs":
                // The down-stairs tap is ignored until the wall box puzzle has set the stairway
                // flag.
                if (lockerStairwayState == 1)
                {
                    currentPlace = wallNumberLockerStairway;
                    DisplayWall();
                }
                break;

            //金庫クリック時の判定
            //前述の三種類と同じように、ロックされているかどうかで表示する絵が違う
            case "safeDoor":
                if (safeState == 0)
                {
                    currentPlace = wallNumberSafeButtons;
                    DisplayWall();
                }
                else
                {
                    soundManager.PlaySoundEffect(soundSafeAndWallBoxOpen);
                    currentPlace = wallNumberSafeOpen;
                    DisplayWall();
                }
                break;


            //出口のドア
            case "exitDoor":
                // The exit opens only after the exit key has been used. The fade panel covers the
                // screen and blocks further taps, and the music is told to fade.
                if (exitState == 1)
                {
                    musicManager.IsMusicFading = true;
                    soundManager.PlaySoundEffect(soundDoorOpen);
                    panelExitOpen.SetActive(true);
                    panelFadeOutB.SetActive(true);
                }
                else
                {
                    currentPlace = wallNumberExitKeyhole;
                    DisplayWall();
                }
                break;
        }
    }

    //アイテムを入手したときに呼び出す関数
    public void ItemGet(int itemNumber)
    {
        // Item numbers 1 to 8 match the scene pickups. Each case checks the prior state, so
        // repeated taps on a pickup do nothing after the first.
        switch (itemNumber)
        {

            case 1:
                if (remoteControllerState == 0)
                {
                    soundManager.PlaySoundEffect(soundGetItem);
                    //キャビネットの引出を既に開けていた場合は、
                    //リモコンを使用済みの状態にするため、状態フラグに2を
                    //代入する
                    if (cabinetDrawer1State == 1)
                    {
                        remoteControllerState = 2;
                        buttonItemRemoteController.GetComponent<Image>().color =
                            new Color(1f, 1f, 1f, 0.2f);
                    }
                    else
                    {
                        remoteControllerState = 1;
                    }
                    SavingState();
                    imageWall2Desk2.GetComponent<Image>().sprite = pictureWall2Desk2WithoutRemoteController;
                    buttonItemRemoteController.SetActive(true);
                }
                break;

            case 2:
                if (greenBoxState == 0)
                {
                    soundManager.PlaySoundEffect(soundGetItem);
                    greenBoxState = 1;
                    SavingState();
                    imageCabinetDrawer1Open.GetComponent<Image>().sprite = pictureCabinetDrawer1OpenWithoutGreenBox;
                    buttonItemGreenBox.SetActive(true);
                }
                break;

            case 3:
                if (chalkboardEraserState == 0)
                {
                    soundManager.PlaySoundEffect(soundGetItem);
                    chalkboardEraserState = 1;
                    SavingState();
                    imageLockerShelf.GetComponent<Image>().sprite = pictureLockerShelfWithoutChalkboardEraser;
                    // The eraser can be taken after the lockers have moved, so the open-locker
                    // sprite is chosen from the stairway flag.
                    if (lockerStairwayState == 1)
                    {
                        imageLockerOpen.GetComponent<Image>().sprite = pictureLockerOpenNoLockersWithoutChalkboardEraser;
                    }
                    else
                    {
                        imageLockerOpen.GetComponent<Image>().sprite = pictureLockerOpenWithoutEraser;
                    }
                    buttonItemChalkboardEraser.SetActive(true);
                }
                break;

            case 4:
                if (hexWrenchState == 0)
                {
                    soundManager.PlaySoundEffect(soundGetItem);
                    hexWrenchState = 1;
                    SavingState();
                    imageRedBoxOpen.GetComponent<Image>().sprite = pictureRedBoxOpenWithoutHexWrench;
                    buttonItemHexWrench.SetActive(true);
                }
                break;

            case 5:
                if (canOpenerState == 0)
                {
                    soundManager.PlaySoundEffect(soundGetItem);
                    canOpenerState = 1;
                    SavingState();
                    imageGreenBoxOpen.GetComponent<Image>().sprite = pictureGreenBoxOpenWithoutCanOpener;
                    buttonItemCanOpener.SetActive(true);
                }
                break;

            case 6:
                if (canAndSmallKeyState == 0)
                {
                    soundManager.PlaySoundEffect(soundGetItem);
                    canAndSmallKeyState = 1;
                    SavingState();
                    imageBlueBoxOpen.GetComponent<Image>().sprite = pictureBlueBoxOpenWithoutCan;
                    buttonItemCanAndSmallKey.SetActive(true);
                }
                break;

            case 7:
                // The small key can be taken only from the opened can (state 2). The enlarged
                // panel then jumps to the small-key page (-10000).
                if (canAndSmallKeyState == 2)
                {
                    soundManager.PlaySoundEffect(soundGetItem);
                    canAndSmallKeyState = 3;
                    SavingState();
                    buttonItemCanAndSmallKey.GetComponent<Image>().sprite = pictureSmallKey;
                    panelAboutItemBase.transform.localPosition = new Vector3(-10000f, -1000f, 0f);
                }
                break;

            case 8:
                if (exitKeyState == 0)
                {
                    soundManager.PlaySoundEffect(soundGetItem);
                    exitKeyState = 1;
                    SavingState();
                    imageSafeOpen.GetComponent<Image>().sprite = pictureSafeOpenWithoutExitKey;
                    buttonItemExitKey.SetActive(true);
                }
                break;
        }
    }

    //アイテム詳細閲覧状態を終了するボタンを押したときに起動する関数
    public void PressExitButton(int buttonNumber)
    {
        // Only button 1 closes the enlarged view. It also clears the selection and hides the
        // frame, so closing always leaves no item selected.
        if (buttonNumber == 1)
        {
            panelAboutItemBase.transform.localPosition = new Vector3(0f, 0f, 0f);
            aboutItemDisplayed = "no";
            selectedItem = "no";
            imageItemFrame.transform.localPosition = new Vector3(-500f, -500f, 0f);
        }
    }

    //アイテムウィンドウの各アイテムボタンを押したときに起動する関数
    //未選択なら選択状態にし、選択済みなら拡大画像を表示する
    public void PressItemInItemWindow(int itemNumber)
    {
        // The first tap on a usable item selects it and moves the frame to that slot. Another tap
        // while it is selected opens the enlarged page. Frame x steps by 67 per slot, -201 to 201,
        // for items 1 to 7.
        switch (itemNumber)
        {
            case 1:
                if (selectedItem == "remoteController")
                {
                    // aboutItemDisplayed stops a repeat tap from moving the panel again while the
                    // same item is already enlarged.
                    if (aboutItemDisplayed != "remoteController")
                    {
                        aboutItemDisplayed = "remoteController";
                        panelAboutItemBase.transform.localPosition = new Vector3(0f, -1000f, 0f);
                    }
                }
                else if (remoteControllerState == 1)
                {
                    selectedItem = "remoteController";
                    imageItemFrame.transform.localPosition = new Vector3(-201f, 0f, 0f);
                }
                break;

            case 2:
                if (selectedItem == "greenBox")
                {
                    if (aboutItemDisplayed != "greenBox")
                    {
                        aboutItemDisplayed = "greenBox";
                        // The green box has two enlarged pages: -1000 before the bolt is removed
                        // and -3000 after. State 3 is never selected, so it has no page.
                        if (greenBoxState == 2)
                        {
                            panelAboutItemBase.transform.localPosition = new Vector3(-3000f, -1000f, 0f);
                        }
                        else if (greenBoxState == 1)
                        {
                            panelAboutItemBase.transform.localPosition = new Vector3(-1000f, -1000f, 0f);
                        }
                    }
                }
                else
                {
                    if (greenBoxState == 1 || greenBoxState == 2)
                    {
                        selectedItem = "greenBox";
                        imageItemFrame.transform.localPosition = new Vector3(-134f, 0f, 0f);
                    }
                }
                break;

            case 3:
                if (selectedItem == "chalkboardEraser")
                {
                    if (aboutItemDisplayed != "chalkboardEraser")
                    {
                        aboutItemDisplayed = "chalkboardEraser";
                        panelAboutItemBase.transform.localPosition = new Vector3(-5000f, -1000f, 0f);
                    }
                }
                else if (chalkboardEraserState == 1)
                {
                    selectedItem = "chalkboardEraser";
                    imageItemFrame.transform.localPosition = new Vector3(-67f, 0f, 0f);
                }
                break;

            case 4:
                if (selectedItem == "hexWrench")
                {
                    if (aboutItemDisplayed != "hexWrench")
                    {
                        aboutItemDisplayed = "hexWrench";
                        panelAboutItemBase.transform.localPosition = new Vector3(-6000f, -1000f, 0f);
                    }
                }
                else if (hexWrenchState == 1)
                {
                    selectedItem = "hexWrench";
                    imageItemFrame.transform.localPosition = new Vector3(0f, 0f, 0f);
                }
                break;

            case 5:
                if (selectedItem == "canOpener")
                {
                    if (aboutItemDisplayed != "canOpener")
                    {
                        aboutItemDisplayed = "canOpener";
                        panelAboutItemBase.transform.localPosition = new Vector3(-7000f, -1000f, 0f);
                    }
                }
                else if (canOpenerState == 1)
                {
                    selectedItem = "canOpener";
                    imageItemFrame.transform.localPosition = new Vector3(67f, 0f, 0f);
                }
                break;

            case 6:
                if (selectedItem == "canAndSmallKey")
                {
                    if (aboutItemDisplayed != "canAndSmallKey")
                    {
                        aboutItemDisplayed = "canAndSmallKey";
                        if (canAndSmallKeyState == 1)
                        {
                            panelAboutItemBase.transform.localPosition = new Vector3(-8000f, -1000f, 0f);
                        }
                        else if (canAndSmallKeyState == 2)
                        {
                            panelAboutItemBase.transform.localPosition = new Vector3(-9000f, -1000f, 0f);
                        }
                        else if (canAndSmallKeyState == 3)
                        {
                            panelAboutItemBase.transform.localPosition = new Vector3(-10000f, -1000f, 0f);
                        }
                    }
                }
                else
                {
                    // States 1 to 3 (can, opened can, key) are selectable. State 4, the used key,
                    // is not.
                    if (canAndSmallKeyState >= 1 && canAndSmallKeyState <= 3)
                    {
                        selectedItem = "canAndSmallKey";
                        imageItemFrame.transform.localPosition = new Vector3(134f, 0f, 0f);
                    }
                }
                break;


            case 7:
                if (selectedItem == "exitKey")
                {
                    if (aboutItemDisplayed != "exitKey")
                    {
                        aboutItemDisplayed = "exitKey";
                        panelAboutItemBase.transform.localPosition = new Vector3(-11000f, -1000f, 0f);
                    }
                }
                else if (exitKeyState == 1)
                {
                    selectedItem = "exitKey";
                    imageItemFrame.transform.localPosition = new Vector3(201f, 0f, 0f);
                }
                break;

        }
    }

    //アイテムを使用する関数
    public void UseItem(string itemName)
    {
        // UseItem receives the name of the object tapped in the scene. Most uses also require the
        // matching selectedItem, so the tap works only while that item is chosen.
        if (itemName == "remoteController")
        {
            if (remoteControllerState == 1 && selectedItem == "remoteController")
            {
                // The television animation counters are reset before the panel is shown, so it
                // always plays from the first frame.
                televisonAnimationManager.Count = 0;
                televisonAnimationManager.ElapsedTime = 0f;
                panelTelevisionAnimation.SetActive(true);
            }
        }
        else if (itemName == "hexWrench")
        {
            // The hex wrench is checked by state alone, not by selection. Its use moves the
            // enlarged view to the boltless green box page (-3000).
            if (greenBoxState == 1 && hexWrenchState == 1)
            {

                soundManager.PlaySoundEffect(soundUseHexWrenchCanOpenerSmallKey);
                greenBoxState = 2;
                hexWrenchState = 2;
                SavingState();
                buttonItemHexWrench.GetComponent<Image>().color =
                            new Color(1f, 1f, 1f, 0.2f);
                selectedItem = "no";
                imageItemFrame.transform.localPosition = new Vector3(-500f, -500f, 0f);
                panelAboutItemBase.transform.localPosition = new Vector3(-3000f, -1000f, 0f);
                buttonItemGreenBox.GetComponent<Image>().sprite = pictureGreenBoxWithoutBolt;
            }
        }
        else if (itemName == "chalkboardEraser")
        {
            if (smallChalkboardState == 0 && selectedItem == "chalkboardEraser")
            {
                selectedItem = "no";
                imageItemFrame.transform.localPosition = new Vector3(-500f, -500f, 0f);
                chalkboardEraserState = 2;
                smallChalkboardState = 1;
                SavingState();
                buttonItemChalkboardEraser.GetComponent<Image>().color =
                            new Color(1f, 1f, 1f, 0.2f);
                imageSmallChalkboard.GetComponent<Image>().sprite = pictureSmallChalkboardErased;
                imageWall1SmallChalkboard.SetActive(true);
            }
        }
        else if (itemName == "canOpener")
        {
            if (canAndSmallKeyState == 1 && selectedItem == "canOpener")
            {
                soundManager.PlaySoundEffect(soundUseHexWrenchCanOpenerSmallKey);
                selectedItem = "no";
                imageItemFrame.transform.localPosition = new Vector3(-500f, -500f, 0f);
                canOpenerState = 2;
                canAndSmallKeyState = 2;
                SavingState();
                buttonItemCanOpener.GetComponent<Image>().color =
                            new Color(1f, 1f, 1f, 0.2f);
                buttonItemCanAndSmallKey.GetComponent<Image>().sprite = pictureOpenedCan;
                panelAboutItemBase.transform.localPosition = new Vector3(-9000f, -1000f, 0f);
            }
        }
        else if (itemName == "smallKey")
        {
            // The small key (state 3, not the can) counts as used only while the wall box is
            // locked. It puts canAndSmallKey into its final state 4 and opens the unlocked wall
            // box view.
            if (wallBoxState == 0 && selectedItem == "canAndSmallKey" && canAndSmallKeyState == 3)
            {
                soundManager.PlaySoundEffect(soundUseHexWrenchCanOpenerSmallKey);
                selectedItem = "no";
                imageItemFrame.transform.localPosition = new Vector3(-500f, -500f, 0f);
                canAndSmallKeyState = 4;
                wallBoxState = 1;
                SavingState();
                buttonItemCanAndSmallKey.GetComponent<Image>().color =
                            new Color(1f, 1f, 1f, 0.2f);
                currentPlace = wallNumberWallBoxUnlocked;
                DisplayWall();
            }
        }
        else if (itemName == "exitKey")
        {
            // The exit key sets exitState. The next exitDoor tap then plays the ending instead of
            // showing the keyhole.
            if (exitState == 0 && selectedItem == "exitKey")
            {
                soundManager.PlaySoundEffect(soundUnlock);
                selectedItem = "no";
                imageItemFrame.transform.localPosition = new Vector3(-500f, -500f, 0f);
                exitKeyState = 2;
                exitState = 1;
                SavingState();
                buttonItemExitKey.GetComponent<Image>().color =
                            new Color(1f, 1f, 1f, 0.2f);
                currentPlace = wallNumberBasement;
                DisplayWall();
            }
        }
    }

    //引数に指定した値に、現在地点を表す変数を変え、
    //DisplayWall関数を使い見た目を調整している
    public void PressClickPoint(int number)
    {
        // Jumps straight to any place ID with no sound. Scene click points pass the target place
        // number.
        currentPlace = number;
        DisplayWall();
    }

    //以下、画面移動ボタンが押されたときに呼ばれるメソッド。
    //現在地点を表す変数を進行方向に対応するように移動させ、
    //DisplayWall関数を呼び出して見た目に反映させている。

    public void PressButtonLeft()
    {
        // Walls 1 to 4 form a ring. Left goes 1→4→3→2→1 and right goes the other way. Other places
        // are not moved, but the view is still redrawn.
        switch (currentPlace)
        {

            case wallNumberWall1:
                currentPlace = wallNumberWall4;
                break;

            case wallNumberWall2:
                currentPlace = wallNumberWall1;
                break;

            case wallNumberWall3:
                currentPlace = wallNumberWall2;
                break;

            case wallNumberWall4:
                currentPlace = wallNumberWall3;
                break;
        }
        DisplayWall();
    }

    public void PressButtonRight()
    {
        switch (currentPlace)
        {

            case wallNumberWall1:
                currentPlace = wallNumberWall2;
                break;

            case wallNumberWall2:
                currentPlace = wallNumberWall3;
                break;

            case wallNumberWall3:
                currentPlace = wallNumberWall4;
                break;

            case wallNumberWall4:
                currentPlace = wallNumberWall1;
                break;
        }
        DisplayWall();
    }

    /// <summary>
    /// Down returns each close-up to its parent view. The button exists only on non-wall views,
    /// because DisplayWall hides it on walls 1 to 4.
    /// </summary>
    public void PressButtonDown()
    {

        switch (currentPlace)
        {

            case wallNumberDesk1:
                currentPlace = wallNumberWall1;
                break;

            case wallNumberDesk2:
                currentPlace = wallNumberWall1;
                break;

            case wallNumberDesk3:
                currentPlace = wallNumberWall1;
                break;

            case wallNumberDesk4:
                currentPlace = wallNumberWall1;
                break;

            case wallNumberDesk5:
                currentPlace = wallNumberWall1;
                break;

            case wallNumberDesk6:
                currentPlace = wallNumberWall1;
                break;

            case wallNumberPencil1:
                currentPlace = wallNumberDesk1;
                break;

            case wallNumberPencil2:
                currentPlace = wallNumberDesk2;
                break;

            case wallNumberPencil3:
                currentPlace = wallNumberDesk3;
                break;

            case wallNumberPencil4:
                currentPlace = wallNumberDesk4;
                break;

            case wallNumberPencil5:
                currentPlace = wallNumberDesk5;
                break;

            case wallNumberPencil6:
                currentPlace = wallNumberDesk6;
                break;

            case wallNumberWall2Desk1:
                currentPlace = wallNumberWall2;
                break;

            case wallNumberDogPicture:
                currentPlace = wallNumberWall2Desk1;
                break;

            case wallNumberWall2Desk2:
                currentPlace = wallNumberWall2;
                break;

            case wallNumberTelevision:
                currentPlace = wallNumberWall1;
                break;

            case wallNumberCabinet:
                currentPlace = wallNumberWall4;
                break;

            case wallNumberCabinetFront:
                currentPlace = wallNumberCabinet;
                break;

            case wallNumberCabinetDrawer1Buttons:
                // Leaving the cabinet button panel discards a half-entered sequence, so
                // re-entering starts from the first press with the lights cleared.
                cabinetButtonCorrect = 0;
                cabinetButtonPressed = 0;
                imageCabinetLights.GetComponent<Image>().sprite = cabinetLightPictures[0];
                currentPlace = wallNumberCabinetFront;
                break;

            case wallNumberCabinetDrawer1Open:
                currentPlace = wallNumberCabinetFront;
                break;

            case wallNumberCabinetDrawer2Open:
                currentPlace = wallNumberCabinetFront;
                break;

            case wallNumberCabinetDrawer3Open:
                currentPlace = wallNumberCabinetFront;
                break;

            case wallNumberCabinetDrawer4Open:
                currentPlace = wallNumberCabinetFront;
                break;

            case wallNumberCabinetDrawer5Open:
                currentPlace = wallNumberCabinetFront;
                break;

            case wallNumberCabinetDrawer6Open:
                currentPlace = wallNumberCabinetFront;
                break;

            case wallNumberLocker:
                currentPlace = wallNumberWall3;
                break;

            case wallNumberLockerButtons:
                currentPlace = wallNumberLocker;
                break;

            case wallNumberLockerOpen:
                currentPlace = wallNumberLocker;
                break;

            case wallNumberLockerShelf:
                currentPlace = wallNumberLockerOpen;
                break;

            case wallNumberLockerLetters:
                currentPlace = wallNumberLockerOpen;
                break;

            case wallNumberSmallChalkboard:
                currentPlace = wallNumberWall1;
                break;

            case wallNumberRedBox:
                currentPlace = wallNumberWall4;
                break;

            case wallNumberRedBoxButtons:
                currentPlace = wallNumberRedBox;
                break;

            case wallNumberRedBoxOpen:
                currentPlace = wallNumberRedBox;
                break;

            case wallNumberBlueBox:
                currentPlace = wallNumberLockerOpen;
                break;

            case wallNumberBlueBoxButtons:
                // The blue box panel likewise resets its partial sequence on exit.
                blueBoxButtonCorrect = 0;
                blueBoxButtonPressed = 0;
                imageBlueBoxLights.GetComponent<Image>().sprite = blueBoxLightPictures[0];
                currentPlace = wallNumberBlueBox;
                break;

            case wallNumberBlueBoxOpen:
                currentPlace = wallNumberBlueBox;
                break;

            case wallNumberWallBox:
                currentPlace = wallNumberWall3;
                break;

            case wallNumberWallBoxUnlocked:
                currentPlace = wallNumberWall3;
                break;

            case wallNumberWallBoxOpen:
                currentPlace = wallNumberWallBoxUnlocked;
                break;

            case wallNumberBirdPicture:
                currentPlace = wallNumberWall3;
                break;

            case wallNumberLockerStairway:
                currentPlace = wallNumberWall3;
                break;

            case wallNumberBasement:
                currentPlace = wallNumberLockerStairway;
                break;

            case wallNumberBlueDrumLetters:
                currentPlace = wallNumberBasement;
                break;

            case wallNumberExitKeyhole:
                currentPlace = wallNumberBasement;
                break;

            case wallNumberSafe:
                currentPlace = wallNumberWall1;
                break;

            case wallNumberSafeButtons:
                currentPlace = wallNumberSafe;
                break;

            case wallNumberSafeOpen:
                currentPlace = wallNumberSafe;
                break;

        }
        DisplayWall();
    }

    //現在地点を表す変数に合わせて現在位置を表示させる。
    public void DisplayWall()
    {
        // The walls panel is a grid of 1000-unit screens. x = -1000 × column and y = 1000 × row.
        // Example: place 22 is column 1, row 3, at (-1000, 3000). Walls 1 to 4 enable left and
        // right navigation, and every other place enables only Down.
        switch (currentPlace)
        {
            case wallNumberWall1:
                panelWalls.transform.localPosition = new Vector3(0f, 0f, 0f);
                EnableButtonLeftRight();
                break;

            case wallNumberWall2:
                panelWalls.transform.localPosition = new Vector3(-1000f, 0f, 0f);
                EnableButtonLeftRight();
                break;

            case wallNumberWall3:
                panelWalls.transform.localPosition = new Vector3(-2000f, 0f, 0f);
                EnableButtonLeftRight();
                break;

            case wallNumberWall4:
                panelWalls.transform.localPosition = new Vector3(-3000f, 0f, 0f);
                EnableButtonLeftRight();
                break;

            case wallNumberDesk1:
                panelWalls.transform.localPosition = new Vector3(-4000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberDesk2:
                panelWalls.transform.localPosition = new Vector3(-5000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberDesk3:
                panelWalls.transform.localPosition = new Vector3(-6000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberDesk4:
                panelWalls.transform.localPosition = new Vector3(-7000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberDesk5:
                panelWalls.transform.localPosition = new Vector3(-8000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberDesk6:
                panelWalls.transform.localPosition = new Vector3(-9000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberPencil1:
                panelWalls.transform.localPosition = new Vector3(-10000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberPencil2:
                panelWalls.transform.localPosition = new Vector3(-11000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberPencil3:
                panelWalls.transform.localPosition = new Vector3(-12000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberPencil4:
                panelWalls.transform.localPosition = new Vector3(-13000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberPencil5:
                panelWalls.transform.localPosition = new Vector3(-14000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberPencil6:
                panelWalls.transform.localPosition = new Vector3(-15000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberTelevision:
                panelWalls.transform.localPosition = new Vector3(-16000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberSmallChalkboard:
                panelWalls.transform.localPosition = new Vector3(-17000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberSafe:
                panelWalls.transform.localPosition = new Vector3(-18000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberSafeButtons:
                panelWalls.transform.localPosition = new Vector3(-19000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberSafeOpen:
                panelWalls.transform.localPosition = new Vector3(-20000f, 0f, 0f);
                EnableButtonDown();
                break;

            case wallNumberWall2Desk1:
                panelWalls.transform.localPosition = new Vector3(0f, 1000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberDogPicture:
                panelWalls.transform.localPosition = new Vector3(-1000f, 1000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberWall2Desk2:
                panelWalls.transform.localPosition = new Vector3(-2000f, 1000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberLocker:
                panelWalls.transform.localPosition = new Vector3(0f, 2000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberLockerButtons:
                panelWalls.transform.localPosition = new Vector3(-1000f, 2000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberLockerOpen:
                panelWalls.transform.localPosition = new Vector3(-2000f, 2000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberLockerShelf:
                panelWalls.transform.localPosition = new Vector3(-3000f, 2000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberLockerLetters:
                panelWalls.transform.localPosition = new Vector3(-4000f, 2000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberBlueBox:
                panelWalls.transform.localPosition = new Vector3(-5000f, 2000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberBlueBoxButtons:
                panelWalls.transform.localPosition = new Vector3(-6000f, 2000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberBlueBoxOpen:
                panelWalls.transform.localPosition = new Vector3(-7000f, 2000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberWallBox:
                panelWalls.transform.localPosition = new Vector3(-8000f, 2000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberWallBoxUnlocked:
                panelWalls.transform.localPosition = new Vector3(-9000f, 2000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberWallBoxOpen:
                panelWalls.transform.localPosition = new Vector3(-10000f, 2000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberBirdPicture:
                panelWalls.transform.localPosition = new Vector3(-11000f, 2000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberLockerStairway:
                panelWalls.transform.localPosition = new Vector3(-12000f, 2000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberCabinet:
                panelWalls.transform.localPosition = new Vector3(0f, 3000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberCabinetFront:
                panelWalls.transform.localPosition = new Vector3(-1000f, 3000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberCabinetDrawer1Buttons:
                panelWalls.transform.localPosition = new Vector3(-2000f, 3000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberCabinetDrawer1Open:
                panelWalls.transform.localPosition = new Vector3(-3000f, 3000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberCabinetDrawer2Open:
                panelWalls.transform.localPosition = new Vector3(-4000f, 3000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberCabinetDrawer3Open:
                panelWalls.transform.localPosition = new Vector3(-5000f, 3000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberCabinetDrawer4Open:
                panelWalls.transform.localPosition = new Vector3(-6000f, 3000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberCabinetDrawer5Open:
                panelWalls.transform.localPosition = new Vector3(-7000f, 3000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberCabinetDrawer6Open:
                panelWalls.transform.localPosition = new Vector3(-8000f, 3000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberRedBox:
                panelWalls.transform.localPosition = new Vector3(-9000f, 3000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberRedBoxButtons:
                panelWalls.transform.localPosition = new Vector3(-10000f, 3000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberRedBoxOpen:
                panelWalls.transform.localPosition = new Vector3(-11000f, 3000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberBasement:
                panelWalls.transform.localPosition = new Vector3(0f, 4000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberBlueDrumLetters:
                panelWalls.transform.localPosition = new Vector3(-1000f, 4000f, 0f);
                EnableButtonDown();
                break;

            case wallNumberExitKeyhole:
                panelWalls.transform.localPosition = new Vector3(-2000f, 4000f, 0f);
                EnableButtonDown();
                break;

        }
    }

    //ここから画面移動ボタンの状態の切り替え用の関数をまとめているスクリプトの始まり

    public void EnableButtonLeftRight()
    {
        // Only one set of navigation buttons shows at a time: the side arrows on walls, or the
        // down arrow on close-ups.
        buttonDown.SetActive(false);
        buttonLeft.SetActive(true);
        buttonRight.SetActive(true);
    }

    public void EnableButtonDown()
    {
        buttonLeft.SetActive(false);
        buttonRight.SetActive(false);
        buttonDown.SetActive(true);
    }

    /// <summary>
    /// Same as PressClickPoint but plays an entry sound first: the drawer sound for cabinet drawers
    /// 2 to 6 (places 25 to 29), and the opening sound for the open wall box (44).
    /// </summary>
    public void PressClickPointWithSound(int wallNumber)
    {
        switch (wallNumber)
        {
            case wallNumberCabinetDrawer2Open:
            case wallNumberCabinetDrawer3Open:
            case wallNumberCabinetDrawer4Open:
            case wallNumberCabinetDrawer5Open:
            case wallNumberCabinetDrawer6Open:
                soundManager.PlaySoundEffect(soundDrawer);
                break;

            case wallNumberWallBoxOpen:
                soundManager.PlaySoundEffect(soundSafeAndWallBoxOpen);
                break;
        }
        currentPlace = wallNumber;
        DisplayWall();
    }
    //ここで画面移動ボタンの状態の切り替え用の関数をまとめているスクリプトが終わり

    //ここから一番左下のメニューボタンを押した際に呼ばれる関数のスクリプトの始まり

    public void PressMenuButton(int buttonNumber)
    {
        // The menu panel uses the same 1000-unit paging. Row y = -2000 holds the menu pages, and
        // (0, 0) moves it back out of view. Cases 3 to 5 toggle settings and save them at once.
        switch (buttonNumber)
        {
            case 0:
                panelMenuBase.transform.localPosition = new Vector3(0f, -2000f, 0f);
                break;

            case 1:
                panelMenuBase.transform.localPosition = new Vector3(0f, 0f, 0f);
                break;

            case 2:
                panelMenuBase.transform.localPosition = new Vector3(-1000f, -2000f, 0f);
                break;

            case 3:
                if (PreLoadManager.getMusicState() == 0)
                {
                    PreLoadManager.setMusicState(1);
                    musicManager.PlayMusic();
                    textMusicState.GetComponent<Text>().text = "BGM ON";
                }
                else
                {
                    PreLoadManager.setMusicState(0);
                    musicManager.StopMusic();
                    textMusicState.GetComponent<Text>().text = "BGM OFF";

                }
                // Settings are stored under their own keys, separate from the progress string, so
                // they survive a new game.
                PlayerPrefs.SetInt("CLASSROOMMUSICSTATE", PreLoadManager.getMusicState());
                break;

            case 4:
                if (PreLoadManager.getSoundState() == 0)
                {
                    PreLoadManager.setSoundState(1);
                    textSoundState.GetComponent<Text>().text = "SE ON";
                }
                else
                {
                    PreLoadManager.setSoundState(0);
                    textSoundState.GetComponent<Text>().text = "SE OFF";
                }
                PlayerPrefs.SetInt("CLASSROOMSOUNDSTATE", PreLoadManager.getSoundState());
                break;

            case 5:
                // This menu toggle rewrites the menu texts but not the story text. The story
                // panel's own switch is SwitchLanguage.
                if (PreLoadManager.getLanguageState() == 0)
                {
                    PreLoadManager.setLanguageState(1);
                    textLanguageState.GetComponent<Text>().text = "JAPANESE";
                    textHowToPlay1.GetComponent<Text>().text =
                    "操作は画面タップのみです。\n" +
                    "セーブは自動的に行われます。";
                    textHowToPlay2.GetComponent<Text>().text =
                    "入手したアイテムをタップすると、\n" +
                    "アイテムが選択された状態になります。\n" +
                    "アイテムが選択された状態で\n" +
                    "画面をタップすると、\n" +
                    "アイテムを使用できる場合があります。";
                    textHowToPlay3.GetComponent<Text>().text =
                    "選択されたアイテムを\n" +
                    "もう一度タップすると、\n" +
                    "拡大表示して調べることができます。\n" +
                    "右上のXボタンをタップすると、\n" +
                    "拡大表示を消すことが出来ます。";
                    textHowToPlay4.GetComponent<Text>().text =
                    "拡大表示されたアイテムに\n" +
                    "別のアイテムを使用することが\n" +
                    "出来る場合があります。";
                    textCredits.GetComponent<Text>().text =
                    "効果音\n" +
                    "ザ・マッチメイカァズ2nd\n" +
                    "（osabisi.sakura.ne.jp/m2/）\n" +
                    "無料効果音で遊ぼう！（taira-komori.jpn.org）\n" +
                    "\n" +
                    "写真素材\n" +
                    "フリー素材ぱくたそ（www.pakutaso.com）\n" +
                    "\n" +
                    "テクスチャ\n" +
                    "フリーテクスチャ素材館（free-texture.net）\n" +
                    "\n" +
                    "BGMとジングル\n" +
                    "DOVA-SYNDROME（dova-s.jp）\n" +
                    "\n" +
                    "フォント\n" +
                    "M+ FONTS（mplus-fonts.osdn.jp）";

                }
                else
                {
                    PreLoadManager.setLanguageState(0);
                    textLanguageState.GetComponent<Text>().text = "ENGLISH";
                    textHowToPlay1.GetComponent<Text>().text =
                    "This game is played by tapping the screen.\n" +
                    "Your progress is saved automatically.";
                    textHowToPlay2.GetComponent<Text>().text =
                    "When you tap the acquired item, the item is selected.\n" +
                    "If you tap the screen when the item is selected, you may be able to use the item.";
                    textHowToPlay3.GetComponent<Text>().text =
                    "If you tap the selected item again, you can enlarge it and check it.\n" +
                    "By tapping the X button on the upper right, you can erase the enlarged display.";
                    textHowToPlay4.GetComponent<Text>().text =
                    "Sometimes it is possible to use another item for the enlarged item.";
                    textCredits.GetComponent<Text>().text =
                    "Sound Effect\n" +
                    "ザ・マッチメイカァズ2nd\n" +
                    "（osabisi.sakura.ne.jp/m2/）\n" +
                    "無料効果音で遊ぼう！（taira-komori.jpn.org）\n" +
                    "\n" +
                    "Photo Material\n" +
                    "フリー素材ぱくたそ（www.pakutaso.com）\n" +
                    "\n" +
                    "Texture\n" +
                    "フリーテクスチャ素材館（free-texture.net）\n" +
                    "\n" +
                    "BGM & Jingle\n" +
                    "DOVA-SYNDROME（dova-s.jp）\n" +
                    "\n" +
                    "Fonts\n" +
                    "M+ FONTS（mplus-fonts.osdn.jp）";

                }
                PlayerPrefs.SetInt("CLASSROOMLANGUAGESTATE", PreLoadManager.getLanguageState());
                break;

            case 6:
                panelMenuBase.transform.localPosition = new Vector3(-5000f, -2000f, 0f);
                break;

            case 7:
                //ゲームシーンで使用する音楽をオフにし、
                //重複して音楽が再生されないように設定する
                musicManager.IsMusicFading = true;
                SceneManager.LoadScene("TitleScene");
                break;

            case 8:
                panelMenuBase.transform.localPosition = new Vector3(-2000f, -2000f, 0f);
                break;

            case 9:
                panelMenuBase.transform.localPosition = new Vector3(-3000f, -2000f, 0f);
                break;

            case 10:
                panelMenuBase.transform.localPosition = new Vector3(-4000f, -2000f, 0f);
                break;
        }
    }
    //ここまでが一番左下のメニューボタンを押した際に呼ばれる関数のスクリプト

    //以下、スタートボタンを押した時に関数
    public void PressButtonStart()
    {
        // Starting a new game writes the all-zero state immediately, so the next launch finds save
        // data and skips the story.
        Destroy(panelStory);
        SavingState();
    }

    //以下、ストーリー画面の言語切り替えボタンを押したら切り替わる関数。
    //メニュー画面の表示もあわせて切り替える。
    public void SwitchLanguage()
    {
        // Same toggle as menu case 5, but it also updates the story panel's switch label and story
        // text.
        if (PreLoadManager.getLanguageState() == 0)
        {
            PreLoadManager.setLanguageState(1);
            textLanguageState.GetComponent<Text>().text = "JAPANESE";
            textLanguageStateInPanelStory.GetComponent<Text>().text = "JAPANESE";
            textHowToPlay1.GetComponent<Text>().text =
            "操作は画面タップのみです。\n" +
            "セーブは自動的に行われます。";
            textHowToPlay2.GetComponent<Text>().text =
            "入手したアイテムをタップすると、\n" +
            "アイテムが選択された状態になります。\n" +
            "アイテムが選択された状態で\n" +
            "画面をタップすると、\n" +
            "アイテムを使用できる場合があります。";
            textHowToPlay3.GetComponent<Text>().text =
            "選択されたアイテムを\n" +
            "もう一度タップすると、\n" +
            "拡大表示して調べることができます。\n" +
            "右上のXボタンをタップすると、\n" +
            "拡大表示を消すことが出来ます。";
            textHowToPlay4.GetComponent<Text>().text =
            "拡大表示されたアイテムに\n" +
            "別のアイテムを使用することが\n" +
            "出来る場合があります。";
            textCredits.GetComponent<Text>().text =
            "効果音\n" +
            "ザ・マッチメイカァズ2nd\n" +
            "（osabisi.sakura.ne.jp/m2/）\n" +
            "無料効果音で遊ぼう！（taira-komori.jpn.org）\n" +
            "\n" +
            "写真素材\n" +
            "フリー素材ぱくたそ（www.pakutaso.com）\n" +
            "\n" +
            "テクスチャ\n" +
            "フリーテクスチャ素材館（free-texture.net）\n" +
            "\n" +
            "BGMとジングル\n" +
            "DOVA-SYNDROME（dova-s.jp）\n" +
            "\n" +
            "フォント\n" +
            "M+ FONTS（mplus-fonts.osdn.jp）";
            textStory.GetComponent<Text>().text =
            "目が覚めたら、\n" +
            "なぜか見知らぬ\n" +
            "教室のような部屋に\n" +
            "閉じ込められていた。\n" +
            "\n" +
            "扉も窓も見当たらないが、\n" +
            "何とかして脱出しなければ…";
        }
        else
        {
            PreLoadManager.setLanguageState(0);
            textLanguageState.GetComponent<Text>().text = "ENGLISH";
            textLanguageStateInPanelStory.GetComponent<Text>().text = "ENGLISH";
            textHowToPlay1.GetComponent<Text>().text =
            "This game is played by tapping the screen.\n" +
            "Your progress is saved automatically.";
            textHowToPlay2.GetComponent<Text>().text =
            "When you tap the acquired item, the item is selected.\n" +
            "If you tap the screen when the item is selected, you may be able to use the item.";
            textHowToPlay3.GetComponent<Text>().text =
            "If you tap the selected item again, you can enlarge it and check it.\n" +
            "By tapping the X button on the upper right, you can erase the enlarged display.";
            textHowToPlay4.GetComponent<Text>().text =
            "Sometimes it is possible to use another item for the enlarged item.";
            textCredits.GetComponent<Text>().text =
            "Sound Effect\n" +
            "ザ・マッチメイカァズ2nd\n" +
            "（osabisi.sakura.ne.jp/m2/）\n" +
            "無料効果音で遊ぼう！（taira-komori.jpn.org）\n" +
            "\n" +
            "Photo Material\n" +
            "フリー素材ぱくたそ（www.pakutaso.com）\n" +
            "\n" +
            "Texture\n" +
            "フリーテクスチャ素材館（free-texture.net）\n" +
            "\n" +
            "BGM & Jingle\n" +
            "DOVA-SYNDROME（dova-s.jp）\n" +
            "\n" +
            "Fonts\n" +
            "M+ FONTS（mplus-fonts.osdn.jp）";
            textStory.GetComponent<Text>().text =
            "When I woke up, I was trapped in " +
            "a room like a strange classroom.\n" +
            "I don't see any doors or windows, " +
            "but I have to escape somehow...";
        }
        PlayerPrefs.SetInt("CLASSROOMLANGUAGESTATE", PreLoadManager.getLanguageState());
    }

    //以下、ヒントを見る関数。
    public void PressHint(int hintNumber)
    {
        //広告ボタンを押したらの広告を呼び出し
        adMobInterstital.interstitialShow();
        switch (hintNumber)
        {
            case 1:
                panelMenuBase.transform.localPosition = new Vector3(-6000f, -2000f, 0f);
                break;

            case 2:
                panelMenuBase.transform.localPosition = new Vector3(-7000f, -2000f, 0f);
                break;

            case 3:
                panelMenuBase.transform.localPosition = new Vector3(-8000f, -2000f, 0f);
                break;

            case 4:
                panelMenuBase.transform.localPosition = new Vector3(-9000f, -2000f, 0f);
                break;

            case 5:
                panelMenuBase.transform.localPosition = new Vector3(-10000f, -2000f, 0f);
                break;

            case 6:
                panelMenuBase.transform.localPosition = new Vector3(-11000f, -2000f, 0f);
                break;
        }
    }

    //ゲームのセーブは必要なデータを , で切り分けた文字列をつくることで
    //ゲームの状態からデータを取得している。

    public void SavingState()
    {
        // Field order defines the save format that Start parses by index: 16 integers. Adding or
        // reordering fields means changing both places together.
        StringBuilder savingData = new StringBuilder();
        savingData.Append(remoteControllerState);
        savingData.Append(",");
        savingData.Append(greenBoxState);
        savingData.Append(",");
        savingData.Append(chalkboardEraserState);
        savingData.Append(",");
        savingData.Append(hexWrenchState);
        savingData.Append(",");
        savingData.Append(canOpenerState);
        savingData.Append(",");
        savingData.Append(canAndSmallKeyState);
        savingData.Append(",");
        savingData.Append(exitKeyState);
        savingData.Append(",");
        savingData.Append(lockerState);
        savingData.Append(",");
        savingData.Append(cabinetDrawer1State);
        savingData.Append(",");
        savingData.Append(smallChalkboardState);
        savingData.Append(",");
        savingData.Append(redBoxState);
        savingData.Append(",");
        savingData.Append(blueBoxState);
        savingData.Append(",");
        savingData.Append(wallBoxState);
        savingData.Append(",");
        savingData.Append(lockerStairwayState);
        savingData.Append(",");
        savingData.Append(safeState);
        savingData.Append(",");
        savingData.Append(exitState);
        PlayerPrefs.SetString("CLASSROOMSAVEDATA", savingData.ToString());
        // Flushes to disk now rather than waiting for a normal quit, so progress survives if the
        // app is killed.
        PlayerPrefs.Save();
    }

}
