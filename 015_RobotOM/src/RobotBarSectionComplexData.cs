namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarSectionComplexDataClass, whose default interface is IRobotBarSectionComplexData.
    /// </summary>
    [ComImport, Guid("695FA1C7-DA42-4B93-829B-D84FA214173E"), CoClass(typeof(RobotBarSectionComplexDataClass))]
    public interface RobotBarSectionComplexData : IRobotBarSectionComplexData
    {
    }
}
