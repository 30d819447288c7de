// Stand-in for the Unity engine's UI: Text and RawImage hold their content, the pointer handler
// interfaces receive the host's pointer events, and DG.Tweening (a plug-in of which the game uses
// nothing) only has to exist.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class RawImage : Behaviour
    {
        public Texture texture;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
}

namespace DG.Tweening
{
    public static class DOTween { }
}
