/*
 * One CEO pick button. It shows the CEO's sprite, loaded from Resources under CEO/ by name. A
 * click records the pick, resets the cost tracking, broadcasts EventCEOUpgrade and hides the
 * button.
 */
using UnityEngine;
using UnityEngine.UI;

public class CEOPanelBtnView
{
    public GameObject ItemGO { get; }

    // 定义一个button
    private Button btnClick;

    // icon 图片
    private Image imgIcon;

    // 装备的数据结构
    private CEOInfo info;

    public CEOPanelBtnView(GameObject itemGO, CEOInfo _info)
    {
        ItemGO = itemGO;
        btnClick = itemGO.GetComponent<Button>();
        imgIcon = itemGO.GetComponent<Image>();
        btnClick.onClick.AddListener(OnClick);
        SetData(_info);
    }

    // 数据结构的映射
    public void SetData(CEOInfo _info)
    {
        info = _info;
        ItemGO.name = _info.GetName();
        // The name is also assigned as the tag, so every CEO name must be a tag defined in the
        // project, or Unity throws on assignment.
        ItemGO.tag = _info.GetName();

        imgIcon.overrideSprite = Resources.Load<Sprite>($"CEO/{_info.GetName()}");
    }

    public void Clear()
    {
        ItemGO.SetActive(false);
    }

    // 激活选中的CEO
    private void OnClick()
    {
        // The CEO's index is scaled by 100, so index 3 stores 300.
        Global.CacheUserData.maxUpgradeCeoType = info.refCEO.Index * 100;
        Global.CacheUserData.ClearCostCoin();
        Global.CacheUserData.AddTotalCostCeoNum();
        MsgManager.Instance.SendMsg((int) EventEnum.EventCEOUpgrade);
        PromptSystem.Instance.PromptMsg(Language.GetContent("select_tip"));
        Clear();
    }
}
