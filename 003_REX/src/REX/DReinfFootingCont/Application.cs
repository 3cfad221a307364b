/*
 * Wires the application to one ExtensionHost, created in the constructor, and answers the
 * framework's queries. GetExtension and GetText both go through that host, while GetVersion maps
 * each version type to a fixed version string.
 */
using REX.API;
using REX.Common;
using FootingReinforcement;

namespace REX.DReinfFootingCont
{
    public class Application : REX.Common.REXApplication
    {
        ExtensionHost ThisExtension;

        public Application()
            : base()
        {
            //
            // Create the extension for this application
            //
            ThisExtension = new ExtensionHost(this);
        }

        public override REXExtension GetExtension()
        {
            return ThisExtension;
        }

        public override string GetVersion(Autodesk.REX.Common.REXVersionType Version)
        {
            switch (Version)
            {
                case Autodesk.REX.Common.REXVersionType.STD_ENG:
                case Autodesk.REX.Common.REXVersionType.STD_OPEN:
                case Autodesk.REX.Common.REXVersionType.STD_RUS:
                    return "1.0";
                case Autodesk.REX.Common.REXVersionType.STD_TUR:
                    return "1.1";
                case Autodesk.REX.Common.REXVersionType.STD_SRB:
                    return "1.5";
                // Any version type not listed above gets an empty string rather than an error.
                default:
                    return "";
            }
        }

        public override string GetText(string Name)
        {
            return ThisExtension.OnGetText(Name);
        }
    }
}
