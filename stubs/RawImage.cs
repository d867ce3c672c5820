// Stand-in for Unity's UI RawImage: an image that shows a texture.
namespace UnityEngine.UI
{
    public class RawImage : Component
    {
        public Texture2D texture;
    }
}
