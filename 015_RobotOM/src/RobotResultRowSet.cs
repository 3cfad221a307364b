namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("0EA557D8-86C1-4827-B0F4-84300FDF9A8F"), CoClass(typeof(RobotResultRowSetClass))]
    public interface RobotResultRowSet : IRobotResultRowSet
    {
    }
}
