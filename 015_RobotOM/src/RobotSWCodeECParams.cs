namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("73D09B84-24D7-427F-BA8F-E33B88FBF058"), CoClass(typeof(RobotSWCodeECParamsClass))]
    public interface RobotSWCodeECParams : IRobotSWCodeECParams
    {
    }
}
