namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("3E30674B-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotObjModifPyramidClass))]
    public interface RobotObjModifPyramid : IRobotObjModifPyramid
    {
    }
}
