/*
 * Declares the COM view of one continuous footing, built like the column interface. Read-only
 * properties hand out reinforcement, steel, concrete and geometry objects. A short-indexed list of
 * structure user numbers sits beside a writable count. The footing can be saved, activated,
 * verified, calculated or written to an RTF note. Unlike the column, its option properties use the
 * beam option interfaces, and it has no CreateFromBars. Calls bind by vtable slot in declaration
 * order, so member order must not change.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RobotOM
{
    [Guid("B7369965-1F22-4D86-BD27-6A5CFBB65D42")]
    [TypeLibType((short)4160)]
    [ComImport]
    public interface IRConcrContinuousFooting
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
        IRConcrContinuousFootingGeometry Geometry
        {
            [DispId(1610743811)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743812)]
        short StructureUserNoCount
        {
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610743814)]
        [IndexerName("StructureUserNo")]
        int this[[In] short nIdx]
        {
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// This property and the two that follow are typed as the beam option interfaces, so a
        /// footing offers only the members those beam interfaces declare.
        /// </summary>
        [DispId(1610743816)]
        IRConcrBeamImportOptions ImportOptions
		{
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

        [DispId(1610743817)]
        IRConcrBeamPatternOptions PatternOptions
		{
            [DispId(1610743817)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

        [DispId(1610743818)]
        IRConcrBeamCalcOptions CalculationOptions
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
        /// <summary>
        /// Save and Activate take DispIds 1610743823 and 1610743824 here, the reverse of the
        /// column's order, so ids and member order cannot be copied between the two interfaces.
        /// </summary>
        [DispId(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate();
        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Verify([In] bool _showErrors);
        /// <summary>
        /// _createReinforcement is passed in as given, and the bool from the COM call is returned
        /// unchanged.
        /// </summary>
        [DispId(1610743826)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Calculate([In] bool _createReinforcement);
    }
}
