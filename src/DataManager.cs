using System.Collections.Generic;
using UnityEngine;

public class DataManager : Singleton<DataManager>
{
    // 金币, 即钱包的金币
    public double Coin
    {
        get => Singleton<CurrencyMgr>.Instance.Gold;
        set => Singleton<CurrencyMgr>.Instance.Gold = value;
    }

    public FreeUpgradeData FreeUpgradeData = new FreeUpgradeData();

    public BuffManager BuffManager = new BuffManager();

    public CharacterManager CharacterManager = new CharacterManager();

    public DogDataManager DogDataManager = new DogDataManager();
}
