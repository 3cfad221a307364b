namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("73D9E5CE-623C-4A42-8C7E-99D6FB571EC2"), CoClass(typeof(RJointBeamGirderClass))]
    public interface RJointBeamGirder : IRJointBeamGirder
    {
    }
}
