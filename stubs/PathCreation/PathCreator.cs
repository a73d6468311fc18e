// Stand-in for PathCreation (Path Creator plug-in): PathCreator, a polyline path through its child transforms.
using UnityEngine;

namespace PathCreation
{
    /// <summary>
    /// Holds a path: a polyline through the world positions of this object's child transforms, in
    /// child order; with fewer than two children, a path of zero length. The path is measured on
    /// every call, so it follows moved children.
    /// </summary>
    public class PathCreator : MonoBehaviour
    {
        /// <summary>
        /// Fraction 0..1 of the path reached after travelling the given distance from its start,
        /// kept within 0..1. A path of zero length counts as already finished.
        /// </summary>
        public float CalculatePercentAtDistance(float distance, EndOfPathInstruction endOfPathInstruction)
        {
            float length = Length();
            if (length <= 0f) return 1f;
            return Mathf.Clamp01(distance / length);
        }

        private float Length()
        {
            Transform owner = transform;
            int count = owner.childCount;
            float total = 0f;
            for (int i = 1; i < count; i++)
            {
                total += (owner.GetChild(i).position - owner.GetChild(i - 1).position).magnitude;
            }
            return total;
        }
    }
}
