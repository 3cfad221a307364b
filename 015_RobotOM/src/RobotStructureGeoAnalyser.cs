namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotStructureGeoAnalyserClass, whose default interface is IRobotStructureGeoAnalyser.
    /// </summary>
    [ComImport, Guid("D887A137-EF18-41D1-B6ED-7EC1B9A36D17"), CoClass(typeof(RobotStructureGeoAnalyserClass))]
    public interface RobotStructureGeoAnalyser : IRobotStructureGeoAnalyser
    {
    }
}
