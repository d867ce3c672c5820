// Stand-in for Unity's Renderer: nothing is drawn; it keeps the materials it is given.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material[] materials = new Material[0];
    }
}
