namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("2D556A4B-CD92-11D2-986B-0080C86BE4DF"), CoClass(typeof(RobotLoadRecordMngrClass))]
    public interface RobotLoadRecordMngr : IRobotLoadRecordMngr
    {
    }
}
