/*
 * Upgrade popup with two tabs, common gear and epic gear, each an UpgradePanelProxy built from a
 * panel path and its tab button path. InitCtrl builds the proxies if they are not built yet,
 * pre-opens both and selects the common tab. OnPreOpen and OnClose forward to both proxies.
 * InitMsg and ClearMsg register and remove the same three messages, so gear purchases and gold
 * changes refresh the tabs. ChangeUpgradeType records the shown tab, swaps tab visibility through
 * BtnSwitch, and shows a warning popup when the tab really changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Object = UnityEngine.Object;

/// <summary>
/// 升级弹框
/// </summary>
public class UpgradeWindow : BaseWindowWrapper<UpgradeWindow>
{
    // 关闭按钮
    private Button btnClose;
    
    // 普通装备升级proxy
    private UpgradePanelProxy common;
    // 史诗装备升级proxy
    private UpgradePanelProxy epic;
    

    // 当前操作的升级类型
    private UpgradeType upgradeType;

    // 切换页签的警告小弹框
    private WStackWarning warning;
    
    
    protected override void InitCtrl()
    {
        btnClose = GetComp<Button>("Panel/UpgradeTitle/BtnClose");
        btnClose.onClick.AddListener(OnCloseClick);

        // The null checks keep existing proxies if InitCtrl runs more than once.
        if (common == null)
            common = InitProxy("Panel/CommonUpgradePanel", "Panel/TopToggle/CommonButton", UpgradeType.Common);
        
        if (epic == null)
            epic = InitProxy("Panel/EpicUpgradePanel", "Panel/TopToggle/EpicButton", UpgradeType.Epic);
        
        common.OnPreOpen();
        epic.OnPreOpen();
        
        // 默认选中普通装备页
        BtnSwitch(UpgradeType.Common);
    }

    protected override void OnPreOpen()
    {
        common.OnOpen();
        epic.OnOpen();
    }

    protected override void OnOpen()
    {
    }

    protected override void OnClose()
    {
        common.OnClose();
        epic.OnClose();
    }

    protected override void InitMsg()
    {
        List<MessageInfo> messages = new()
        {
            // 购买装备刷新注册消息
            new MessageInfo((int)EventEnum.EventGameUpgradeBuyChange, UpgradeRefresh),
            new MessageInfo((int)EventEnum.EventGoldenChange, GoldChange),
            new MessageInfo((int)EventEnum.EventDiamondChange, DiamondChange)
        };
        AddMsgList(MsgManager.Instance, messages);
    }

    protected override void ClearMsg()
    {
        // These entries must match the InitMsg list one for one, so that each registered handler
        // is removed.
        List<MessageInfo> messages = new()
        {
            // 购买装备刷新注册消息
            new MessageInfo((int)EventEnum.EventGameUpgradeBuyChange, UpgradeRefresh),
            new MessageInfo((int)EventEnum.EventGoldenChange, GoldChange),
            new MessageInfo((int)EventEnum.EventDiamondChange, DiamondChange)
        };
        RemoveMsgList(MsgManager.Instance, messages);
    }

    // 金币变化后刷新两个页签的可升级状态
    private void GoldChange(object[] objs)
    {
        common.Refresh();
        epic.Refresh();
    }

    private void DiamondChange(object[] objs)
    {
        
    }

    // 材料刷新
    private void UpgradeRefresh(object[] objs)
    {
        // objs[0] must hold a boxed CastingType. Any value other than Common or Epic refreshes
        // nothing.
        CastingType castingType = (CastingType)objs[0];
        if (castingType == CastingType.Common)
        {
            // 普通装备刷新
            common.Refresh();
        }
        else if (castingType == CastingType.Epic)
        {
            // 史诗装备刷新; its TotalProfit rows change the common rows' profit too
            epic.Refresh();
            common.Refresh();
        }
    }
    
    // 点击关闭按钮
    private void OnCloseClick()
    {
        CloseSelf();
    }
    
    // 切换页签的小弹框, under the tab being shown, in place of the last one
    private void ShowWarning(UpgradePanelProxy _panel)
    {
        // The previous warning object is destroyed first, so at most one warning exists. The new
        // one is set up at TopSpacePlayControl's forward position.
        if (warning != null)
            Destroy(warning.ItemGO);
        warning = GameHelper.Instance.ItemPopup.Setup<WStackWarning>(_panel.TopPart.parent.gameObject, TopSpacePlayControl.Instance.forwardPos.position);
        warning.ItemGO.SetActive(true);
    }

    /// <summary>
    /// The warning popup appears only on a real switch between the two tabs. It is parented under
    /// the tab being shown, in place of the last one, so re-selecting the current tab shows nothing.
    /// </summary>
    public void ChangeUpgradeType(UpgradeType _type)
    {
        if (upgradeType != _type)
        {
            if (_type == UpgradeType.Common)
            {
                // 前进弹出小弹框
                if (upgradeType == UpgradeType.Epic)
                {
                    ShowWarning(common);
                }
            }
            else if (_type == UpgradeType.Epic)
            {
                // 后退弹出小弹框
                if (upgradeType == UpgradeType.Common)
                {
                    ShowWarning(epic);
                }
            }
        }
        
        // 记录当前页面
        upgradeType = _type;

        BtnSwitch(upgradeType);
    }

    private void BtnSwitch(UpgradeType _type)
    {
        // Exactly one proxy is switched on. Enum values other than Common and Epic change nothing.
        switch (_type)
        {
            case UpgradeType.Common:
                common.OnSwitch(true);
                epic.OnSwitch(false);
                break;
            case UpgradeType.Epic:
                common.OnSwitch(false);
                epic.OnSwitch(true);
                break;
        }
    }

    private UpgradePanelProxy InitProxy(string itemPath, string btnPath, UpgradeType upgradeType)
    {
        var itemGo = GetGo(itemPath);
        var btnGo = GetGo(btnPath);
        
        // The arguments are matched by type to an UpgradePanelProxy constructor taking the item
        // object, button object, this window and the upgrade type in that order. If no such
        // constructor exists, CreateInstance throws.
        var pObj = Activator.CreateInstance(typeof(UpgradePanelProxy), itemGo, btnGo, this, upgradeType);
        return pObj as UpgradePanelProxy;
    }
}
