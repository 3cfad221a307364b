namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("49EFBD7B-C6F4-41EA-9C67-3B03DDA66F7A"), CoClass(typeof(RobotNumbersDictionaryClass))]
    public interface RobotNumbersDictionary : IRobotNumbersDictionary
    {
    }
}
