// Stand-in for Unity's UI VerticalLayoutGroup: a layout that stacks its children.
namespace UnityEngine.UI
{
    public class VerticalLayoutGroup : Component
    {
        public float spacing;
    }
}
