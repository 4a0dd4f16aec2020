using UnityEngine;
using UnityEngine.UI;

public class TelevisonAnimationManager : MonoBehaviour
{
    private float elapsedTime;
    private int count;
    public Sprite[] televisonScreenPictures;
    public GameObject panelTelevisionAnimation;

    // Use this for initialization
    void Start ()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (count <= 12)
        {
            elapsedTime += Time.deltaTime;

            // Advances one frame per second, carrying any overshoot into the next frame.
            if (elapsedTime >= 1)
            {
                elapsedTime--;
                count++;
                // count reaches 13 here, so televisonScreenPictures needs at least 14 sprites.
                gameObject.GetComponent<Image>().sprite = televisonScreenPictures[count];
            }
        }
        else
        {
            // Resetting before hiding lets the panel replay from frame 0 when it is activated
            // again.
            elapsedTime = 0;
            count = 0;
            gameObject.GetComponent<Image>().sprite = televisonScreenPictures[0];
            panelTelevisionAnimation.SetActive(false);
        }
    }

    public float ElapsedTime
    {
        set
        {
            elapsedTime = value;
        }
        get
        {
            return elapsedTime;
        }
    }

    public int Count
    {
        set
        {
            count = value;
        }
        get
        {
            return count;
        }
    }

    /// <summary>
    /// Pushing count past 12 sends the next Update into the reset branch, which also hides the
    /// panel.
    /// </summary>
    public void EndTelevisionAnimation()
    {
        count = 13;
    }
}
