namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RDimEffDefClass, whose default interface is IRDimEffDef.
    /// </summary>
    [ComImport, Guid("DFCDC8B5-A030-11D3-9A65-00105AC6705D"), CoClass(typeof(RDimEffDefClass))]
    public interface RDimEffDef : IRDimEffDef
    {
    }
}
