using UnityEngine;
using UnityEngine.SceneManagement;

public class MusicManager : MonoBehaviour
{
    private AudioSource audioSource;
    private bool isMusicFading;
    private float volumeValue = 0.7f;

    // Use this for initialization
    void Awake ()
    {
        // Kept across scene loads so the same source keeps playing between scenes.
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
        if(isMusicFading)
        {
            // Volume drops one unit per second, so a fade from 0.7 takes about 0.7 s.
            volumeValue -= Time.deltaTime;

            // While the flag stays set, Stop runs every frame after volume reaches zero, until
            // PlayMusic clears it.
            if (volumeValue <= 0)
            {
                audioSource.Stop();
            }

            audioSource.volume = volumeValue;
        }
	}

    public void PlayMusic()
    {
        // Clearing the flag before restoring volume keeps Update from lowering it again.
        isMusicFading = false;
        volumeValue = 0.7f;
        audioSource.volume = volumeValue;
        audioSource.Play();
    }

    public void StopMusic()
    {
        audioSource.Stop();
    }

    public bool IsMusicFading
    {
        set
        {
            isMusicFading = value;
        }
        get
        {
            return isMusicFading;
        }
    }
}
