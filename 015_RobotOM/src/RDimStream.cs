namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RDimStreamClass, whose default interface is IRDimStream.
    /// </summary>
    [ComImport, Guid("75F51A01-A064-11D3-9A65-00105AC6705D"), CoClass(typeof(RDimStreamClass))]
    public interface RDimStream : IRDimStream
    {
    }
}
