/// <summary>
/// Scene transforms kept by DataManager.
/// </summary>
public enum DataTR
{
    FactorySelfTR
}
