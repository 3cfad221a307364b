using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("1ED3CD42-DD94-4A09-8F8A-C1AA2552ED8A")]
    [ComImport]
    [CoClass(typeof(SelrozoAutoCADClass))]
    public interface SelrozoAutoCAD : ISelrozoAutoCAD, DiSelrozoAutoCADEvents_Event {
    }
}
