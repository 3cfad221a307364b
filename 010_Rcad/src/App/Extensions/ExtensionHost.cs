/*
 * Keeps a REX extension object for subclasses and offers an overridable Initialize hook that does
 * nothing by default.
 */
using App.Coverage;

namespace App.Extensions
{
    internal class ExtensionHost
    {
        protected REX.Common.REXExtensionObject Extension;

        internal ExtensionHost(REX.Common.REXExtensionObject ext)
        {
            Extension = ext;
        }

        static ExtensionHost()
        {
        }

        virtual public void Initialize()
        {
        }
    }
}
