/*
 * Binds one achievement's data to a list-item GameObject and shows its description, reward,
 * progress and state. SetData finds the item's child widgets the first time it gets an item, then
 * stores the data and its reference index. Refresh writes every widget from that data, so SetData
 * has to come before Refresh. Clicking the complete button calls data.Complete and then redraws
 * the item.
 */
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
        ItemGO = _itemGO;
        Trans = ItemGO.transform;
        txtReward = Trans.Find("txtReward").GetComponent<Text>();
        txtDesc = Trans.Find("txtDesc").GetComponent<Text>();
        txtFill = Trans.Find("txtFill").GetComponent<Text>();
        imgFill = Trans.Find("imgFill").GetComponent<Image>();
        imgComplete = Trans.Find("imgComplete").GetComponent<Image>();
        btnComplete = Trans.Find("btnComplete").GetComponent<Button>();
        unActive = Trans.Find("unActive").GetComponent<Image>();
        btnComplete.onClick.AddListener(OnCompleteClick);
    }

    public void SetData(GameObject _itemGO, AchievementData _data)
    {
        // Init runs only while ItemGO is unset. Later calls reuse the first item's widgets and
        // ignore a different _itemGO, and the click listener is added only once.
        if (ItemGO == null) Init(_itemGO);
        data = _data;
        achievementID = data.refAchievement.Index;
    }

    public void ClearData()
    {
        
    }

    public void Refresh()
    {
        txtDesc.text = Language.GetContent(data.refAchievement.Desc, data.GetCondition());
        txtReward.text = data.refAchievement.Profit.ToString();
        // With CurValue 3 and a condition of 10, this shows "3/10".
        txtFill.text = data.CurValue + "/" + data.GetCondition();
        imgFill.fillAmount = data.GetProgress();
        btnComplete.gameObject.SetActive(data.CanComplete());
        // The unActive overlay shows only while the state is Doing and the achievement cannot be
        // completed yet, so it never shows together with the complete button.
        unActive.gameObject.SetActive(data.State == AchievementState.Doing && !data.CanComplete());
        imgComplete.gameObject.SetActive(data.State == AchievementState.Complete);
    }

    private void OnCompleteClick()
    {
        data.Complete();
        // Redraws at once, so the button and overlays match the state that Complete leaves behind.
        Refresh();
    }
}
