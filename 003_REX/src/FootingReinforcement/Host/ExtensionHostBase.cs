using REX.Common;

namespace FootingReinforcement
{
    /// <summary>
    /// Gives the framework the extension's data through the base GetData, so that ExtensionHost
    /// can offer the same data under its own type.
    /// </summary>
    internal abstract class ExtensionHostBase : REXExtension
    {
        protected ExtensionHostBase(REXApplication App)
            : base(App)
        {
        }

        public override REXData GetData()
        {
            return GetReinforcementData();
        }

        public abstract FootingReinforcementData GetReinforcementData();
    }
}
