/// <summary>
/// Holds the KeyType enum of config keys, whose one member is UnlockPayPopUps001.
/// </summary>
public static class DataMapConfigGlobal
{
    public enum KeyType
    {
        UnlockPayPopUps001
    }
}
