using REX.Common;

namespace Extension
{
    /// <summary>
    /// Operation outside the CAD host: there is no document, so the geometry is the one typed on
    /// the geometry page (defaults to start with), loaded data is taken as it is, and there are no
    /// bars to make or clear.
    /// </summary>
    internal class BatchOperation : REXExtensionObject, MgyqDpU7S8JsXrbJVZ4.OperationHandler
    {
        public BatchOperation(REXExtension Ext)
            : base(Ext)
        {
        }

        protected HV2hrt0VktkJWhTnqrr.ExtensionData Data
        {
            get { return ((ParapetExtension)ThisExtension).GetDataStore(); }
        }

        public virtual void OnCreate()
        {
            Data.Geometry.SetDefault();
        }

        public virtual void OnSetDialogs()
        {
        }

        public virtual void OnRun()
        {
        }

        public virtual bool OnDataLoaded(bool set)
        {
            return set;
        }

        public virtual void ResetGeometry()
        {
            Data.Geometry.Clear();
            Data.Geometry.SetDefault();
        }

        public virtual bool OnClear()
        {
            return false;
        }
    }

    /// <summary>
    /// Operation in the detailing program's host: as outside the CAD host, the geometry is typed
    /// on the page.
    /// </summary>
    internal class AcadOperation : BatchOperation
    {
        public AcadOperation(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
