namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("064F321D-11E5-4EFA-985A-D30BF84480E9"), CoClass(typeof(RobotStructuralAxisSequenceListClass))]
    public interface RobotStructuralAxisSequenceList : IRobotStructuralAxisSequenceList
    {
    }
}
