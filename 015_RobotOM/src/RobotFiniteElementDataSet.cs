namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("E699411F-FBB2-4F7F-B221-8B8E8E4EB598"), CoClass(typeof(RobotFiniteElementDataSetClass))]
    public interface RobotFiniteElementDataSet : IRobotFiniteElementDataSet
    {
    }
}
