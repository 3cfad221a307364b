namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("CB367B73-CC62-529F-B93D-08251FEEA549"), TypeLibType((short)4160)]
    public interface RDimInternalPoints
    {
    }
}
