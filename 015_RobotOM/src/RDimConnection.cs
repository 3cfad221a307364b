namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RDimConnectionClass, whose default interface is IRDimConnection.
    /// </summary>
    [ComImport, Guid("AAA46CB3-2DD0-11D5-882B-0050DA7675E2"), CoClass(typeof(RDimConnectionClass))]
    public interface RDimConnection : IRDimConnection
    {
    }
}
