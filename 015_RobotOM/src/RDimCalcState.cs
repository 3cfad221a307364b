namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("561CF201-B42B-11D9-869E-0050DA7675E2"), CoClass(typeof(RDimCalcStateClass))]
    public interface RDimCalcState : IRDimCalcState
    {
    }
}
