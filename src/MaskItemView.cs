using UnityEngine;

public class MaskItemView
{
    public GameObject ItemGO { get; }
    
    public UIMaskState State { get; private set; }

    public MaskItemView(GameObject _itemGO)
    {
        ItemGO = _itemGO;
    }

    /// <summary>
    /// winTR must carry a component implementing IUIMask, or GetComponent returns null and reading
    /// UIMaskState throws.
    /// </summary>
    public void SetData(Transform winTR)
    {
        State = winTR.GetComponent<IUIMask>().UIMaskState;
    }

    public void ClearData()
    {
    }
}
