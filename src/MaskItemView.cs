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
    /// UIMaskState throws. The mask shows unless that state is None.
    /// </summary>
    public void SetData(Transform winTR)
    {
        State = winTR.GetComponent<IUIMask>().UIMaskState;
        ItemGO.SetActive(State != UIMaskState.None);
    }

    public void ClearData()
    {
        ItemGO.SetActive(false);
    }
}
