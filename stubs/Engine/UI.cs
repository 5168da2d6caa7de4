// Stand-in for the Unity engine's UI, scene management and event system: plain state.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Button : Behaviour { }
    public class ScrollRect : Behaviour { }
    public class GraphicRaycaster : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The open scene's objects are destroyed and the scene's builder runs, at the end of the frame.</summary>
        public static void LoadScene(string sceneName) { FrameLoop.LoadScene(sceneName, null); }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation operation = new AsyncOperation();
            FrameLoop.LoadScene(sceneName, operation);
            return operation;
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>The scripts only name this namespace.</summary>
    static class EventSystemsNamespace { }
}
