using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("B2762EE4-147D-4365-B1F8-3F52A4F1A214")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRbCSAttribute {
    }
}
