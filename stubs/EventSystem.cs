// Stand-in for Unity's EventSystem: the host sets the UI object that was pressed.
namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current = new EventSystem();

        public GameObject currentSelectedGameObject;
    }
}
