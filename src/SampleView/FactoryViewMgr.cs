/*
 * Drives the on-screen factory scene. Init loads each child of the "Factory" transform into
 * factoryViewDic, keyed by its numeric name, hides them all, and makes 29 message subscriptions;
 * Clear undoes both. Only one FactoryView is live at a time, held in currentFactoryView.
 * GetFactoryView creates it lazily, and OnFactoryPosChange and NextFactory swap it, all through
 * CreateView. Most handlers read a positional object[] payload, find a floor of the shown factory,
 * play a coin animation and send a follow-up message. Rows, portal and floor signs are refreshed
 * after unlocks, upgrades, language changes and currency changes.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using DG.Tweening;
using PathCreation;
using System.Timers;

namespace SampleView
{
    public class FactoryViewMgr:Singleton<FactoryViewMgr>
    {
        /// <summary>
        /// 工厂模型中的传送门节点名称数据
        /// </summary>
        private Dictionary<string, Transform> portalDic;
        /// <summary>
        /// 工厂信息列表
        /// </summary>
        private Dictionary<int, FactoryView> factoryViewDic;
        /// <summary>
        /// 当前显示的工厂信息
        /// </summary>
        private FactoryView currentFactoryView;
        /// <summary>
        /// 上一个工厂信息
        /// </summary>
        private FactoryInfo lastFactoryInfo;
        /// <summary>
        /// 工厂正在切换中--true
        /// </summary>
        private bool inChange;
        /// <summary>
        /// 每层地板的高度
        /// </summary>
        public const float FLOOR_HEIGHT = 2.4f;
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void Init()
        {
            // The dictionaries are made only on the first Init and reused after that. Clear must
            // have emptied factoryViewDic before Init runs again, or InitFactory's Add throws
            // ArgumentException on the repeated child keys.
            if (factoryViewDic == null)
            {
                factoryViewDic = new Dictionary<int, FactoryView>();
                portalDic = new Dictionary<string, Transform>();
            }
            // Views are loaded before the handlers are subscribed, so the handlers subscribed
            // below find factoryViewDic already filled.
            InitFactory();
            InitMsg();
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            // After Clear, currentFactoryView is null and factoryViewDic is empty. GetFactoryView
            // then returns null until Init refills the dictionary.
            currentFactoryView?.Clear();
            currentFactoryView = null;
            factoryViewDic?.Clear();
            portalDic?.Clear();
            // Unsubscribing mirrors InitMsg one for one, so every handler added there is removed
            // here.
            ClearMsg();
        }
        /// <summary>
        /// 订阅消息
        /// </summary>
        public void InitMsg()
        {
            // FactoryMsgDefine.UnlockFloor is subscribed twice below, to OnUnlockFloorSuccess and
            // to OnFloorUnlock, and ClearMsg removes both.
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.PosChange, OnFactoryPosChange);
            MsgManager.Instance.RegisterMsg(OtherMsgDefine.LanguageChange, OnLanguageChange);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.FactoryCoinCollect, OnFactoryCoinCollect);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.TryGetMoney, OnTryGetMoney);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.SellerGetMoney, OnSellerGetMoney);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.ClickScreen, OnClickScreen);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.ProductMoveComplete, OnProductMoveComplete);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.SpeedBoostOpen, OnSpeedBoostOpen);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.FloorPrestigeUpgrade, OnFloorPrestigeUpgrade);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.HidePortal, OnHidePortal);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.UnlockAllView, OnUnlockAllView);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.UnlockFloor, OnUnlockFloorSuccess);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.CheckUnlockTimeChange, OnCheckUnlockTimeChange);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.RefreshFloorView, OnRefreshFloorView);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.ShowNewFloor, OnShowNewFloor);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.PreFactory, OnPreFactory);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.NextFactory, OnNextFactory);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.ShowPortal, OnShowPortal);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.WorldChange, OnWorldChange);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.FactoryChange, OnFactoryChange);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.FloorEarnCoin, OnFloorEarnCoin);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.ProductInfoChange, OnProductInfoChange);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.FactoryCoinChange, OnFactoryCoinChange);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.UnlockFloor, OnFloorUnlock);
            MsgManager.Instance.RegisterMsg(FactoryMsgDefine.UpgradeFloor, OnFloorUpgrade);
            MsgManager.Instance.RegisterMsg(MoneyMsgDefine.GoldChange, OnGoldChange);
            MsgManager.Instance.RegisterMsg(MoneyMsgDefine.DiamondChange, OnDiamondChange);
            MsgManager.Instance.RegisterMsg(InventoryText.EnvelopeMsg, OnCheckFloorSignShow);
            // This key is a literal string rather than a constant, so ClearMsg and any sender must
            // use exactly the same text.
            MsgManager.Instance.RegisterMsg("Unlock/ClosetImmediately", OnUnlockClosetImmediately);
        }

        /// <summary>
        /// 取消订阅消息
        /// </summary>
        public void ClearMsg()
        {
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.PosChange, OnFactoryPosChange);
            MsgManager.Instance.UnregisterMsg(OtherMsgDefine.LanguageChange, OnLanguageChange);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.FactoryCoinCollect, OnFactoryCoinCollect);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.TryGetMoney, OnTryGetMoney);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.SellerGetMoney, OnSellerGetMoney);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.ClickScreen, OnClickScreen);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.ProductMoveComplete, OnProductMoveComplete);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.SpeedBoostOpen, OnSpeedBoostOpen);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.FloorPrestigeUpgrade, OnFloorPrestigeUpgrade);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.HidePortal, OnHidePortal);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.UnlockAllView, OnUnlockAllView);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.UnlockFloor, OnUnlockFloorSuccess);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.CheckUnlockTimeChange, OnCheckUnlockTimeChange);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.RefreshFloorView, OnRefreshFloorView);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.ShowNewFloor, OnShowNewFloor);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.PreFactory, OnPreFactory);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.NextFactory, OnNextFactory);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.ShowPortal, OnShowPortal);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.WorldChange, OnWorldChange);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.FactoryChange, OnFactoryChange);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.FloorEarnCoin, OnFloorEarnCoin);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.ProductInfoChange, OnProductInfoChange);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.FactoryCoinChange, OnFactoryCoinChange);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.UnlockFloor, OnFloorUnlock);
            MsgManager.Instance.UnregisterMsg(FactoryMsgDefine.UpgradeFloor, OnFloorUpgrade);
            MsgManager.Instance.UnregisterMsg(MoneyMsgDefine.GoldChange, OnGoldChange);
            MsgManager.Instance.UnregisterMsg(MoneyMsgDefine.DiamondChange, OnDiamondChange);
            MsgManager.Instance.UnregisterMsg(InventoryText.EnvelopeMsg, OnCheckFloorSignShow);
            MsgManager.Instance.UnregisterMsg("Unlock/ClosetImmediately", OnUnlockClosetImmediately);
        }

        /// <summary>
        /// Shows factory [0] at once, in place of the one on screen.
        /// </summary>
        private void OnFactoryPosChange(object[] _objs)
        {
            // The old view is cleared before the new one is bound. _objs[0] is the factory ID,
            // used both to fetch its info and as the dictionary key, and no slide animation plays.
            currentFactoryView?.Clear();
            currentFactoryView = CreateView(FactoryMgr.Instance.GetFactoryInfoFromID(_objs[0].ConvertToInt()), _objs[0].ConvertToInt());
        }

        private void OnLanguageChange(object[] _objs)
        {
            // Does nothing when no factory is shown, because RefreshUI uses a null-conditional
            // call.
            RefreshUI();
        }

        // 新楼层按钮: the shown factory's next locked floor, as its row's unlock button does
        private void OnUnlockClosetImmediately(object[] _objs)
        {
            // Find returns the first Locked floor in list order. The null-conditional call makes
            // this a no-op when every floor is already unlocked.
            GetFactoryView().FloorView.Find(x => x.FloorState == (int)PortalUnlockInfo.Locked)?.OnFloorUnlock();
        }

        private void OnCheckFloorSignShow(object[] _objs)
        {
            CheckFloorSignShow();
        }

        private void OnFactoryCoinCollect(object[] _objs)
        {
            // Only a null payload is filtered here; currentFactoryView must already be set, or
            // AwardCoin throws.
            if (_objs == null) return;
            currentFactoryView.AwardCoin();
        }
      
        private void OnTryGetMoney(object[] _objs)
        {
            if (_objs == null) return;
            // Payload: [1] is the 1-based floor number, [2] the coin amount and [3] the
            // FactoryInfo. The boxed values must be int for the casts to succeed; for example, [1]
            // = 3 selects FloorView[2].
            int _factoryID = GetFactoryView().FactoryID;
            int _floor = (int)_objs[1] -1;
            int _needGoldCoin = (int)_objs[2];
            FactoryInfo _factoryInfo = (FactoryInfo)_objs[3];
            var _floorView = factoryViewDic[_factoryID].FloorView[_floor];
            // Coins are credited here at once. The animation object's callback then hands the same
            // amount, with the floor's Multiple and coin speed, to GoldAwardAnimationUI.
            GameData.AddMoney(_needGoldCoin);
            //绘制金币滚动
            UIManager.Instance.ShowObject(FactoryText.GO_GoldAwardAnimation, (_goGoldAward) =>
            {
                GoldAwardAnimationUI _goldAwardUI = _goGoldAward.GetComponentInChildren<GoldAwardAnimationUI>();
                _goldAwardUI.SetData(_floorView.GoldStartTrans, _needGoldCoin, _floorView.Multiple, _floorView.GetCoinSpeed(), _floorView);
            }, UIManager.Instance.TopTR);
            // The floor's next product comes from its level in the passed FactoryInfo. SetFloorID
            // then re-binds the row to the shown view's ID, its factory ID and the 0-based floor
            // index.
            _floorView.productID = MapData.GetNextFloorProductID(_factoryInfo.FloorInfoList[_floor].Level);
            _floorView.SetFloorID(GetFactoryView().ID, GetFactoryView().FactoryID, _floor);

            // PayComplete is sent only after the credit and the re-binding, with its own key as
            // the payload.
            MsgManager.Instance.SendMsg(FactoryMsgDefine.PayComplete, FactoryMsgDefine.PayComplete);
        }
        private void OnSellerGetMoney(object[] _objs)
        {
            if (_objs == null) return;
            int _factoryID = GetFactoryView().FactoryID;
            // Same payload layout as OnTryGetMoney, but no coins are added here. Only the award
            // animation is shown before SellerComplete is sent.
            int _floor = (int)_objs[1] - 1;
            int _needGoldCoin = (int)_objs[2];
            var _floorView = factoryViewDic[_factoryID].FloorView[_floor];
            UIManager.Instance.ShowObject(FactoryText.GO_GoldAwardAnimation, (_goGoldAward) =>
            {
                GoldAwardAnimationUI _goldAwardUI = _goGoldAward.GetComponentInChildren<GoldAwardAnimationUI>();
                _goldAwardUI.SetData(_floorView.GoldStartTrans, _needGoldCoin, _floorView.Multiple, _floorView.GetCoinSpeed(), _floorView);
            }, UIManager.Instance.TopTR);
            MsgManager.Instance.SendMsg(FactoryMsgDefine.SellerComplete, FactoryMsgDefine.SellerComplete);
        }
        /// <summary>
        /// 响应单击机器排放的产品
        /// </summary>
        /// <param name="_objs"></param>
        private void OnClickScreen(object[] _objs)
        {
            if (_objs == null) return;

            MapData.GetNextFloorProductID(_objs[1].ConvertToInt());

            // UnlockFloorComplete goes out for any non-null payload.
            MsgManager.Instance.SendMsg(FactoryMsgDefine.UnlockFloorComplete, FactoryMsgDefine.UnlockFloorComplete);

        }
        /// <summary>
        /// 去接取机器生产出来的产品
        /// </summary>
        /// <param name="_objs"></param>
        private void OnProductMoveComplete(object[] _objs)
        {
            //事件清单
            var _factoryID = _objs[5].ConvertToInt();//第几级工厂
            // Payload: [0] is the product SID, [1] a floor index used directly as a 0-based list
            // index, [2] the ProductInfo, [4] the 1-based floor ID handed to MoveComplete, and [5]
            // the factory key.
            var floor = _objs[1].ConvertToInt();//第几级地板
            var _floorView = factoryViewDic[_factoryID].FloorView[floor];
            //执行相应事件
            int effect = _floorView.FloorInfo.EffectType;
            // EffectType 0 pays out. Type 1 hands two clones to NextProduct with no payout, so one
            // product becomes two. Type 2 forwards one copy and also pays out. Any other value
            // does nothing.
            switch (effect)
            {
                case 0://播放吃金币动画
                    MoveComplete(_objs[4].ConvertToInt(), _objs[0].ToString(), _objs[2] as ProductInfo);
                    break;
                case 1://生产复制产品
                    for (int i = 0; i < 2; i++)
                    {
                        FactoryProduct fp = FactoryProduct.CloneProduct(_objs);
                        _floorView.NextProduct(fp);
                    }
                    break;
                case 2://加速
                    _floorView.NextProduct((_objs[2] as ProductInfo).CopyProduct());
                    MoveComplete(_objs[4].ConvertToInt(), _objs[0].ToString(), _objs[2] as ProductInfo);

                    break;
            }
        }
        /// <summary>
        /// 加厂子金币领取倍率
        /// </summary>
        /// <param name="_objs"></param>

        private void OnSpeedBoostOpen(object[] _objs)
        {
            if (_objs == null) return;
            // Payload: [1] is the 1-based floor, [2] the coins and [3] the boost duration. The
            // duration must be a boxed float, because unboxing a boxed int or double to float
            // throws InvalidCastException.
            int _factoryID = GetFactoryView().FactoryID;
            int _floor = (int)_objs[1] - 1;
            int _needGoldCoin = (int)_objs[2];
            float _time = (float)_objs[3];

            var _floorView = factoryViewDic[_factoryID].FloorView[_floor];

            UIManager.Instance.ShowObject(FactoryText.GO_GoldAwardAnimation, (_goGoldAward) =>
            {
                GoldAwardAnimationUI _goldAwardUI = _goGoldAward.GetComponentInChildren<GoldAwardAnimationUI>();
                // Unlike the pay handlers, this animation starts at TopTR with a multiplier of 1
                // and no floor view argument.
                _goldAwardUI.SetData(UIManager.Instance.TopTR, _needGoldCoin, 1, _floorView.GetCoinSpeed());
            }, UIManager.Instance.TopTR);

            GameData.AddMoney(_needGoldCoin);
            // The boost starts after the coins are credited, with _time and the fixed value 2
            // passed to PlayBoost.
            _floorView.PlayBoost(_time, 2);
        }
        private void OnFloorPrestigeUpgrade(object[] _objs)
        {
            MsgManager.Instance.SendMsg(FactoryMsgDefine.ShowFloorPrestigeUpgradeRank, FactoryMsgDefine.ShowFloorPrestigeUpgradeRank);
        }
        private void OnHidePortal(object[] _objs)
        {
            CheckFloorSignShow();
        }
        private void OnUnlockAllView(object[] _objs)
        {
            // The unlock countdown is reset to 0 before the rows are refreshed.
            MsgManager.Instance.SendMsg(PortalMsg.UpdateFloorUnlockCountDown, 0);
            RefreshUI();
        }
        private void OnUnlockFloorSuccess(object[] _objs)
        {
            CheckFloorSignShow();
        }
        /// <summary>
        /// 解锁时间返回
        /// </summary>
        /// <param name="_objs"></param>
        private void OnCheckUnlockTimeChange(object[] _objs)
        {
            RefreshUI();
            UIMAIN.Instance.CheckButtonVisual();
        }
        private void OnRefreshFloorView(object[] _objs)
        {
            RefreshUI();
        }

        private void OnShowNewFloor(object[] _objs)
        {
            // The countdown is reset and the unlock display requested before the floor signs are
            // rechecked.
            MsgManager.Instance.SendMsg(PortalMsg.UpdateFloorUnlockCountDown, 0);
            MsgManager.Instance.SendMsg(FactoryMsgDefine.ShowFloorUnlock, FactoryMsgDefine.ShowFloorUnlock);
            CheckFloorSignShow();
        }
        //按钮切换
        private void OnPreFactory(object[] _objs)
        {
            // Nothing happens when the shown factory has no previous neighbour. inChange blocks a
            // second switch while one is running, but WorldChanging is still sent in that case.
            if (currentFactoryView.PreInfo == null)
            {
                return;
            }
            if (inChange == false)
            {
                inChange = true;
                NextFactory(false);
            }
            MsgManager.Instance.SendMsg(FactoryMsgDefine.WorldChanging, FactoryMsgDefine.WorldChanging);
        }
        private void OnNextFactory(object[] _objs)
        {
            // In this direction, WorldChanging is sent only when a switch actually starts.
            if (currentFactoryView.NextInfo == null)
            {
                return;
            }
            if (inChange == false)
            {
                inChange = true;
                NextFactory();
                MsgManager.Instance.SendMsg(FactoryMsgDefine.WorldChanging, FactoryMsgDefine.WorldChanging);
            }
        }

        private void OnShowPortal(object[] _objs)
        {

            // With no payload, or a non-string [0], SetPortal returns at once on its null check,
            // so only ShowPortal has an effect.
            if (_objs != null)
            {
                SetPortal(_objs[0] as string);
                ShowPortal();
            }
            else
            {
                SetPortal();
                ShowPortal();
            }
        }

        private void OnWorldChange(object[] _objs)
        {
            if (_objs == null)
                return;
            // Payload: [0] is the factory key, [1] is read as a bool for isRight, and [2] is the
            // factory ID. They are passed to PlayAnim in the same order CreateView uses.
            factoryViewDic[_objs[0].ConvertToInt()].PlayAnim(_objs.ConvertToBool(1), _objs[2].ConvertToInt());
        }
        private void OnFactoryChange(object[] _objs)
        {
            MapData.Speed = MapData.Speed;
        }
        private void OnFloorEarnCoin(object[] _objs)
        {
        }
        private void OnProductInfoChange(object[] _objs)
        {
            if (_objs == null)
            {
                // With no payload, only the shown view is refreshed, using its own info. With a
                // payload, the view keyed by the boxed int [1] receives the shown view's fvInfo.
                if (currentFactoryView != null)
                {
                    currentFactoryView.ChangeProductInfo(GetFactoryView().fvInfo, GetFactoryView().FactoryID);
                }
                return;
            }
            factoryViewDic[(int)_objs[1]].ChangeProductInfo(GetFactoryView().fvInfo, (int)_objs[1]);
        }
        private void OnFactoryCoinChange(object[] _objs)
        {
            int _id = (int)_objs[0];
            // Coin changes for factories other than the shown one are ignored. GetFactoryView
            // builds a view first if none is shown yet.
            if (_id == GetFactoryView().FactoryID)
            {
                currentFactoryView.UpdateCoin();
            }
        }
        private void OnFloorUnlock(object[] _objs)
        {
            // Does nothing when no factory is shown.
            if (currentFactoryView != null)
            {
                currentFactoryView.UpdateFactoryView();
            }
        }
        private void OnFloorUpgrade(object[] _objs)
        {
            // The raw payload goes straight to UpdateData, and then the main UI rechecks its
            // buttons.
            currentFactoryView.UpdateData(_objs);
            UIMAIN.Instance.CheckButtonVisual();
        }

        private void OnGoldChange(object[] _objs)
        {
            // Both currency handlers go through GetFactoryView, so a view is created on demand if
            // none is shown. The dictionary is then read with that view's FactoryID.
            factoryViewDic[GetFactoryView().FactoryID].OnCoinChange();
        }
        private void OnDiamondChange(object[] _objs)
        {
            factoryViewDic[GetFactoryView().FactoryID].OnCoinChange();
        }

        public FloorView GetFloorView(int index)
        {           
            // index is 0-based into the shown factory's floor list; handlers here subtract 1 from
            // 1-based floor numbers before calling in.
            return factoryViewDic[GetFactoryView().FactoryID].FloorView[index];
        }

        private void CheckFloorSignShow()
        {
            // Unlike GetFactoryView, this never creates a view: when none is shown it returns
            // before touching any sign.
            if (HasFactoryView == false) return;

            // The loop bound is inclusive, so a MaxCount of 5 hides six signs, with suffixes 0 to
            // 5.
            for (int i = 0; i <= GetFactoryView().MaxCount; i++)
            {
                UIManager.Instance.HideObject(FactoryText.GO_FloorSign + i);
            }
            // Only sign 1 can come back, and only while the first floor is below
            // MapData.FloorUnlockLevel and in the Payable state.
            if (GetFloorView(0).FloorInfo.Level < MapData.FloorUnlockLevel
                && GetFloorView(0).FloorState == (int)PortalUnlockInfo.Payable)
            {
                UIManager.Instance.ShowObject(FactoryText.GO_FloorSign + 1);
            }
        }

        private void MoveComplete(int FloorID, string ProductSID, ProductInfo productInfo)
        {

            //销毁产品-创建销毁产品的动画
            MsgManager.Instance.SendMsg(FactoryMsgDefine.CleanProduct, ProductSID);

            // The product is removed before the coin animation starts. The callback finds the
            // floor in whichever factory is shown when the animation object appears. FloorID is
            // 1-based, so FloorID 2 reads FloorView[1].
            UIManager.Instance.ShowObject(FactoryText.GO_CoinAnimator, 
                (go)=>{
                    var _coinAnim = go.GetComponent<CoinAnimator>();
                    var _floorView = factoryViewDic[GetFactoryView().FactoryID].FloorView[FloorID - 1];
                    _coinAnim.SetData(
                        _floorView.GoldStartTrans,
                        productInfo.Compute(null, _floorView.Multiple),
                        _floorView.GetCoinSpeed()
                        );
                    // The payout is productInfo.Compute with the floor's Multiple. The earning
                    // floor and factory are stored in GameData, and then the transition lock is
                    // forced open.
                    GameData.CoinAdd_FloorID = FloorID;
                    GameData.CoinAdd_FactoryID = _floorView.ID;
                    TransitionLock.Instance.ForceUnLock();
                },
                UIManager.Instance.TopTR);
            CheckFloorSignShow();
        }
        /// <summary>
        /// 初始化工厂
        /// </summary>
        private void InitFactory()
        {
            // The "Factory" root is stored under DataTR.FactorySelfTR and then read back from
            // DataManager.
            DataManager.Instance.SetTR(ToolUtil.FindTransform("Factory"), DataTR.FactorySelfTR);
            Transform _tr = DataManager.Instance.Get<Transform>(DataTR.FactorySelfTR);
            for (int i = 0; i < _tr.childCount; i++)
            {
                var child = _tr.GetChild(i);
                // Each child's name is its numeric key, so a child named "3" becomes factory 3.
                // Two children with the same number make Add throw ArgumentException.
                factoryViewDic.Add(child.name.ConvertToInt(), child.GetComponent<FactoryView>());
                // Every factory starts hidden; CreateView later binds one to its info when it is
                // shown.
                child.gameObject.SetActive(false);
            }

            FactoryData.FloorListUnlockUpdate();
        }
        /// <summary>
        /// 创建视图
        /// </summary>
        /// <param name="factoryInfo"></param>
        /// <param name="factoryID"></param>
        /// <param name="isShowAnim"></param>
        /// <param name="isRight"></param>
        /// <returns></returns>
        private FactoryView CreateView(FactoryInfo factoryInfo, int factoryID, bool isShowAnim = false, bool isRight = false, Action action = null)
        {
            // Returns null for an unknown ID. On the animated path the view then slides in.
            if (factoryViewDic.ContainsKey(factoryID))
            {                
                // The far background and Init are applied on every call, with the given info and
                // ID, even for a view that was shown before.
                FactoryView _factoryView = factoryViewDic[factoryID];
                //设置远景地图
                _factoryView.SetFactoryFarBG(Config.BIGMAP_1000150, Config.MAXSCENE);
                _factoryView.Init(factoryInfo,factoryID);
                if (isShowAnim)
                {
                    _factoryView.PlayAnim(isRight, factoryID, action);
                }
                return _factoryView;
            }
            return null;
        }

        /// <summary>
        /// 刷新地板视图
        /// </summary>

        private void RefreshUI()
        {
            currentFactoryView?.UpdateFactoryView();
        }
        /// <summary>
        /// 切换工厂
        /// </summary>
        /// <param name="isNext"></param>
        private void NextFactory(bool isNext = true)
        {
            // The shown view goes and the neighbour's view, bound to its info, is shown in its place.
            lastFactoryInfo = currentFactoryView.fvInfo;
            currentFactoryView.Clear();
            // Both arguments read the old view's NextInfo or PreInfo and FactoryID before the
            // assignment, so neighbour IDs are consecutive: from factory 4, next gives 5 and
            // previous gives 3. A key missing from the dictionary leaves currentFactoryView null.
            currentFactoryView = CreateView(isNext ? currentFactoryView.NextInfo : currentFactoryView.PreInfo, isNext ? currentFactoryView.FactoryID + 1 : currentFactoryView.FactoryID - 1, true);

            // inChange is reset as soon as the new view is bound, not when its slide animation
            // ends.
            inChange = false;
        }
        /// <summary>
        /// 设置传送门信息
        /// </summary>
        /// <param name="nameKey"></param>
        private void SetPortal(string nameKey = null)
        {
            // A null or empty key does nothing. Otherwise the transform is found by Portal_TR_Name
            // followed by nameKey, and an absent entry throws KeyNotFoundException.
            if (string.IsNullOrEmpty(nameKey)) return;
            Transform _portalTR = portalDic[GetFactoryView().Portal_TR_Name + nameKey];
            // A cached portal UI is updated in place. Otherwise it is shown under TopTR and given
            // the transform in the show callback.
            if (UIManager.Instance.HasCache(FactoryText.GO_PortalUI))
            {
                UIManager.Instance.Get(FactoryText.GO_PortalUI)?.GetComponent<Portal>().SetData(_portalTR);
            }
            else
            {
                UIManager.Instance.ShowObject(FactoryText.GO_PortalUI, (go) => { go.GetComponent<Portal>().SetData(_portalTR); }, UIManager.Instance.TopTR);
            }
        }
        /// <summary>
        /// 展示传送门
        /// </summary>
        private void ShowPortal()
        {
            // The portal UI is shown here even when SetPortal already showed it, and the floor
            // signs are rechecked afterwards.
            UIManager.Instance.ShowObject(FactoryText.GO_PortalUI, UIManager.Instance.TopTR);
            CheckFloorSignShow();
        }

        /// <summary>
        /// The factory on screen; the first call shows FactoryMgr's current factory.
        /// </summary>
        public FactoryView GetFactoryView()
        {
            // A null result from CreateView leaves currentFactoryView null, so the next call tries
            // again.
            if (currentFactoryView == null)
                currentFactoryView = CreateView(FactoryMgr.Instance.GetCurrentFactory(), FactoryMgr.Instance.CurFactoryID);
            return currentFactoryView;
        }

        /// <summary>
        /// 有工厂显示中
        /// </summary>
        public bool HasFactoryView => currentFactoryView != null;

        public PathCreator GetPath()
        {
            // Unlike GetFactoryView, this creates no view, so one must already be shown.
            return currentFactoryView.PathCreator;
        }
    }
}
