using Autodesk.REX.Common;
using REX.Common;

namespace REX.DReinfSlabCorner
{
    /// <summary>
    /// Application the extension framework loads: it owns the slab corner extension and forwards version and text
    /// requests to it.
    /// </summary>
    public class Application : REXApplication
    {
        private SlabCornerAddIn.ReinfExtension extension;

        public Application()
        {
            extension = new SlabCornerAddIn.ReinfExtension(this);
        }

        public override REXExtension GetExtension()
        {
            return extension;
        }

        /// <summary>
        /// Main, auxiliary and minor version report "1.0", the build "1.1", the API "1.5"; anything else an empty string.
        /// </summary>
        public override string GetVersion(REXVersionType Version)
        {
            switch (Version)
            {
                case REXVersionType.VERSION_MAIN:
                case REXVersionType.VERSION_AUXILIARY:
                case REXVersionType.VERSION_MINOR:
                    return "1.0";
                case REXVersionType.VERSION_BUILD:
                    return "1.1";
                case REXVersionType.API_VERSION:
                    return "1.5";
                default:
                    return "";
            }
        }

        public override string GetText(string Name)
        {
            return extension.OnGetText(Name);
        }
    }
}
