namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RDimAdjoinAutomatClass, whose default interface is IRDimAdjoinAutomat.
    /// </summary>
    [ComImport, Guid("D6F78622-7FAC-4890-B376-2A42638C78F5"), CoClass(typeof(RDimAdjoinAutomatClass))]
    public interface RDimAdjoinAutomat : IRDimAdjoinAutomat
    {
    }
}
