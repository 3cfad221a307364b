using REX.API;
using REX.Common;

namespace REX.DReinfDesign
{
    /// <summary>
    /// Automation interface of the design link: no template automation; its reinforcement
    /// definition is the exchange with the analysis program (ReinforcementAPI).
    /// </summary>
    public class ExtensionAPI : REXExtensionObject, IExtensionAPI, IReinforcement
    {
        private ReinforcementAPI reinforcement;

        public ExtensionAPI(REXExtension Ext) : base(Ext)
        {
            reinforcement = new ReinforcementAPI(Ext);
        }

        public IAutomation Automation
        {
            get { return null; }
        }

        public IReinforcement Reinforcement
        {
            get { return this; }
        }

        public object Definition
        {
            get { return reinforcement; }
        }
    }
}
