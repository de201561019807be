// Stand-in for Unity's AudioClip, AudioSource, Camera and Animation: no sound or picture, each
// tells the example what a player would hear or see.
namespace UnityEngine
{
    /// <summary>A blank placeholder: a name and no sound.</summary>
    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Engine.Tell("sound: " + clip.name);
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>The scene's first camera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject gameObject in Engine.objects)
                {
                    Camera camera = gameObject.GetComponent<Camera>();
                    if (camera != null)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }
    }

    public class Animation : Behaviour
    {
        string playing;

        public void Play(string animation)
        {
            if (playing != animation)
            {
                playing = animation;
                Engine.Tell(name + " plays " + animation);
            }
        }
    }
}
