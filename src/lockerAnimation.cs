using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays a one-shot locker sequence at 0.15 s per frame, then hides the panel. Nothing resets
/// count, so it will not replay.
/// </summary>
public class LockerAnimation : MonoBehaviour
{
    private float elapsedTime;
    private int count;
    public Sprite[] lockerPictures;
    public GameObject panelLockerAnimation;
    private SoundManager soundManager;

	// Use this for initialization
	void Start ()
    {
        soundManager = GameObject.FindWithTag("soundManager").GetComponent<SoundManager>();
    }

    // Update is called once per frame
    void Update()
    {
        if(count <= 15)
        {
            elapsedTime += Time.deltaTime;

            // Subtracting the interval instead of zeroing carries leftover time into the next
            // frame.
            if (elapsedTime >= 0.15f)
            {
                elapsedTime -= 0.15f;
                count++;

                if (count == 3)
                {
                    soundManager.PlaySoundEffect(8);
                }

                // count reaches 16 here, so lockerPictures needs at least 17 sprites.
                gameObject.GetComponent<Image>().sprite = lockerPictures[count];
            }
        }
        else
        {
            panelLockerAnimation.SetActive(false);
        }
    }
}
