namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("5C4DD378-0723-4C54-8D64-6322DC32BA96"), CoClass(typeof(RDimAdjoinParamsClass))]
    public interface RDimAdjoinParams : IRDimAdjoinParams
    {
    }
}
