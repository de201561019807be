// Stand-in for Unity's UnityEngine.UI and UnityEngine.SceneManagement: only what the scripts call.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string shown = string.Empty;

        public string text
        {
            get { return shown; }
            set
            {
                if (shown != value)
                {
                    shown = value;
                    Engine.Tell(name + ": \"" + value + "\"");
                }
            }
        }
    }

    public class Button : Behaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            // Loads at once here; Unity finishes the load in the next frame.
            Engine.Load(sceneName);
        }
    }
}
