/// <summary>
/// Keys of the factory messages on MsgManager.
/// </summary>
public enum FactoryMsgDefine
{
    /// <summary>
    /// Members take implicit values from 0 in order, so inserting or reordering one shifts the
    /// values of all later members.
    /// </summary>
    PosChange,
    FactoryCoinCollect,
    TryGetMoney,
    PayComplete,
    SellerGetMoney,
    SellerComplete,
    ClickScreen,
    UnlockFloorComplete,
    ProductMoveComplete,
    CleanProduct,
    SpeedBoostOpen,
    FloorPrestigeUpgrade,
    ShowFloorPrestigeUpgradeRank,
    HidePortal,
    ShowPortal,
    UnlockAllView,
    UnlockFloor,
    ShowFloorUnlock,
    UpgradeFloor,
    CheckUnlockTimeChange,
    RefreshFloorView,
    ShowNewFloor,
    PreFactory,
    NextFactory,
    WorldChange,
    WorldChanging,
    FactoryChange,
    FloorEarnCoin,
    ProductInfoChange,
    FactoryCoinChange
}
