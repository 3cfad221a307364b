using REX.Common;
using REX.DReinfWallCorner;
using WallCornerReinforcement4;

namespace ElementTemplates
{
    /// <summary>
    /// The extension's work outside the CAD host and the analysis program (the framework's own
    /// program): there are no walls to read or bars to place, the joint is edited on the default
    /// page, which builds its geometry from the chosen shape, and the data is saved to a file.
    /// </summary>
    class UiStrategyDefault : REXExtensionObject, IExtensionLifecycle
    {
        public UiStrategyDefault(REXExtension Extension) : base(Extension) { }

        public virtual void OnCreate()
        {
        }

        /// <summary>Any data read from a file is kept.</summary>
        public virtual bool OnDataLoaded(bool dataLoaded)
        {
            return true;
        }

        /// <summary>The settings are checked against the lists and limits before the pages show them.</summary>
        public virtual void OnSetDialogs()
        {
            OnDataBack();
        }

        public virtual void OnRun()
        {
        }

        /// <summary>Nothing is placed, so nothing is cleared.</summary>
        public virtual bool OnClear()
        {
            return false;
        }

        public virtual void OnDataBack()
        {
            WallCornerData data = ((WallCornerReinforcement.WallCornerExtension)ThisExtension).GetDataStore();
            data.General.Validate();
            data.Offset.Validate();
            data.CornerBars.Validate();
        }
    }
}
