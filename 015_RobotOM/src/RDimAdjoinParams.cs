namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RDimAdjoinParamsClass, whose default interface is IRDimAdjoinParams.
    /// </summary>
    [ComImport, Guid("5C4DD378-0723-4C54-8D64-6322DC32BA96"), CoClass(typeof(RDimAdjoinParamsClass))]
    public interface RDimAdjoinParams : IRDimAdjoinParams
    {
    }
}
