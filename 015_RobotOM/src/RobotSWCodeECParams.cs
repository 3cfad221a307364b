namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSWCodeECParamsClass, whose default interface is IRobotSWCodeECParams.
    /// </summary>
    [ComImport, Guid("73D09B84-24D7-427F-BA8F-E33B88FBF058"), CoClass(typeof(RobotSWCodeECParamsClass))]
    public interface RobotSWCodeECParams : IRobotSWCodeECParams
    {
    }
}
