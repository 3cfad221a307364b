using REX.Common;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// Gives the framework the extension's data through the base GetData, so that
    /// PileCapExtension can offer the same data under its own type.
    /// </summary>
    internal abstract class PileCapExtensionBase : REXExtension
    {
        protected PileCapExtensionBase(REXApplication App)
            : base(App)
        {
        }

        public override REXData GetData()
        {
            return GetReinforcementData();
        }

        public abstract PileCapReinforcement4.PileCapReinforcementData GetReinforcementData();
    }
}
