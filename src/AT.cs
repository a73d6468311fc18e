/// <summary>
/// Attribute names of RoleModel.
/// </summary>
public enum AT
{
    SixSpeed,
    CarSpeedMulTime
}
