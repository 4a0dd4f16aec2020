// Stand-in for the Unity engine, not Unity's own code: sprites, clips, sound and the UI's image and
// text. Clips are silent and not timed: what a source plays sounds until Stop.
using System;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        private float currentVolume = 1f;
        private bool playing;

        public AudioClip clip { get; set; }

        /// <summary>
        /// Kept between 0 and 1, as in Unity.
        /// </summary>
        public float volume
        {
            get { return currentVolume; }
            set
            {
                float clamped = Math.Clamp(value, 0f, 1f);
                Engine.Report(gameObject, "volume", Number.Format(currentVolume), Number.Format(clamped));
                currentVolume = clamped;
            }
        }

        public void Play()
        {
            playing = true;
            Engine.Report(gameObject, "play", null, clip.name);
        }

        public void PlayOneShot(AudioClip clip)
        {
            playing = true;
            Engine.Report(gameObject, "sound", null, clip.name);
        }

        public void Stop()
        {
            if (playing)
            {
                playing = false;
                Engine.Report(gameObject, "stop", null, null);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        private Sprite currentSprite;
        private Color currentColor = new Color(1, 1, 1, 1);

        public Sprite sprite
        {
            get { return currentSprite; }
            set
            {
                Engine.Report(gameObject, "sprite", currentSprite?.name, value?.name);
                currentSprite = value;
            }
        }

        public Color color
        {
            get { return currentColor; }
            set
            {
                Engine.Report(gameObject, "colour", currentColor.ToString(), value.ToString());
                currentColor = value;
            }
        }
    }

    public class Text : Component
    {
        private string currentText = "";

        public string text
        {
            get { return currentText; }
            set
            {
                Engine.Report(gameObject, "text", currentText, value);
                currentText = value;
            }
        }
    }
}
