using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("9FF88FD0-17B3-45C5-89BF-44F91B60F01C")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoAcadLineTypes : ISelrozoAcadObject, System.Collections.IEnumerable {
    }
}
