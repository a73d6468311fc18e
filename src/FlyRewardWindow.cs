/*
 * Reward window with close, collect, boost and auto-collect buttons, title, description and reward
 * labels, an icon, a reward amount and the current FlyRewardType. Every override, click handler,
 * the ad-success callback and OpenWindow have empty bodies.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class FlyRewardWindow : BaseWindowWrapper<FlyRewardWindow>
{
    /// <summary>
    /// The amount is a double, the same type CurrencyMgr.AddCoin takes in GoldItemWindow.
    /// </summary>
    private double reward;

    private Transform bg;
    private Button btnClose;
    private Text txtTitle;
    private Image imgIcon;
    private Text txtDesc;
    private Text txtReward;
    private Button btnCollect;
    private Button btnBoost;
    private Button btnAutoCollect;

    private FlyRewardType  curRewardType;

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

    private void OnCloseClick()
    {
        
    }

    private void OnAdClick()
    {
        
    }

    private void SuccessAD()
    {
        
    }

    /// <summary>
    /// When a caller passes only the type, _reward defaults to 0.
    /// </summary>
    public void OpenWindow(FlyRewardType _type, double _reward = 0)
    {
        
    }
}
