/*
 * A stateless static helper whose one boolean query needs no instance.
 */
namespace LorraVia.Bundles.Internal.IdfaAuthorization
{
    public static class IdfaAuthorizationUtils
    {
        public static bool IsAttEnabled()
        {
            return default(bool);
        }
    }
}
