using REX.Common;

namespace REX.DReinfSlabOpening.Resources.Dialogs
{
    /// <summary>
    /// The extension's secondary page (view area); it holds no controls of its own.
    /// </summary>
    public class SubControl : REXExtensionControl
    {
        public SubControl(REXExtension Ext)
            : base(Ext)
        {
            Name = "SubControl";
        }
    }
}
