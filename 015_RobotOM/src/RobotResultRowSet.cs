namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotResultRowSetClass, whose default interface is IRobotResultRowSet.
    /// </summary>
    [ComImport, Guid("0EA557D8-86C1-4827-B0F4-84300FDF9A8F"), CoClass(typeof(RobotResultRowSetClass))]
    public interface RobotResultRowSet : IRobotResultRowSet
    {
    }
}
