using UnityEngine;
using UnityEngine.UI;

public class AchievementView : MonoBehaviour
{
    private GameObject ItemGO;
    private Transform Trans;
    private Text txtReward;
    private Text txtDesc;
    private Text txtFill;
    private Image imgFill;
    private Image imgComplete;
    private Button btnComplete;
    private Image unActive;
    private AchievementData data;
    private int achievementID;
    private FactoryType factoryType;

    private void Init(GameObject _itemGO)
    {
        
    }

    public void SetData(GameObject _itemGO, AchievementData _data)
    {
        
    }

    public void ClearData()
    {
        
    }

    public void Refresh()
    {
        
    }

    private void OnCompleteClick()
    {
        
    }
}
