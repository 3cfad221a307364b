using REX.Common;

namespace REX.DReinfFootingCont.Resources.Dialogs
{
    /// <summary>
    /// Control the framework shows when the extension is docked instead of opened as a dialog;
    /// the pages are placed in it by the framework.
    /// </summary>
    public class MainControl : REXExtensionControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext)
        {
            Name = "MainControl";
        }
    }
}
