namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNodeSupportDataClass, whose default interface is IRobotNodeSupportData.
    /// </summary>
    [ComImport, Guid("B4598F11-C5BE-11D2-9860-0080C86BE4DF"), CoClass(typeof(RobotNodeSupportDataClass))]
    public interface RobotNodeSupportData : IRobotNodeSupportData
    {
    }
}
