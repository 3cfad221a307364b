namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("6728D546-E5C1-4020-878A-C8610F67205D"), CoClass(typeof(RobotMaterialQuantitySurveyClass))]
    public interface RobotMaterialQuantitySurvey : IRobotMaterialQuantitySurvey
    {
    }
}
