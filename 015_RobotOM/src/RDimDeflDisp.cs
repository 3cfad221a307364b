namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RDimDeflDispClass, whose default interface is IRDimDeflDisp.
    /// </summary>
    [ComImport, Guid("01C241D4-03BC-11D4-86D6-0050DA7675E2"), CoClass(typeof(RDimDeflDispClass))]
    public interface RDimDeflDisp : IRDimDeflDisp
    {
    }
}
