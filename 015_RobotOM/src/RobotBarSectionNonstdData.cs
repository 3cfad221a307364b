namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("37B08340-127C-11D3-98C6-0080C86BE4DF"), CoClass(typeof(RobotBarSectionNonstdDataClass))]
    public interface RobotBarSectionNonstdData : IRobotBarSectionNonstdData
    {
    }
}
