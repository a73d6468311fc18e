/*
 * Singleton that forwards Coin to the current factory, owns one of each sub-manager, and maps
 * DataTR keys to Transforms so Get can fetch components.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataManager : Singleton<DataManager>
{
    // 金币, 即当前工厂的金币
    public double Coin
    {
        get => Singleton<FactoryMgr>.Instance.GetCurrentFactory().Coin;
        // Each write sends a coin refresh with 0 and no fly, even if the value is unchanged.
        set
        {
            Singleton<FactoryMgr>.Instance.GetCurrentFactory().Coin = value;
            UIMAIN.OnCoinRefresh(0f, false);
        }
    }

    public FreeUpgradeData FreeUpgradeData = new FreeUpgradeData();

    public BuffManager BuffManager = new BuffManager();

    public CharacterManager CharacterManager = new CharacterManager();

    public DogDataManager DogDataManager = new DogDataManager();

    private readonly Dictionary<DataTR, Transform> m_TRDic = new Dictionary<DataTR, Transform>();

    public void SetTR(Transform _tr, DataTR _key)
    {
        m_TRDic[_key] = _tr;
    }

    public T Get<T>(DataTR _key) where T : Component
    {
        // Throws KeyNotFoundException unless SetTR ran for this key; a later SetTR for the same
        // key replaces the Transform.
        return m_TRDic[_key].GetComponent<T>();
    }
}
