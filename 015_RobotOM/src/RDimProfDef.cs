namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RDimProfDefClass, whose default interface is IRDimProfDef.
    /// </summary>
    [ComImport, Guid("0836E87E-D637-5E96-BBB9-7A47367E1E44"), CoClass(typeof(RDimProfDefClass))]
    public interface RDimProfDef : IRDimProfDef
    {
    }
}
