using REX.Common;

namespace REX.DReinfDesign.Resources.Dialogs
{
    /// <summary>
    /// Control of the design link for a framework that embeds it: everything the link asks for is
    /// on its dialog (MainForm2), so the control holds nothing itself.
    /// </summary>
    public class MainControl : REXExtensionControl
    {
        public MainControl(REXExtension Ext) : base(Ext)
        {
            Name = "MainControl";
        }
    }
}
