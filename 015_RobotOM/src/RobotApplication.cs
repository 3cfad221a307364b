namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("F787078F-CDE5-11D1-8FF1-00A02447BAAE"), CoClass(typeof(RobotApplicationClass))]
    public interface RobotApplication : IRobotApplication
    {
    }
}
