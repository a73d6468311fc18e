/// <summary>
/// String constants; EnvelopeMsg's value is its own name.
/// </summary>
public static class InventoryText
{
    // 红包消息
    public const string EnvelopeMsg = "EnvelopeMsg";
}
