namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("01C241D4-03BC-11D4-86D6-0050DA7675E2"), CoClass(typeof(RDimDeflDispClass))]
    public interface RDimDeflDisp : IRDimDeflDisp
    {
    }
}
