// Stand-in for Unity's UI Text: a label.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
    }
}
