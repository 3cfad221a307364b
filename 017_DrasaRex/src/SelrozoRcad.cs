using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("D4B57B9B-D0AD-4359-BE3E-736F6E369B28")]
    [ComImport]
    [CoClass(typeof(SelrozoRcadClass))]
    public interface SelrozoRcad : ISelrozoRcad {
    }
}
