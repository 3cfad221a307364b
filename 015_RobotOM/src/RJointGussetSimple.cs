namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointGussetSimpleClass, whose default interface is IRJointGussetSimple.
    /// </summary>
    [ComImport, Guid("01410338-4B49-11D4-B832-0050DA76755E"), CoClass(typeof(RJointGussetSimpleClass))]
    public interface RJointGussetSimple : IRJointGussetSimple
    {
    }
}
