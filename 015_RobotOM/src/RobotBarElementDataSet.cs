namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarElementDataSetClass, whose default interface is IRobotBarElementDataSet.
    /// </summary>
    [ComImport, Guid("88095825-77C9-5084-83A2-4AD0B59B1D17"), CoClass(typeof(RobotBarElementDataSetClass))]
    public interface RobotBarElementDataSet : IRobotBarElementDataSet
    {
    }
}
