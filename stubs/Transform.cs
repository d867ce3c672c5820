// Stand-in for Unity's Transform: the object's place in the hierarchy and its rotation.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private readonly List<Transform> hijos = new List<Transform>();
        private Transform padre;

        /// <summary>Rotation in degrees around x, y and z.</summary>
        public Vector3 eulerAngles;

        public int childCount => hijos.Count;

        public Transform parent
        {
            get => padre;
            set
            {
                padre?.hijos.Remove(this);
                padre = value;
                padre?.hijos.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return hijos[index];
        }
    }
}
