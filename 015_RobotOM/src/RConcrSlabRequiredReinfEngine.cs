namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("0B0C88F9-54B2-58D6-BD23-53EB1B3F874F"), CoClass(typeof(RConcrSlabRequiredReinfEngineClass))]
    public interface RConcrSlabRequiredReinfEngine : IRConcrSlabRequiredReinfEngine
    {
    }
}
