using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("A6DF22DD-BBA5-44EC-8CAB-522C7BD8132F")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DiSelrozoAutoCADEvents {
    }
}
