namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("E10264C8-79A1-452A-A586-587A081D4B80"), CoClass(typeof(RobotEurocodeSteelConnectionFactorsClass))]
    public interface RobotEurocodeSteelConnectionFactors : IRobotEurocodeSteelConnectionFactors
    {
    }
}
