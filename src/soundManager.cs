using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Kept across scene loads. Other scripts find it by the "soundManager" tag rather than by
/// reference.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public AudioClip button;
    public AudioClip unlock;
    public AudioClip safeAndWallBoxOpen;
    public AudioClip getItem;
    public AudioClip boxOpen;
    public AudioClip lockerOpen;
    public AudioClip useHexWrenchCanOpenerSmallKey;
    public AudioClip lockersMove;
    public AudioClip doorOpen;
    public AudioClip drawer;
    public AudioClip jingle;

    /// <summary>
    /// Callers pass these numbers as literals; for example, LockerAnimation passes 8 for
    /// lockersMove. Renumbering changes which clip those callers play.
    /// </summary>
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
    private const int soundJingle = 11;

    private AudioSource audioSource;

    // Use this for initialization
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    // Use this for initialization
    void Start ()
    {
        audioSource = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void PlaySoundEffect(int soundNumber)
    {
        // The setting is checked on every call, so turning sound off affects only later calls.
        // TitleManager calls StopSoundEffect to cut what is already playing.
        if (PreLoadManager.getSoundState() == 0)
        {
            return;
        }

        // Any number outside 1 to 11 plays nothing.
        switch (soundNumber)
        {
            case soundButton:
                // PlayOneShot lets several effects overlap on the one AudioSource.
                audioSource.PlayOneShot(button);
                break;
            case soundUnlock:
                audioSource.PlayOneShot(unlock);
                break;
            case soundSafeAndWallBoxOpen:
                audioSource.PlayOneShot(safeAndWallBoxOpen);
                break;
            case soundGetItem:
                audioSource.PlayOneShot(getItem);
                break;
            case soundBoxOpen:
                audioSource.PlayOneShot(boxOpen);
                break;
            case soundLockerOpen:
                audioSource.PlayOneShot(lockerOpen);
                break;
            case soundUseHexWrenchCanOpenerSmallKey:
                audioSource.PlayOneShot(useHexWrenchCanOpenerSmallKey);
                break;
            case soundLockersMove:
                audioSource.PlayOneShot(lockersMove);
                break;
            case soundDoorOpen:
                audioSource.PlayOneShot(doorOpen);
                break;
            case soundDrawer:
                audioSource.PlayOneShot(drawer);
                break;
            case soundJingle:
                audioSource.PlayOneShot(jingle);
                break;
        }
    }

    /// <summary>
    /// Called from the title screen when sound effects are switched off.
    /// </summary>
    public void StopSoundEffect()
    {
        audioSource.Stop();
    }
}
