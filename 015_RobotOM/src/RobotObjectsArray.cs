namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotObjectsArrayClass, whose default interface is IRobotObjectsArray.
    /// </summary>
    [ComImport, Guid("C8CC8D80-BC4B-11D3-B7AD-0050DA76755E"), CoClass(typeof(RobotObjectsArrayClass))]
    public interface RobotObjectsArray : IRobotObjectsArray
    {
    }
}
