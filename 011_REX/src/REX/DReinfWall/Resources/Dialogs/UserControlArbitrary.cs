using REX.Common;

namespace REX.DReinfWall.Resources.Dialogs
{
    internal class UserControlArbitrary : REXExtensionControl
    {
        public UserControlArbitrary(REXExtension Ext) : base(Ext)
        {
        }

        public void SetDialog() { }
        public void SetData() { }
    }
}
