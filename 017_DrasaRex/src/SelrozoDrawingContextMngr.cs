using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("9D5318C2-AD4F-4F1D-A20D-1A0D64861C77")]
    [ComImport]
    [CoClass(typeof(SelrozoDrawingContextMngrClass))]
    public interface SelrozoDrawingContextMngr : ISelrozoDrawingContextMngr {
    }
}
