namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotModalAnalysisBaseClass, whose default interface is IRobotModalAnalysisBase.
    /// </summary>
    [ComImport, Guid("8460B0D2-9842-11D4-A395-00105ADE99A8"), CoClass(typeof(RobotModalAnalysisBaseClass))]
    public interface RobotModalAnalysisBase : IRobotModalAnalysisBase
    {
    }
}
