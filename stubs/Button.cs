// Stand-in for Unity's UI Button: a button; the host calls the handler a press would call.
namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }
}
