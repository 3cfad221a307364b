using ExtensionHandling;
using REX.Common;
using REX.DReinfFootingSpread;

namespace Core
{
    /// <summary>
    /// Handler for hosts without a footing of their own: it creates and runs nothing, accepts
    /// every load and reports the footing and column types held in the extension data.
    /// </summary>
    internal class ExtensionBase : REXExtensionObject, IExtension
    {
        public ExtensionBase(REXExtension Extension)
            : base(Extension)
        {
        }

        public virtual void OnCreate()
        {
        }

        public virtual bool OnDataLoaded(bool isFirstLoad)
        {
            return true;
        }

        public virtual void OnSetDialogs()
        {
        }

        public virtual void OnRun()
        {
        }

        public virtual bool OnClear()
        {
            return false;
        }

        public virtual void OnDataBack()
        {
        }

        public virtual TypeColumn OnTypeColumn
        {
            get { return ((FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension).ExtensionData().FootingGeometry.typeColumn; }
        }

        public virtual TypeFooting OnTypeFooting
        {
            get { return ((FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension).ExtensionData().FootingGeometry.typeFooting; }
        }
    }
}
