namespace bsf
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("15AD9A74-EF28-41AB-9D11-2FE487FB5EA1"), CoClass(typeof(RConcrFootingClass))]
    public interface RConcrFooting : IRConcrFooting
    {
    }
}
