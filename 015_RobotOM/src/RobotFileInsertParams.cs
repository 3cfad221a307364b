namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("C53C96F0-ECE2-11D2-989F-0080C86BE4DF"), CoClass(typeof(RobotFileInsertParamsClass))]
    public interface RobotFileInsertParams : IRobotFileInsertParams
    {
    }
}
