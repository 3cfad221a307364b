namespace bsf
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RConcrFootingGeometryClass, whose default interface is IRConcrFootingGeometry.
    /// </summary>
    [ComImport, Guid("FE16239E-CBF0-4F1F-9A5F-57F210043A6D"), CoClass(typeof(RConcrFootingGeometryClass))]
    public interface RConcrFootingGeometry : IRConcrFootingGeometry
    {
    }
}
