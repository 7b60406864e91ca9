// Stand-in for the Cryptlex LexActivator licensing SDK and its licence server. It always
// refuses: no licence is ever genuine here, and asking for licence metadata throws.
using System;

namespace Cryptlex
{
    public static class LexStatusCodes
    {
        public const int LA_OK = 0;
        public const int LA_E_NO_LICENSE = 53;
    }

    public static class LexActivator
    {
        public const int LA_OK = LexStatusCodes.LA_OK;

        public enum PermissionFlags : uint
        {
            LA_USER = 1
        }

        public static void SetProductData(string productData)
        {
        }

        public static void SetProductId(string productId, PermissionFlags flags)
        {
        }

        public static int IsLicenseGenuine() => LexStatusCodes.LA_E_NO_LICENSE;

        public static string GetLicenseMetadata(string key)
        {
            throw new LexActivatorException(LexStatusCodes.LA_E_NO_LICENSE);
        }
    }

    public class LexActivatorException : Exception
    {
        public LexActivatorException(int code) : base("No licence (status " + code + ")")
        {
        }
    }
}
