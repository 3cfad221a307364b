namespace bsf
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RConcrFootingClass, whose default interface is IRConcrFooting.
    /// </summary>
    [ComImport, Guid("15AD9A74-EF28-41AB-9D11-2FE487FB5EA1"), CoClass(typeof(RConcrFootingClass))]
    public interface RConcrFooting : IRConcrFooting
    {
    }
}
