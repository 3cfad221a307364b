namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNumbersDictionaryClass, whose default interface is IRobotNumbersDictionary.
    /// </summary>
    [ComImport, Guid("49EFBD7B-C6F4-41EA-9C67-3B03DDA66F7A"), CoClass(typeof(RobotNumbersDictionaryClass))]
    public interface RobotNumbersDictionary : IRobotNumbersDictionary
    {
    }
}
