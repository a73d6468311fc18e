using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GoldItemWindow : BaseWindowWrapper<GoldItemWindow>
{
    private Button btnSell;
    private Text txtTitle;
    private Text txtDesc;
    private Text txtCount;
    private Image imgIcon;

    private TipGiftInfo tipGiftInfo;

    private int factoryID;
    /// <summary>
    /// A double like the other reward amounts, so values past 2^53 lose whole-unit precision.
    /// </summary>
    private double reward;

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

    protected override void InitMsg()
    {
        
    }

    protected override void ClearMsg()
    {
        
    }

    private void OnSellClick()
    {
        
    }

    private void Refresh()
    {
        
    }

    /// <summary>
    /// When _factoryID is omitted it is 0.
    /// </summary>
    public void OpenWindow(TipGiftInfo _info, int _factoryID = 0)
    {
        
    }
}
