namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("9E1246A5-7EE1-490C-87CF-D2A8B2D4433C"), CoClass(typeof(RobotLoadRecordBarTrapezoidalClass))]
    public interface RobotLoadRecordBarTrapezoidal : IRobotLoadRecordBarTrapezoidal
    {
    }
}
