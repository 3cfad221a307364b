using REX.Common;

namespace REX.DReinfWall.Resources.Dialogs
{
    internal class DowelControl : REXExtensionControl
    {
        public DowelControl(REXExtension Ext) : base(Ext)
        {
        }

        public void RegisterControl() { }
        public void LoadSettings() { }
        public void SaveSettings() { }
    }
}
