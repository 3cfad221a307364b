using Autodesk.REX.Common;
using REX.Common;

namespace REX.DReinfDesign
{
    /// <summary>
    /// Entry object the framework creates for the design link: it hands out the extension, its
    /// version and its texts.
    /// </summary>
    public class Application : REXApplication
    {
        private RobotReinforcementExtension.RobotDesignExtension extension;

        public Application()
        {
            extension = new RobotReinforcementExtension.RobotDesignExtension(this);
        }

        public override REXExtension GetExtension()
        {
            return extension;
        }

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
