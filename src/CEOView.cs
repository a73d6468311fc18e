/*
 * Plain C# class, not a MonoBehaviour, that pairs a public GameObject and CEOInfo with icon,
 * level, title, description, cost, upgrade-button and lock widgets. All of its methods have empty
 * bodies.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CEOView
{
    public GameObject go;

    private Image imgIcon;

    private Text txtLv;

    private Text txtTitle;

    private Text txtDesc;

    private Text txtCost;

    private Button btnUpgrade;

    private Image imgLock;

    public CEOInfo ceoInfo;

    public void SetData(CEOInfo _info)
    {
        
    }

    public void Clear()
    {
         
    }

    private void Refresh()
    {
        
    }

    private void OnUpgradeClick()
    {
        
    }
}
