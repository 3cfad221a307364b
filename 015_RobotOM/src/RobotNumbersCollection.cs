namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNumbersCollectionClass, whose default interface is IRobotNumbersCollection.
    /// </summary>
    [ComImport, Guid("8BCE3174-C81D-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotNumbersCollectionClass))]
    public interface RobotNumbersCollection : IRobotNumbersCollection
    {
    }
}
