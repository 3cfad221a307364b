namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotCodeCmbGenerationParamsClass, whose default interface is IRobotCodeCmbGenerationParams.
    /// </summary>
    [ComImport, Guid("2E0F6BB8-5190-11D4-B83E-0050DA76755E"), CoClass(typeof(RobotCodeCmbGenerationParamsClass))]
    public interface RobotCodeCmbGenerationParams : IRobotCodeCmbGenerationParams
    {
    }
}
