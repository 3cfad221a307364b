using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("70BAEC7B-2A5A-4B8F-8F6A-877926868B7F")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRbCSConnectionCopyHolder {
    }
}
