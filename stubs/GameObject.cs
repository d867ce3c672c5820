// Stand-in for Unity's GameObject: a named object in the open scene with components and children.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        internal bool persistente;
        internal bool destroyed;
        private bool activo = true;

        public Transform transform { get; }
        public bool activeSelf => activo;
        public bool activeInHierarchy => activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>A RectTransform among the types becomes the object's transform, as in Unity.</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = (Transform)AddComponent(Array.Find(components, t => typeof(Transform).IsAssignableFrom(t)) ?? typeof(Transform));
            foreach (Type tipo in components)
            {
                if (!typeof(Transform).IsAssignableFrom(tipo))
                {
                    AddComponent(tipo);
                }
            }
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            // A name containing '/' is matched whole here, while Unity treats it as a path through
            // the hierarchy.
            return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
        }

        /// <summary>
        /// Only the flag changes here; Unity would also send OnEnable or OnDisable and, on first
        /// activation, run Awake at once.
        /// </summary>
        public void SetActive(bool value)
        {
            activo = value;
        }

        public Component AddComponent(Type tipo)
        {
            Component componente = (Component)Activator.CreateInstance(tipo);
            componente.gameObject = this;
            components.Add(componente);
            Engine.pendingAwake.Add(componente);
            return componente;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            return (T)(object)components.Find(c => c is T);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T componente = t.GetComponent<T>();
                if (componente != null)
                {
                    return componente;
                }
            }
            return default;
        }
    }
}
