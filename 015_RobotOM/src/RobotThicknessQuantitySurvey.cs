namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("606EFDBD-4EB7-4F67-8718-5C1E07D70707"), CoClass(typeof(RobotThicknessQuantitySurveyClass))]
    public interface RobotThicknessQuantitySurvey : IRobotThicknessQuantitySurvey
    {
    }
}
