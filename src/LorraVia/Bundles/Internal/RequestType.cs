/*
 * Two request kinds, INTER and REWARD, INTER being the default.
 */
namespace LorraVia.Bundles.Internal
{
    public enum RequestType
    {
        INTER,
        REWARD
    }
}
