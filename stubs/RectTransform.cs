// Stand-in for Unity's RectTransform: the transform of a UI element, with its size.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }
}
