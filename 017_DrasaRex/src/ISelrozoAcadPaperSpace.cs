using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("8C25EBD6-DF28-49DC-AFCE-70B3D87F848C")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoAcadPaperSpace : ISelrozoAcadBlock {
    }
}
