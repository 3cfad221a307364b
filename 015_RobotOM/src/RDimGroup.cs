namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RDimGroupClass, whose default interface is IRDimGroup.
    /// </summary>
    [ComImport, Guid("E0BF722B-15D5-4BEF-8871-2BE5F8698227"), CoClass(typeof(RDimGroupClass))]
    public interface RDimGroup : IRDimGroup
    {
    }
}
