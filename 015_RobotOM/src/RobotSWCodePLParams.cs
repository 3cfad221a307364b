namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("D34BD232-3619-11D4-B817-0050DA76755E"), CoClass(typeof(RobotSWCodePLParamsClass))]
    public interface RobotSWCodePLParams : IRobotSWCodePLParams
    {
    }
}
