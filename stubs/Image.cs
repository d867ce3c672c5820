// Stand-in for Unity's UI Image: an image with a tint.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = new Color(1f, 1f, 1f);
        public Sprite sprite;
    }
}
