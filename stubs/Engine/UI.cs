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
    /// <summary>A horizontal scroll view: a finger that starts on its row (screen centre plus the content's
    /// y, 200 pixels either way) drags the content along x.</summary>
    public class ScrollRect : MonoBehaviour
    {
        public RectTransform content;
        bool following;
        float lastX;

        void Update()
        {
            if (Input.touchCount != 1 || content == null) return;
            Touch touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Began) following = Mathf.Abs(touch.position.y - Screen.height / 2f - content.anchoredPosition.y) < 200f;
            else if (following) content.anchoredPosition = new Vector2(content.anchoredPosition.x + touch.position.x - lastX, content.anchoredPosition.y);
            if (touch.phase == TouchPhase.Ended) following = false;
            lastX = touch.position.x;
        }
    }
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
