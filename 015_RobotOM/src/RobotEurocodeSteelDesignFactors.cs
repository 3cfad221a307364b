namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotEurocodeSteelDesignFactorsClass, whose default interface is IRobotEurocodeSteelDesignFactors.
    /// </summary>
    [ComImport, Guid("1A277BA2-9D81-4F52-8556-70FFBAB120A5"), CoClass(typeof(RobotEurocodeSteelDesignFactorsClass))]
    public interface RobotEurocodeSteelDesignFactors : IRobotEurocodeSteelDesignFactors
    {
    }
}
