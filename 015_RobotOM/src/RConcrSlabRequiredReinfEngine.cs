namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RConcrSlabRequiredReinfEngineClass, whose default interface is IRConcrSlabRequiredReinfEngine.
    /// </summary>
    [ComImport, Guid("0B0C88F9-54B2-58D6-BD23-53EB1B3F874F"), CoClass(typeof(RConcrSlabRequiredReinfEngineClass))]
    public interface RConcrSlabRequiredReinfEngine : IRConcrSlabRequiredReinfEngine
    {
    }
}
