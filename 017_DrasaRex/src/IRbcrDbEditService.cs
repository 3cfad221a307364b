using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("1003D3E9-4308-406A-A597-88E94C668314")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRbcrDbEditService {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbcrBarNormDbCtrl CreateBarNormDbCtrl();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbcrAssociationCtrl CreateAssociationCtrl([In] ERbcrObjectType objType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbcrDescriptionStyleIterator CreateDescriptionStyleIterator([In, MarshalAs(UnmanagedType.BStr)] string styleName);
    }
}
