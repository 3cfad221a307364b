using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("74B4E515-956C-4FDE-A525-388CCC0631D1")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoAcadDimension : ISelrozoAcadEntity {
    }
}
