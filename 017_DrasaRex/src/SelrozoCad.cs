using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("63E54CA7-BF5A-4D2C-81C0-618172859198")]
    [ComImport]
    [CoClass(typeof(SelrozoCadClass))]
    public interface SelrozoCad : ISelrozoCad {
    }
}
