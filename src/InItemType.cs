namespace Common
{
    /// <summary>
    /// Where an animal stays: on the ground it sits, on a sit facility it lies down.
    /// </summary>
    public enum InItemType
    {
        Ground,
        FacilitySit
    }
}
