using Autodesk.REX.Common;
using REX.Common;

namespace REX.DReinfWallCorner
{
    /// <summary>
    /// Entry object the framework queries for the extension, its version string and its texts.
    /// </summary>
    public class Application : REXApplication
    {
        private WallCornerReinforcement.WallCornerExtension extension;

        public Application()
        {
            extension = new WallCornerReinforcement.WallCornerExtension(this);
        }

        public override REXExtension GetExtension()
        {
            return extension;
        }

        /// <summary>
        /// NOT_DEFINED and both 1.0 variants map to "1.0"; any unlisted version yields an empty
        /// string.
        /// </summary>
        public override string GetVersion(REXVersionType Version)
        {
            switch (Version)
            {
                case REXVersionType.NOT_DEFINED:
                case REXVersionType.VERSION_1_0:
                case REXVersionType.VERSION_1_0_18:
                    return "1.0";
                case REXVersionType.VERSION_1_1:
                    return "1.1";
                case REXVersionType.VERSION_1_1_6:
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
