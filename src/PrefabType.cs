namespace Common
{
    /// <summary>
    /// Pooled objects; each is made from Resources/Prefabs/&lt;name&gt;.
    /// </summary>
    public enum PrefabType
    {
        CutDown,
        FxEarn,
        Dog
    }
}
