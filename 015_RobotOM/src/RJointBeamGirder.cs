namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointBeamGirderClass, whose default interface is IRJointBeamGirder.
    /// </summary>
    [ComImport, Guid("73D9E5CE-623C-4A42-8C7E-99D6FB571EC2"), CoClass(typeof(RJointBeamGirderClass))]
    public interface RJointBeamGirder : IRJointBeamGirder
    {
    }
}
