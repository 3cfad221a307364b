namespace bsf
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("FE16239E-CBF0-4F1F-9A5F-57F210043A6D"), CoClass(typeof(RConcrFootingGeometryClass))]
    public interface RConcrFootingGeometry : IRConcrFootingGeometry
    {
    }
}
