// Stand-in for Unity's Material: a rendering asset, known here by its name.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
