// Stand-in for Unity's Texture2D: keeps the bytes of the image it was loaded from.
namespace UnityEngine
{
    public class Texture2D : Object
    {
        public byte[] bytes;
    }
}
