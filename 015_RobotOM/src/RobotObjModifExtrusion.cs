namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotObjModifExtrusionClass, whose default interface is IRobotObjModifExtrusion.
    /// </summary>
    [ComImport, Guid("3E306749-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotObjModifExtrusionClass))]
    public interface RobotObjModifExtrusion : IRobotObjModifExtrusion
    {
    }
}
