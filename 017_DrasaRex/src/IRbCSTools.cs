using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("F7028C3B-5EC3-4D85-9A36-B005B49C36CE")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRbCSTools {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void printString([In, MarshalAs(UnmanagedType.BStr)] string text);
    }
}
