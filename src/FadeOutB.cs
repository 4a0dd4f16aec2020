/*
 * Fades a white UI Image from transparent to opaque over one second, then loads EndingScene.
 * isFading ends the fade so the load is requested once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FadeOutB : MonoBehaviour
{
    private float alpha = 0f;
    private float fadeTime = 1f;
    private bool isFading = true;

    void Start()
    {
        
    }

    void Update()
    {
        if(isFading)
        {
            // With fadeTime 1, alpha rises by 1 per second.
            alpha += Time.deltaTime / fadeTime;

            if(alpha >= 1)
            {
                // Alpha is set to exactly 1, since the last step can overshoot.
                gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                isFading = false;

                SceneManager.LoadScene("EndingScene");
            }
            else
            {
                gameObject.GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            }
        }        
    }
}
