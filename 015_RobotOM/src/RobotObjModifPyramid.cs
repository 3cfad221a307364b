namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotObjModifPyramidClass, whose default interface is IRobotObjModifPyramid.
    /// </summary>
    [ComImport, Guid("3E30674B-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotObjModifPyramidClass))]
    public interface RobotObjModifPyramid : IRobotObjModifPyramid
    {
    }
}
