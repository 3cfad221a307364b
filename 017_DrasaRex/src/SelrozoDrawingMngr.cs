using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("2CEEBDB1-2531-4B52-B8D5-80E079CDDC0B")]
    [ComImport]
    [CoClass(typeof(SelrozoDrawingMngrClass))]
    public interface SelrozoDrawingMngr : ISelrozoDrawingMngr {
    }
}
