namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("FECA9F20-06B4-11D3-98B9-0080C86BE4DF"), CoClass(typeof(RobotBarSectionDataClass))]
    public interface RobotBarSectionData : IRobotBarSectionData
    {
    }
}
