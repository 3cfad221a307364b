namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RDimSimEffDefClass, whose default interface is IRDimSimEffDef.
    /// </summary>
    [ComImport, Guid("BAF61611-41D5-11D4-8719-0050DA7675E2"), CoClass(typeof(RDimSimEffDefClass))]
    public interface RDimSimEffDef : IRDimSimEffDef
    {
    }
}
