namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("11E3A5F1-93DC-5F42-B455-149378A96464"), CoClass(typeof(RobotSolidPropertiesDataClass))]
    public interface RobotSolidPropertiesData : IRobotSolidPropertiesData
    {
    }
}
