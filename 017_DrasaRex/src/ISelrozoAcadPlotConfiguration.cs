using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("EC0D7D12-2127-4924-B4C0-D1F7334CA552")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoAcadPlotConfiguration : ISelrozoAcadObject {
    }
}
