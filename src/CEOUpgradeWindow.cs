/*
 * Window built on BaseWindowWrapper that declares close and hire buttons, title, description,
 * skill-description and cost labels, an icon and a CEOInfo reference. Its overrides, click
 * handlers, Refresh and SetData all have empty bodies, so none of these fields gets a value here.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CEOUpgradeWindow : BaseWindowWrapper<CEOUpgradeWindow>
{
    private Button btnClose;

    private Text txtTitle;

    private Image imgIcon;

    private Text txtDesc;

    private Text txtSkillDesc;

    private Button btnHire;

    private Text txtCost;

    private CEOInfo ceoInfo;

    protected override void InitCtrl()
    {
        
    }

    protected override void OnPreOpen()
    {
         
    }

    protected override void InitMsg()
    {
        
    }

    protected override void ClearMsg()
    {
        
    }

    private void OnCloseClick()
    {
        
    }

    private void OnHireClick()
    {
        
    }

    private void Refresh()
    {
        
    }

    public void SetData(CEOInfo _info)
    {
        
    }
}
