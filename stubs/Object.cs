// Stand-in for Unity's UnityEngine.Object: only the members the game calls.
namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static void DontDestroyOnLoad(Object objeto)
        {
            ((objeto as Component)?.gameObject ?? (GameObject)objeto).persistente = true;
        }

        /// <summary>
        /// Returns the first match in creation order; Unity does not promise which of several
        /// matches it returns.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Component
        {
            foreach (GameObject gameObject in Engine.objects)
            {
                T componente = gameObject.activeInHierarchy ? gameObject.GetComponent<T>() : null;
                if (componente != null)
                {
                    return componente;
                }
            }
            return null;
        }
    }
}
