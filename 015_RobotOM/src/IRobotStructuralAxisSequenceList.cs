/*
 * Declares a dual COM list of axis sequences, each being a distance with a repeat count.
 * Individual axes are read by index as label, position and a single-out flag, or are looked up by
 * position.
 */
namespace RobotOM
{
	using System.Runtime.InteropServices;

	[ComImport, Guid("064F321D-11E5-4EFA-985A-D30BF84480E9"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRobotStructuralAxisSequenceList
	{
		/// <summary>
		/// Each call passes one distance and its repeat count as a single sequence entry.
		/// </summary>
		[DispId(1610743812)]
		void AddSequence([In] double _distance, [In] int _repeat_number);
		[DispId(1610743813)]
		void GetSequence([In] int _idx, out double _distance, out int _repeat_number);
		/// <summary>
		/// Three values return through out parameters, with the label as a BSTR, and the bool is
		/// the call's own result.
		/// </summary>
		[DispId(1610743814)]
		bool GetAxis([In] int _idx, [MarshalAs(UnmanagedType.BStr)] out string _label, out double _position, out bool _singleout);
		[DispId(1610743815)]
		void SingleOutAxis([In] int _idx, [In, Optional, DefaultParameterValue(true)] bool _singleout);
		[DispId(1610743816)]
		void SetAxisLabel([In] int _idx, [In, MarshalAs(UnmanagedType.BStr)] string _label);
		[DispId(1610743817)]
		int FindAxisByPos([In] double _pos);
		[DispId(1610743818)]
		void DeleteSequence([In] int _idx);
		[DispId(1610743819)]
		void Clear();
		/// <summary>
		/// When only _label_type is given, the compiler passes an empty definition string and false
		/// for _reversed.
		/// </summary>
		[DispId(1610743820)]
		void SetLabelFormat([In] IRobotStructuralAxisLabelType _label_type, [In, Optional, DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string _label_def, [In, Optional, DefaultParameterValue(false)] bool _reversed);
	}
}
