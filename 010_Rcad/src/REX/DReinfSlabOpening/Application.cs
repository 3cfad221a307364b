using REX.Common;

namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// Application object the extension framework loads; it owns the slab opening extension and
    /// forwards version and text requests to it.
    /// </summary>
    public class Application : REXApplication
    {
        private ReinforcementExtension.SlabOpeningExtension extension;

        public Application()
        {
            extension = new ReinforcementExtension.SlabOpeningExtension(this);
        }

        public override REXExtension GetExtension()
        {
            return extension;
        }

        /// <summary>
        /// FIRST, LAST and CURRENT report "1.0", OLDBASE "1.1" and OLDCUR "1.5"; any unlisted
        /// version yields an empty string.
        /// </summary>
        public override string GetVersion(Autodesk.REX.Common.REXVersionType Version)
        {
            switch (Version)
            {
            case Autodesk.REX.Common.REXVersionType.REX_VERSION_FIRST:
            case Autodesk.REX.Common.REXVersionType.REX_VERSION_LAST:
            case Autodesk.REX.Common.REXVersionType.REX_VERSION_CURRENT:
                return "1.0";
            case Autodesk.REX.Common.REXVersionType.REX_VERSION_OLDBASE:
                return "1.1";
            case Autodesk.REX.Common.REXVersionType.REX_VERSION_OLDCUR:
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
