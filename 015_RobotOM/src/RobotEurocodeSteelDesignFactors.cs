namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("1A277BA2-9D81-4F52-8556-70FFBAB120A5"), CoClass(typeof(RobotEurocodeSteelDesignFactorsClass))]
    public interface RobotEurocodeSteelDesignFactors : IRobotEurocodeSteelDesignFactors
    {
    }
}
