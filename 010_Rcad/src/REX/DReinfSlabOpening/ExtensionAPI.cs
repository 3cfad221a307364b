using REX.API;
using REX.Common;

namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// The automation interface of the extension: runs it on openings with a template, without its
    /// dialog. There is no reinforcement definition interface for slab openings.
    /// </summary>
    public class ExtensionAPI : REXExtensionObject, IExtensionAPI
    {
        private ExtensionAPIAutomation automation;

        public ExtensionAPI(REXExtension Ext)
            : base(Ext)
        {
            automation = new ExtensionAPIAutomation(Ext);
        }

        public IAutomation Automation
        {
            get { return automation; }
        }

        public IReinforcement Reinforcement
        {
            get { return null; }
        }
    }
}
