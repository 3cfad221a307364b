namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("9CAF1B6D-BDE9-5FFF-9134-E1B106EC93B0"), CoClass(typeof(RobotSnowWindEngineClass))]
    public interface RobotSnowWindEngine : IRobotSnowWindEngine
    {
    }
}
