namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarElementDataClass, whose default interface is IRobotBarElementData.
    /// </summary>
    [ComImport, Guid("17808F2C-96B4-58EE-BDAA-FA144C1D1573"), CoClass(typeof(RobotBarElementDataClass))]
    public interface RobotBarElementData : IRobotBarElementData
    {
    }
}
