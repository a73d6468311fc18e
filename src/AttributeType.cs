/// <summary>
/// Attribute names of RoleModel.
/// </summary>
public enum AttributeType
{
    SixSpeed,
    CarSpeedMulTime
}
