namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotThicknessQuantitySurveyClass, whose default interface is IRobotThicknessQuantitySurvey.
    /// </summary>
    [ComImport, Guid("606EFDBD-4EB7-4F67-8718-5C1E07D70707"), CoClass(typeof(RobotThicknessQuantitySurveyClass))]
    public interface RobotThicknessQuantitySurvey : IRobotThicknessQuantitySurvey
    {
    }
}
