// The host's part, in place of the scene files, which are not written: builds each scene's objects
// in code, with blank sprites and silent clips in place of art and sound.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    // How many frames each animation's script reads.
    private static readonly Dictionary<string, int> spriteCounts = new Dictionary<string, int>
    {
        { "lockerPictures", 17 },
        { "televisonScreenPictures", 14 },
        { "cabinetLightPictures", 6 },
        { "blueBoxLightPictures", 6 },
    };

    private static readonly string[] hiddenInGameScene =
    {
        "buttonDown", "buttonGoDownstairs", "buttonItemRemoteController", "buttonItemGreenBox",
        "buttonItemChalkboardEraser", "buttonItemHexWrench", "buttonItemCanOpener",
        "buttonItemCanAndSmallKey", "buttonItemExitKey", "panelTelevisionAnimation",
        "panelLockerAnimation", "panelExitOpen", "imageWall1SmallChalkboard", "panelFadeOutB",
    };

    // One object per field name within a scene.
    private static Dictionary<string, GameObject> sceneObjects;

    public static void Build(string sceneName)
    {
        sceneObjects = new Dictionary<string, GameObject>();

        switch (sceneName)
        {
            case "PreLoadScene":
                new GameObject("preLoadManager").AddComponent<PreLoadManager>();
                Fill(Manager("soundManager").AddComponent<SoundManager>());
                GameObject music = Manager("musicManager");
                music.GetComponent<AudioSource>().clip = new AudioClip { name = "music" };
                music.AddComponent<MusicManager>();
                break;

            case "TitleScene":
                Fill(new GameObject("titleManager").AddComponent<TitleManager>());
                Find("panelFadeOutA").AddComponent<FadeOutA>();
                Find("panelFadeOutA").SetActive(false);
                break;

            case "GameScene":
                Fill(new GameObject("gameManager").AddComponent<GameManager>());
                Fill(Find("imageTelevisonScreen", "panelTelevisionAnimation").AddComponent<TelevisonAnimationManager>());
                Fill(Find("imageLockerAnimation", "panelLockerAnimation").AddComponent<LockerAnimation>());
                Find("adMobInterstitialObject").AddComponent<AdMobInterstitial>();
                Find("panelFadeOutB").AddComponent<FadeOutB>();
                // Clear white until its fade to the ending.
                Find("panelFadeOutB").GetComponent<Image>().color = new Color(1, 1, 1, 0);
                // No item is selected at first, so the frame stands where the scripts hide it.
                Find("imageItemFrame").transform.localPosition = new Vector3(-500f, -500f, 0f);

                foreach (string name in hiddenInGameScene)
                {
                    Find(name).SetActive(false);
                }

                Find("panelFadeInB").GetComponent<Image>().color = new Color(0, 0, 0, 1);
                Find("panelFadeInB").AddComponent<FadeInB>();
                break;

            case "EndingScene":
                Find("panelFadeInC").AddComponent<FadeInC>();
                break;
        }
    }

    /// <summary>
    /// A manager of PreLoadScene, tagged with its own name and with its AudioSource.
    /// </summary>
    private static GameObject Manager(string name)
    {
        GameObject manager = new GameObject(name);
        manager.tag = name;
        manager.AddComponent<AudioSource>();
        return manager;
    }

    /// <summary>
    /// The scene's object of that name, made at first ask: with a Text when the name starts with
    /// "text", else with an Image.
    /// </summary>
    private static GameObject Find(string name, string parentName = null)
    {
        GameObject gameObject;

        if (!sceneObjects.TryGetValue(name, out gameObject))
        {
            gameObject = new GameObject(name);

            if (name.StartsWith("text"))
            {
                gameObject.AddComponent<Text>();
            }
            else
            {
                gameObject.AddComponent<Image>();
            }

            sceneObjects[name] = gameObject;
        }

        if (parentName != null)
        {
            gameObject.transform.parent = Find(parentName).transform;
        }

        return gameObject;
    }

    /// <summary>
    /// Sets a script's public fields as the scene's inspector would: each GameObject to the scene's
    /// object of that name, each sprite and clip to a blank one named after the field.
    /// </summary>
    private static void Fill(MonoBehaviour script)
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, Find(field.Name));
            }
            else if (field.FieldType == typeof(Sprite))
            {
                field.SetValue(script, new Sprite { name = field.Name });
            }
            else if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(script, new AudioClip { name = field.Name });
            }
            else if (field.FieldType == typeof(Sprite[]))
            {
                Sprite[] sprites = new Sprite[spriteCounts[field.Name]];

                for (int i = 0; i < sprites.Length; i++)
                {
                    sprites[i] = new Sprite { name = field.Name + i };
                }

                field.SetValue(script, sprites);
            }
        }
    }
}
