/*
 * Fades a black UI Image from opaque to transparent over fadeTime seconds, then destroys its
 * GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeInB : MonoBehaviour
{
    private float fadeTime = 1.0f;
    private float alpha = 1.0f;

    void Start()
    {
        
    }

    void Update()
    {
        alpha -= Time.deltaTime / fadeTime;

        // The object is destroyed once alpha reaches zero.
        if(alpha <= 0)
        {
            Destroy(gameObject);
        }
        else
        {
            gameObject.GetComponent<Image>().color = new Color(0, 0, 0, alpha);
        }
    }
}
