namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("958D2D23-A854-4C99-B84A-014D511505D8"), CoClass(typeof(RobotParamCollectionClass))]
    public interface RobotParamCollection : IRobotParamCollection
    {
    }
}
