namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("BAF61611-41D5-11D4-8719-0050DA7675E2"), CoClass(typeof(RDimSimEffDefClass))]
    public interface RDimSimEffDef : IRDimSimEffDef
    {
    }
}
