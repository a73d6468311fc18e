// Stand-in for PathCreation (Path Creator plug-in): PathCreator, a polyline path through its child transforms.
using UnityEngine;

namespace PathCreation
{
    /// <summary>
    /// Holds a path: a polyline through the world positions of this object's child transforms, in
    /// child order. With no children the path is a straight line one unit long from this object's
    /// own position along its forward direction. The path is rebuilt on every access, so it
    /// follows moved children.
    /// </summary>
    public class PathCreator : MonoBehaviour
    {
        /// <summary>The current path.</summary>
        public VertexPath path
        {
            get { return VertexPath.FromTransform(transform); }
        }

        /// <summary>Fraction 0..1 of the path reached after travelling the given distance; see VertexPath.</summary>
        public float CalculatePercentAtDistance(float distance, EndOfPathInstruction endOfPathInstruction)
        {
            return path.CalculatePercentAtDistance(distance, endOfPathInstruction);
        }
    }
}
