/*
 * Window built on BaseWindowWrapper that holds a close button, a hire section with a cost label
 * and a button, a row prefab transform and a list of CEOView rows. The list is never created here.
 * All handlers have empty bodies, including the CEOUpgrade callback, which takes an object array.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CEOWindow : BaseWindowWrapper<CEOWindow>
{
    private Button btnClose;

    private Transform hire;
    private Text txtHireCost;
    private Button btnHire;

    private Transform viewPrefab;

    private List<CEOView> viewList;

    protected override void InitCtrl()
    {
        
    }

    protected override void OnPreOpen()
    {
         
    }

    protected override void OnOpen()
    {
         
    }

    protected override void InitMsg()
    {
        
    }

    protected override void ClearMsg()
    {
         
    }

    private void CEOUpgrade(object[] objs)
    {
        
    }

    private void RefreshList()
    {
        
    }

    private void OnCloseClick()
    {
        
    }

    private void OnHireClick()
    {
        
    }
}
