// Stand-in for the Unity engine (UnityEngine): Random, drawn from one generator with a fixed seed, so runs repeat exactly.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random s_Generator = new System.Random(17);

        // 0 to 1.
        public static float value => (float)s_Generator.NextDouble();

        // min to max.
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (maxInclusive - minInclusive) * value;

        // min included, max excluded (min when max is not above it).
        public static int Range(int minInclusive, int maxExclusive) =>
            maxExclusive > minInclusive ? s_Generator.Next(minInclusive, maxExclusive) : minInclusive;
    }
}
