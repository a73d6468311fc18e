// Stand-in for PathCreation (Path Creator plug-in): VertexPath, the polyline a PathCreator holds (length, percent at a distance).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PathCreation
{
    /// <summary>A polyline through fixed world points.</summary>
    public class VertexPath
    {
        private readonly Vector3[] points;

        /// <summary>Total length of the polyline (sum of its segment lengths).</summary>
        public readonly float length;

        internal VertexPath(Vector3[] points)
        {
            this.points = points;
            float total = 0f;
            for (int i = 1; i < points.Length; i++)
            {
                float dx = points[i].x - points[i - 1].x;
                float dy = points[i].y - points[i - 1].y;
                float dz = points[i].z - points[i - 1].z;
                total += (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            }
            length = total;
        }

        internal static VertexPath FromTransform(Transform owner)
        {
            List<Vector3> list = new List<Vector3>();
            int count = owner.childCount;
            for (int i = 0; i < count; i++)
            {
                list.Add(owner.GetChild(i).position);
            }
            if (list.Count == 0)
            {
                Vector3 start = owner.position;
                Vector3 forward = owner.rotation * new Vector3(0f, 0f, 1f);
                list.Add(start);
                list.Add(new Vector3(start.x + forward.x, start.y + forward.y, start.z + forward.z));
            }
            return new VertexPath(list.ToArray());
        }

        /// <summary>
        /// Fraction 0..1 of the path reached after travelling the given distance from its start.
        /// Stop clamps to 0..1; Loop wraps to the start after each full length (a whole number of
        /// lengths gives 0); Reverse goes back and forth (one length gives 1, two give 0). A path
        /// of zero length counts as already finished: 1 with Stop, 0 otherwise.
        /// </summary>
        public float CalculatePercentAtDistance(float distance, EndOfPathInstruction endOfPathInstruction)
        {
            if (length <= 0f)
            {
                return endOfPathInstruction == EndOfPathInstruction.Stop ? 1f : 0f;
            }
            float t = distance / length;
            switch (endOfPathInstruction)
            {
                case EndOfPathInstruction.Loop:
                    t -= (float)Math.Floor(t);
                    return t >= 1f ? 0f : t;
                case EndOfPathInstruction.Reverse:
                    t %= 2f;
                    if (t < 0f) t += 2f;
                    return t > 1f ? 2f - t : t;
                default:
                    return t < 0f ? 0f : (t > 1f ? 1f : t);
            }
        }
    }
}
