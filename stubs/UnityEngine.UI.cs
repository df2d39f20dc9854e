// Stand-in for Unity's UI package (UnityEngine.UI): only the members that src/ calls. Clicks are fed by
// the host, which calls the handler that a button's onClick would call.
namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class ScrollRect : Behaviour
    {
        public RectTransform content { get; set; }
    }
}
