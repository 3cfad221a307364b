using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("22288DB6-0466-47F8-B222-5E5663D93755")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRbCSDBUserObjData {
    }
}
