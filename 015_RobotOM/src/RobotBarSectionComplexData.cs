namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("695FA1C7-DA42-4B93-829B-D84FA214173E"), CoClass(typeof(RobotBarSectionComplexDataClass))]
    public interface RobotBarSectionComplexData : IRobotBarSectionComplexData
    {
    }
}
