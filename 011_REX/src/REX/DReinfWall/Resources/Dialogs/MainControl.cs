using REX.Common;

namespace REX.DReinfWall.Resources.Dialogs
{
    public class MainControl : REXExtensionControl
    {
        public MainControl(REXExtension Ext) : base(Ext)
        {
        }
    }
}
