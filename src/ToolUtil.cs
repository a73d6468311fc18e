using UnityEngine;

public static class ToolUtil
{
    public static Transform FindTransform(string _name)
    {
        GameObject go = GameObject.Find(_name);
        return go == null ? null : go.transform;
    }

    /// <summary>
    /// "#RRGGBBAA" or "#RRGGBB" to a Color; text that is not a colour gives white.
    /// </summary>
    public static Color ConvertHexToUnityColor(string _hex)
    {
        return ColorUtility.TryParseHtmlString(_hex, out Color color) ? color : Color.white;
    }
}
