namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotModalAnalysisShiftsClass, whose default interface is IRobotModalAnalysisShifts.
    /// </summary>
    [ComImport, Guid("9147DC34-A0DD-11D4-A3A2-00105ADE99A8"), CoClass(typeof(RobotModalAnalysisShiftsClass))]
    public interface RobotModalAnalysisShifts : IRobotModalAnalysisShifts
    {
    }
}
