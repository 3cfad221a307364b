/*
 * Wraps a creatable COM list of result types that is passed as _result_ids to the result server's
 * multi-extreme queries. Add and Remove edit the list and Get reads an entry by index, all on the
 * native side.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("4A778A98-D6F2-4489-997B-FC0D2506D37E"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RobotFeMultiResultTypeClass : IRobotFeMultiResultType, RobotFeMultiResultType
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        public virtual extern void Add([In] IRobotFeResultType _result_type);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        public virtual extern void Remove([In] IRobotFeResultType _result_type);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern IRobotFeResultType Get([In] int _idx);
    }
}
