namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSolidPropertiesDataClass, whose default interface is IRobotSolidPropertiesData.
    /// </summary>
    [ComImport, Guid("11E3A5F1-93DC-5F42-B455-149378A96464"), CoClass(typeof(RobotSolidPropertiesDataClass))]
    public interface RobotSolidPropertiesData : IRobotSolidPropertiesData
    {
    }
}
