using System;
using System.Collections.Generic;
using DG.Tweening;
using PathCreation;
using UnityEngine;

namespace SampleView
{
    /// <summary>
    /// The view of one factory, on the child of the scene's Factory object named by its id, with its
    /// map on the same object, a FloorView per floor in child order and the path the animals walk.
    /// </summary>
    public class FactoryView : SingletonMonoBehavior<FactoryView>
    {
        // 切换工厂时滑入的距离
        private const float SLIDE_DISTANCE = 10f;

        /// <summary>
        /// 显示的工厂数据
        /// </summary>
        public FactoryInfo fvInfo;

        public int FactoryID { get; private set; }

        public int ID => name.ConvertToInt();

        // 传送门节点名称前缀
        public string Portal_TR_Name => "Portal_";

        public Sprite FarBG { get; private set; }

        private List<FloorView> floorViewList;

        public List<FloorView> FloorView => floorViewList ??= new List<FloorView>(GetComponentsInChildren<FloorView>(true));

        public int MaxCount => FloorView.Count;

        public FactoryInfo NextInfo => FactoryMgr.Instance.FactoryDic.GetValueOrDefault(FactoryID + 1);

        public FactoryInfo PreInfo => FactoryMgr.Instance.FactoryDic.GetValueOrDefault(FactoryID - 1);

        public PathCreator PathCreator => GetComponentInChildren<PathCreator>();

        public MapView2 CurMap => GetComponent<MapView2>();

        // 已解锁的最后一层楼
        public FloorInfo LastFloor => Singleton<FactoryMgr>.Instance.GetFactoryInfoFromID(int.Parse(name)).GetLastFloor();

        public void Init(FactoryInfo _info, int _factoryID)
        {
            fvInfo = _info;
            FactoryID = _factoryID;
            gameObject.SetActive(true);
            UpdateFactoryView();
        }

        /// <summary>
        /// Slides the factory in from the right or the left, then calls _action.
        /// </summary>
        public void PlayAnim(bool _isRight, int _factoryID, Action _action = null)
        {
            FactoryID = _factoryID;
            gameObject.SetActive(true);
            transform.position = new Vector3(_isRight ? SLIDE_DISTANCE : -SLIDE_DISTANCE, 0, 0);
            transform.DOMove(Vector3.zero, 0.5f).OnComplete(() => _action?.Invoke());
        }

        /// <summary>
        /// 远景图：_bigMap 后接工厂在 _maxScene 张图中的序号
        /// </summary>
        public void SetFactoryFarBG(string _bigMap, int _maxScene)
        {
            FarBG = Resources.Load<Sprite>(_bigMap + "_" + ID % _maxScene);
        }

        public void AwardCoin()
        {
            fvInfo.CollectCoin();
        }

        public void Clear()
        {
            fvInfo = null;
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Binds every floor to the factory's data and refreshes its row.
        /// </summary>
        public void UpdateFactoryView()
        {
            for (int i = 0; i < FloorView.Count; i++)
            {
                FloorView[i].SetFloorID(ID, FactoryID, i);
            }
        }

        public void UpdateCoin()
        {
            UpdateFactoryView();
        }

        public void UpdateData(object[] _objs)
        {
            UpdateFactoryView();
        }

        public void OnCoinChange()
        {
            UpdateCoin();
        }

        /// <summary>
        /// Each floor makes next the product of the level that _info's floor has.
        /// </summary>
        public void ChangeProductInfo(FactoryInfo _info, int _factoryID)
        {
            for (int i = 0; i < FloorView.Count; i++)
            {
                FloorView[i].productID = MapData.GetNextFloorProductID(_info.FloorInfoList[i].Level);
            }
        }

        /// <summary>
        /// Hands the screen on to the next (or previous) factory's view.
        /// </summary>
        public void ToNextMap(bool _isNext)
        {
            MsgManager.Instance.SendMsg(_isNext ? FactoryMsgDefine.NextFactory : FactoryMsgDefine.PreFactory);
        }
    }
}
