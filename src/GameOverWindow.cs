/*
 * Window built on BaseWindowWrapper that overrides the control, open and message hooks with empty
 * bodies and declares no fields of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GameOverWindow : BaseWindowWrapper<GameOverWindow>
{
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
}
