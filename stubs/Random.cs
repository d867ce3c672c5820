// Stand-in for Unity's Random.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random generador = new System.Random();

        /// <summary>An integer from minInclusive up to, not including, maxExclusive.</summary>
        public static int Range(int minInclusive, int maxExclusive)
        {
            return generador.Next(minInclusive, maxExclusive);
        }
    }
}
