// Stand-in for Unity's UI Outline: the outline effect of a UI element.
namespace UnityEngine.UI
{
    public class Outline : Component
    {
        public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
    }
}
