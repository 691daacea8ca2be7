// Stand-in for Unity's Random (not the engine): the same seed gives the same sequence.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random generador = new System.Random();

        public static void InitState(int seed)
        {
            generador = new System.Random(seed);
        }

        /// <summary>
        /// From minInclusive up to maxExclusive, or minInclusive when the range is empty.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive)
        {
            return maxExclusive <= minInclusive ? minInclusive : generador.Next(minInclusive, maxExclusive);
        }
    }
}
