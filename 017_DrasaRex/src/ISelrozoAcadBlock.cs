using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("805E3E66-626D-49D0-A602-C63DE07928EA")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoAcadBlock : ISelrozoAcadObject, System.Collections.IEnumerable {
    }
}
