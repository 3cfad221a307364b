namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotFiniteElementDataSetClass, whose default interface is IRobotFiniteElementDataSet.
    /// </summary>
    [ComImport, Guid("E699411F-FBB2-4F7F-B221-8B8E8E4EB598"), CoClass(typeof(RobotFiniteElementDataSetClass))]
    public interface RobotFiniteElementDataSet : IRobotFiniteElementDataSet
    {
    }
}
