/*
 * Product identification strings held as compile-time constants, which the compiler inlines into
 * callers.
 */
namespace App.Constants {
    internal static class ProductConstants {
        public const string EmptyText = "";

        public const string ApiVersion = "2010";

        public const string ProductCode = "RCad1";

        public const string ReleaseNumber = "18";
    }
}
