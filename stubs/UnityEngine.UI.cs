// A plain stand-in for the Unity engine's scenes, UI and events.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string pending; // loaded by the host at the end of the frame
        public static void LoadScene(string sceneName) { pending = sceneName; }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData e); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData e); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData e); }
    public interface IPointerClickHandler { void OnPointerClick(PointerEventData e); }
}

namespace UnityEngine.UI { public class Slider : Component { public float value; } }

namespace TMPro { public class TMP_Text : UnityEngine.Component { public string text; } }
