namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotStructuralAxisSequenceListClass, whose default interface is IRobotStructuralAxisSequenceList.
    /// </summary>
    [ComImport, Guid("064F321D-11E5-4EFA-985A-D30BF84480E9"), CoClass(typeof(RobotStructuralAxisSequenceListClass))]
    public interface RobotStructuralAxisSequenceList : IRobotStructuralAxisSequenceList
    {
    }
}
