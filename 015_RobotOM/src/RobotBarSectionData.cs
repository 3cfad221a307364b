namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarSectionDataClass, whose default interface is IRobotBarSectionData.
    /// </summary>
    [ComImport, Guid("FECA9F20-06B4-11D3-98B9-0080C86BE4DF"), CoClass(typeof(RobotBarSectionDataClass))]
    public interface RobotBarSectionData : IRobotBarSectionData
    {
    }
}
