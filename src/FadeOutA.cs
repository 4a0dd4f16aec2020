/*
 * Fades a black UI Image from transparent to opaque over half a second, then loads GameScene.
 * isFading ends the fade so the load is requested once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FadeOutA : MonoBehaviour
{
    private float alpha = 0f;
    private float fadeTime = 0.5f;
    private bool isFading = true;

    void Start()
    {
        
    }

    void Update()
    {
        if(isFading)
        {
            // With fadeTime 0.5, alpha rises by 2 per second.
            alpha += Time.deltaTime / fadeTime;

            if(alpha >= 1)
            {
                // Alpha is set to exactly 1, since the last step can overshoot.
                gameObject.GetComponent<Image>().color = new Color(0, 0, 0, 1);
                isFading = false;

                SceneManager.LoadScene("GameScene");
            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color(0, 0, 0, alpha);
            }
        }        
    }
}
