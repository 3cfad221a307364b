namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSnowWindEngineClass, whose default interface is IRobotSnowWindEngine.
    /// </summary>
    [ComImport, Guid("9CAF1B6D-BDE9-5FFF-9134-E1B106EC93B0"), CoClass(typeof(RobotSnowWindEngineClass))]
    public interface RobotSnowWindEngine : IRobotSnowWindEngine
    {
    }
}
