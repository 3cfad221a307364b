namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotObjAttributesClass, whose default interface is IRobotObjAttributes.
    /// </summary>
    [ComImport, Guid("8BCE3160-C81D-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotObjAttributesClass))]
    public interface RobotObjAttributes : IRobotObjAttributes
    {
    }
}
