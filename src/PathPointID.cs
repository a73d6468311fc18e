/*
 * Six path point identifiers, Type_0 to Type_5, valued 0 to 5.
 */
namespace Common
{
    public enum PathPointID
    {
        Type_0,
        Type_1,
        Type_2,
        Type_3,
        Type_4,
        Type_5
    }
}
