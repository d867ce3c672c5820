// Stand-in for Unity's MonoBehaviour: a script component whose coroutines the Engine stand-in runs.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        /// <summary>Runs the named IEnumerator method of this script, with value as its argument.</summary>
        public void StartCoroutine(string methodName, object value)
        {
            MethodInfo metodo = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            StartCoroutine((IEnumerator)metodo.Invoke(this, new[] { value }));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }
    }
}
