namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotEurocodeSteelConnectionFactorsClass, whose default interface is IRobotEurocodeSteelConnectionFactors.
    /// </summary>
    [ComImport, Guid("E10264C8-79A1-452A-A586-587A081D4B80"), CoClass(typeof(RobotEurocodeSteelConnectionFactorsClass))]
    public interface RobotEurocodeSteelConnectionFactors : IRobotEurocodeSteelConnectionFactors
    {
    }
}
