/*
 * Binds one floor row of the UI to a FloorView. The constructor finds the row's widgets by child
 * name and wires the reset button. SetData attaches a FloorView, builds the star list once and
 * wires the upgrade button. Refresh paints bars, texts and colours from FloorState and FloorInfo.
 * SetData must run before Refresh or any click, since they all read FloorView, and ClearData hides
 * the row and drops both references.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace SampleView
{
    public class FloorUI
    {
        private const string COLOR_UNLOCK = "#58C3FFFF";
        private const string COLOR_LOCK = "#0080C8FF";

        public GameObject ItemGO { get; }
        public Transform Trans { get; }
        public FloorView FloorView { get; private set; }
        public FloorInfo FloorInfo { get; private set; }

        private Image imgBtn;
        private Image fillBG;
        private Image imgFill;
        private Image imgMedal;
        private Text txtCost;
        private Text txtLevel;
        private Text txtIncome;
        private Transform starsTR;

        private ParticleSystem psCoin;
        private Button btnReset;
        private Button btnUpgrade;

        private List<Transform> starList;

        public FloorUI(GameObject _itemGO)
        {
            ItemGO = _itemGO;
            Trans = ItemGO.transform;
            // Each child is found by its exact name, and a missing child makes GetComponent throw
            // NullReferenceException. The reset listener is added only here, once per row.
            fillBG = Trans.Find("fillBG").GetComponent<Image>();
            imgFill = Trans.Find("imgFill").GetComponent<Image>();
            imgMedal = Trans.Find("imgMedal").GetComponent<Image>();
            txtCost = Trans.Find("txtCost").GetComponent<Text>();
            txtLevel = Trans.Find("txtLevel").GetComponent<Text>();
            btnReset = Trans.Find("btnReset").GetComponent<Button>();
            btnUpgrade = Trans.Find("btnUpgrade").GetComponent<Button>();
            btnReset.onClick.AddListener(OnResetClick);
        }

        public void SetData(FloorView _floorView)
        {
            FloorView = _floorView;
            FloorInfo info = FloorView.FloorInfo;
            FloorInfo = info;
            // The star list is built only on the first SetData, so a reused row keeps its stars.
            // When no Stars child exists, a copy of the cached GO_Stars object is made and renamed
            // so the Find calls below locate it.
            if (starList == null)
            {
                starList = new List<Transform>();
                int _length;
                if (Trans.Find("Stars") == null)
                {
                    GameObject temp = GameObject.Instantiate(UIManager.Instance.Get(FactoryText.GO_Stars));
                    temp.name = "Stars";
                    temp.transform.SetParent(Trans);
                }
                _length = Trans.Find("Stars").childCount;
                for (int i = 0; i < _length; i++)
                {
                    starList.Add(Trans.Find("Stars").GetChild(i));
                }
            }
            ItemGO.SetActive(true);

            //添加按钮点击响应   

            btnReset.gameObject.SetData(
                ItemType.Modifier,
                ResetFloorData.DicRow.MapID,
                0,
                ResetFloorData.DicRow.ID,
                Resource_DestroyState.Default);

            // Removing before adding keeps exactly one upgrade listener on a row that receives
            // SetData again.
            btnUpgrade.onClick.RemoveListener(OnUpgradeClick);
            btnUpgrade.onClick.AddListener(OnUpgradeClick);

            // The medal starts in the lock colour until Refresh runs.
            imgMedal.color = ToolUtil.ConvertHexToUnityColor(COLOR_LOCK);

            SetStar();
        }
        public void ClearData()
        {
            ItemGO.SetActive(false);
            FloorView = null;
            FloorInfo = null;
        }

        public void Refresh()
        {
            // Locked rows empty both bars, blank both texts and return before the upgrade button
            // is touched, so the button keeps whatever visibility it had.
            if (FloorView.FloorState == (int)PortalUnlockInfo.Locked)
            {
                fillBG.fillAmount = 0;
                imgFill.fillAmount = 0;
                txtLevel.color = ToolUtil.ConvertHexToUnityColor(COLOR_LOCK);

                imgMedal.color = ToolUtil.ConvertHexToUnityColor(COLOR_LOCK);
                txtCost.text = "";
                txtLevel.text = "";
                return;
            }
            // UnLocking shows empty bars but still fills in the texts; every other unlocked state
            // shows full bars.
            if (FloorView.FloorState == (int)PortalUnlockInfo.UnLocking)
            {
                fillBG.fillAmount = 0;
                imgFill.fillAmount = 0;
            }
            else
            {
                fillBG.fillAmount = 1;
                imgFill.fillAmount = 1;
            }

            txtLevel.color = ToolUtil.ConvertHexToUnityColor(COLOR_UNLOCK);
            // At max level the cost is blank; otherwise Cost is formatted with
            // CacheData.GoldDisplayMultiple.
            txtCost.text = FloorView.FloorInfo.IsMax() ? "" : FloorView.Cost.ToCoinsFormat(CacheData.GoldDisplayMultiple);
            txtLevel.text = Language.GetContent(FloorText.FLOOR_LEVEL, FloorView.FloorInfo.Level);
            imgMedal.color = ToolUtil.ConvertHexToUnityColor(COLOR_UNLOCK);

            // The upgrade button hides once the floor's top level is reached.
            if (FloorView.FloorInfo.IsMax())
            {
                btnUpgrade.gameObject.SetActive(false);
            }
            else
            {
                btnUpgrade.gameObject.SetActive(true);
            }
        }

        private void OnUpgradeClick()
        {
            FloorView.OnFloorUpgrade();
        }

        private void SetStar()
        {
            for (int i = 0; i < starList.Count; i++)
            {
                // Stars repeat in groups of five: with ten stars and PrestigeLv 2, stars 1 and 6
                // show. PrestigeLv 0 gives -1, which no index matches, so all stars are hidden.
                if (i % 5 == FloorView.FloorInfo.PrestigeLv - 1)
                {
                    starList[i].gameObject.SetActive(true);
                }
                else
                {
                    starList[i].gameObject.SetActive(false);
                }
            }
        }

        private void OnResetClick()
        {
            // A locked floor is unlocked. Any other state toggles IsShow and requests the portal
            // UI config.
            if (FloorView.FloorState == (int)PortalUnlockInfo.Locked)
            {
                FloorView.OnFloorUnlock();
            }
            else
            {
                FloorView.IsShow = !FloorView.IsShow;
                var invReq = InventoryReqSimpleConstructor.CreateGetConfigRequest(
                new List<int> { DataMapConfigManage.InventoryConfigID.PortalUIInfoConfig },
                (invConfigResp) =>
                {
                    // The first config's UnlockPayPopUps001 item decides what happens. Above 0,
                    // the transition lock is forced open and the portal UI shown; at 0 or less
                    // nothing further happens.
                    int unlockPayPopUps = invConfigResp.DatamapConfigs[0].Items[(int)DataMapConfigGlobal.KeyType.UnlockPayPopUps001].Value.ConvertToInt();
                    if (unlockPayPopUps > 0)
                    {
                        TransitionLock.Instance.ForceUnLock();
                        UIManager.Instance.ShowObject(FactoryText.GO_PortalUI);
                        return;
                    }
                }
            );
                InventoryMgr.Instance.SendReq(invReq, null);
            }
        }
    }
}
