namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointGussetCrossClass, whose default interface is IRJointGussetCross.
    /// </summary>
    [ComImport, Guid("01410348-4B49-11D4-B832-0050DA76755E"), CoClass(typeof(RJointGussetCrossClass))]
    public interface RJointGussetCross : IRJointGussetCross
    {
    }
}
