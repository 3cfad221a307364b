/*
 * Declares the .NET view of a COM object for one reinforced-concrete column, which .NET code
 * reaches through a runtime callable wrapper. Read-only properties hand out further COM interfaces
 * for reinforcement, steel, concrete, geometry and the import, calculation and pattern options. A
 * short-indexed list of structure user numbers sits beside its own writable count. Methods with no
 * managed body act on the column itself: activate, verify, calculate, save, write an RTF note or
 * build from a text selection.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RobotOM
{
    /// <summary>
    /// The Guid is the interface id the runtime queries for when a COM object is cast to this
    /// interface. TypeLibType 4160 marks it dual and dispatchable, so early-bound calls go through
    /// vtable slots in declaration order, and reordering members or accessors would send calls to
    /// the wrong slot.
    /// </summary>
    [Guid("66260BA3-10A5-4848-A6AB-472700DD6205")]
    [TypeLibType((short)4160)]
    [ComImport]
    public interface IRConcrColumn
    {
        [DispId(1610743808)]
        IRConcrReinforcement Reinforcement
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743809)]
        IRConcrSteel Steel
        {
            [DispId(1610743809)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743810)]
        IRConcrConcrete Concrete
        {
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743811)]
        IRConcrColumnGeometry Geometry
        {
            [DispId(1610743811)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743812)]
        IRConcrColumnImportOptions ImportOptions
        {
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743813)]
        short StructureUserNoCount
        {
            [DispId(1610743813)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743813)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610743815)]
        [IndexerName("StructureUserNo")]
        int this[[In] short nIdx]
        {
            [DispId(1610743815)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743815)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610743817)]
        IRConcrColumnCalcOptions CalculationOptions
		{
            [DispId(1610743817)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

        [DispId(1610743818)]
        IRConcrColumnPatternOptions PatternOptions
		{
            [DispId(1610743818)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

        [DispId(1610743819)]
        string Name
        {
            [DispId(1610743819)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743820)]
        bool IsActive
        {
            [DispId(1610743820)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743821)]
        int UniqueId
        {
            [DispId(1610743821)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CreateCalculationNoteRtf([In] [MarshalAs(UnmanagedType.BStr)] string _fileName);
        [DispId(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate();
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Verify([In] bool _showErrors);
        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Calculate([In] bool _createReinforcement);
        [DispId(1610743826)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CreateFromBars([In] [MarshalAs(UnmanagedType.BStr)] string _selText);
    }
}
