using System.Collections.Generic;

/// <summary>
/// The player's attributes by name; one never set reads 0.
/// </summary>
public class RoleModel : Singleton<RoleModel>
{
    public Dictionary<string, float> attributes = new Dictionary<string, float>();

    public float GetAttribute(AttributeType _type)
    {
        return GetAttribute(_type.ToString());
    }

    public float GetAttribute(string _key)
    {
        return attributes.TryGetValue(_key, out float value) ? value : 0f;
    }
}
