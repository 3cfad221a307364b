/*
 * Declares COM dual interfaces for a server's steel editors, a renumbering control and a read-only
 * settings object. The editors' members are named for setting or creating an id, opening, reading
 * data or geometry, refreshing or erasing, and closing, but nothing here enforces that order. The
 * returned ints carry server status values that these declarations do not define.
 */
namespace DrasaRex {
    using System.Runtime.InteropServices;

    [Guid("AB37A2F8-C0E7-4117-B581-39ED92133034")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IRbcrSteelEntityEditor {
        [DispId(1)]
        int Create();

        [DispId(2)]
        void SetId([In] int id);

        /// <summary>
        /// forWrite crosses as a 32-bit integer, not a boolean, so callers pass a number.
        /// </summary>
        [DispId(3)]
        int Open([In] int forWrite);

        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbcrEl3dProjection Get3dProjection();

        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbcrData GetData();

        [DispId(6)]
        int Refresh();

        [DispId(7)]
        int RefreshEntity();

        [DispId(8)]
        int Erase();

        [DispId(9)]
        void Close();
    }
    
    /// <summary>
    /// DispIds 1 to 3 match the entity editor's, but from 4 on the two differ, so code must not
    /// assume shared slots between the interfaces.
    /// </summary>
    [Guid("60D7895B-A839-4E86-A668-0752A3813EC7")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IRbcrSteelEditor {
        [DispId(1)]
        int Create();

        [DispId(2)]
        void SetId([In] int id);

        [DispId(3)]
        int Open([In] int forWrite);

        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbcrData GetData();

        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbcrEl3dSolid Get3dSolid();

        [DispId(6)]
        int Refresh();

        [DispId(7)]
        int Erase();

        [DispId(8)]
        void Close();
    }

    [Guid("2D9B9CD7-B4FC-4C34-9C6E-50F47988AC11")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IRbcrRenumCtrl {
        /// <summary>
        /// Both arguments are passed by value as 32-bit integers.
        /// </summary>
        [DispId(1)]
        void RenumShift([In] int nBegin, [In] int nShift);
        [DispId(2)]
        void RenumConsolidate([In] int nBegin);
        [DispId(3)]
        void RenumIdentical([In] int nBegin);
    }
    
    [Guid("5DEEB61A-6693-43F9-B8B6-81D33AF2312C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IRbcrNormsJobSettings {
        [DispId(1)]
        string Reinforce {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(2)]
        string Drawing {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// These properties are 16-bit shorts and cannot be set through this interface.
        /// </summary>
        [DispId(3)]
        short ReinforceNumb {
            [DispId(3)]
            get;
        }
        [DispId(4)]
        short DrawingNumb {
            [DispId(4)]
            get;
        }
        [DispId(5)]
        short ReinforceSeismic {
            [DispId(5)]
            get;
        }
    }
}
