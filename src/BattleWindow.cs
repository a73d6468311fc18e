/*
 * Window built on BaseWindowWrapper that declares a level label and back and replay buttons. Its
 * lifecycle and message overrides and its back-click handler contain no statements, so nothing
 * here assigns those fields or wires the buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BattleWindow : BaseWindowWrapper<BattleWindow>
{
    private Text txtLevel;
    private Button btnBack;
    private Button btnReplay;

    protected override void InitCtrl()
    {
        
    }

    protected override void OnPreOpen()
    {
        
    }

    protected override void OnOpen()
    {
         
    }

    protected override void OnPreClose()
    {
         
    }

    protected override void OnClose()
    {
        
    }

    protected override void InitMsg()
    {
        
    }

    protected override void ClearMsg()
    {
        
    }

    private void OnBtnBackClick()
    {
        
    }
}
