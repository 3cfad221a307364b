namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("EFAB2E4D-306C-5D37-9D58-A938D9F5E63D"), CoClass(typeof(RobotBarEndClass))]
    public interface RobotBarEnd : IRobotBarEnd
    {
    }
}
