using System.Collections.Generic;
using Common;
using UnityEngine;

namespace SampleView
{
    /// <summary>
    /// One floor of a factory in the scene: its row of the floor UI, its facilities and the products
    /// it makes next.
    /// </summary>
    public class FloorView : AreaBase
    {
        public FloorInfo FloorInfo { get; private set; }

        public int ID { get; private set; }

        public int FactoryID { get; private set; }

        // 从1开始
        public int FloorID { get; private set; }

        public int productID;

        public bool IsShow { get; set; }

        // 接下来要生产的产品
        public List<ProductInfo> NextProductList = new List<ProductInfo>();

        private int boostMul = 1;

        private float boostEndTime;

        private FloorUI floorUI;

        private List<FacilityView> facilityViewList;

        /// <summary>
        /// FloorInfo's state as a PortalUnlockInfo value; the two enums share their order.
        /// </summary>
        public int FloorState => (int)FloorInfo.State;

        // 未解锁为解锁花费，否则为升级花费
        public double Cost => FloorState == (int)PortalUnlockInfo.Locked ? FloorInfo.GetUnlockCost() : FloorInfo.GetUpgradeCost();

        public Transform GoldStartTrans => transform;

        // 加速期间的金币倍率
        public int Multiple => Time.time < boostEndTime ? boostMul : 1;

        /// <summary>
        /// Each child holding path points is a facility.
        /// </summary>
        public List<FacilityView> FacilityViewList
        {
            get
            {
                if (facilityViewList == null)
                {
                    facilityViewList = new List<FacilityView>();
                    for (int i = 0; i < transform.childCount; i++)
                    {
                        if (transform.GetChild(i).GetComponentInChildren<PathPoint>() != null)
                            facilityViewList.Add(new FacilityView(transform.GetChild(i).gameObject));
                    }
                }
                return facilityViewList;
            }
        }

        /// <summary>
        /// Binds the floor to floor _floor (from 0) of the factory and refreshes its row.
        /// </summary>
        public void SetFloorID(int _id, int _factoryID, int _floor)
        {
            ID = _id;
            FactoryID = _factoryID;
            FloorID = _floor + 1;
            FloorInfo = FactoryMgr.Instance.GetFactoryInfoFromID(FactoryID).FloorInfoList[_floor];
            if (floorUI == null)
                floorUI = new FloorUI(transform.Find("FloorUI").gameObject);
            floorUI.SetData(this);
            floorUI.Refresh();
        }

        public float GetCoinSpeed()
        {
            return Multiple;
        }

        public void NextProduct(ProductInfo _product)
        {
            NextProductList.Add(_product);
        }

        /// <summary>
        /// Multiplies the floor's coins by _mul for _time seconds.
        /// </summary>
        public void PlayBoost(float _time, int _mul)
        {
            boostMul = _mul;
            boostEndTime = Time.time + _time;
        }

        public void OnFloorUpgrade()
        {
            if (FloorInfo.TryUpgrade())
                MsgManager.Instance.SendMsg(FactoryMsgDefine.UpgradeFloor, FactoryID, FloorID);
        }

        public void OnFloorUnlock()
        {
            if (FloorInfo.TryUnlock())
            {
                GetComponent<UnlockAnimProxy>().UnlockStartAnim();
                MsgManager.Instance.SendMsg(FactoryMsgDefine.UnlockFloor, FactoryID, FloorID);
            }
        }
    }
}
