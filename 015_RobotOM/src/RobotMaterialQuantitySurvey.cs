namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotMaterialQuantitySurveyClass, whose default interface is IRobotMaterialQuantitySurvey.
    /// </summary>
    [ComImport, Guid("6728D546-E5C1-4020-878A-C8610F67205D"), CoClass(typeof(RobotMaterialQuantitySurveyClass))]
    public interface RobotMaterialQuantitySurvey : IRobotMaterialQuantitySurvey
    {
    }
}
