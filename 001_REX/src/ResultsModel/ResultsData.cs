using REX.Common;

namespace ResultsModel
{
    /// <summary>
    /// Results of the module. The module keeps none: what a run makes lives in the host (rebars)
    /// or in the drawing.
    /// </summary>
    internal class ResultsData : REXResults
    {
        public ResultsData(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
