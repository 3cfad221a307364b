using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("AC006CCD-64B3-451F-8AA6-A9D3130F8CB9")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoAcadDimStyles : ISelrozoAcadObject, System.Collections.IEnumerable {
    }
}
