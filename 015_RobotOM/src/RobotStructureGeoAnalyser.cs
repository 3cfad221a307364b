namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("D887A137-EF18-41D1-B6ED-7EC1B9A36D17"), CoClass(typeof(RobotStructureGeoAnalyserClass))]
    public interface RobotStructureGeoAnalyser : IRobotStructureGeoAnalyser
    {
    }
}
