using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("0BCEE070-CA3D-4953-A720-B3D3AAD59ED0")]
    [ComImport]
    [CoClass(typeof(SelrozoDbEditServiceClass))]
    public interface SelrozoDbEditService : ISelrozoDbEditService {
    }
}
