using UnityEngine;

namespace SampleView
{
    /// <summary>
    /// The view of one factory, on the child of the scene's Factory object named by its id, with its
    /// map on the same object.
    /// </summary>
    public class FactoryView : SingletonMonoBehavior<FactoryView>
    {
        public MapView2 CurMap => GetComponent<MapView2>();

        // 已解锁的最后一层楼
        public FloorInfo LastFloor => Singleton<FactoryMgr>.Instance.GetFacotryInfoFromID(int.Parse(name)).GetLastFloor();

        /// <summary>
        /// Hands the screen on to the next (or previous) factory's view.
        /// </summary>
        public void ToNextMap(bool _isNext)
        {
            gameObject.SetActive(false);
        }
    }
}
