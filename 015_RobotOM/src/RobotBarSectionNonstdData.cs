namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarSectionNonstdDataClass, whose default interface is IRobotBarSectionNonstdData.
    /// </summary>
    [ComImport, Guid("37B08340-127C-11D3-98C6-0080C86BE4DF"), CoClass(typeof(RobotBarSectionNonstdDataClass))]
    public interface RobotBarSectionNonstdData : IRobotBarSectionNonstdData
    {
    }
}
