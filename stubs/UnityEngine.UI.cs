// Stand-in for Unity's UI and scene modules (UnityEngine.UI, UnityEngine.SceneManagement): not Unity,
// only the members that src/ calls.
using System;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;
        /// <summary>Kept within 0..1, as in Unity.</summary>
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
    }

    public class Text : Behaviour
    {
        public string text;
    }

    public class Scrollbar : Behaviour
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The name of the scene loaded last; the caller then builds its objects.</summary>
        public static string loadedScene;

        public static void LoadScene(string sceneName)
        {
            loadedScene = sceneName;
            Engine.ClearScene();
        }
    }
}
