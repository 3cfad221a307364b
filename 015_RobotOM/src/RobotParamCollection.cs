namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotParamCollectionClass, whose default interface is IRobotParamCollection.
    /// </summary>
    [ComImport, Guid("958D2D23-A854-4C99-B84A-014D511505D8"), CoClass(typeof(RobotParamCollectionClass))]
    public interface RobotParamCollection : IRobotParamCollection
    {
    }
}
