using UnityEngine;

namespace Common
{
    /// <summary>
    /// A point of a facility where an animal can stay. TimePos is the height of the countdown above it.
    /// </summary>
    public class PathPoint : MonoBehaviour
    {
        public int ID;

        public float TimePos;

        private FacilityView facilityView;

        public void SetData(FacilityView _facilityView)
        {
            facilityView = _facilityView;
        }
    }
}
