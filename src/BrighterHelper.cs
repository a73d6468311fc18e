using L;

/// <summary>
/// Announces a wallet change on the message bus, under the key "ProductOrderData".
/// </summary>
public static class BrighterHelper
{
    public static void OrderSendMessage(ProductOrderData data)
    {
        MsgManager.Instance.SendMsg(nameof(ProductOrderData), data);
    }
}
