/*
 * Declares the structure interface, where CreateCache returns a cache object that is filled and
 * then handed to ApplyCache, and also declares two enums whose members are implicitly numbered
 * from 0.
 */
namespace RobotOM
{
	using System.Runtime.InteropServices;

	[ComImport, Guid("F5E4E9F0-B604-11D2-984C-0080C86BE4DF"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRobotStructure
	{
		[DispId(1610743818)]
		RobotStructureCache CreateCache();
		/// <summary>
		/// Takes the RobotStructureCache produced by CreateCache, passed as a COM interface
		/// pointer, and returns an apply-info object.
		/// </summary>
		[DispId(1610743819)]
		RobotStructureApplyInfo ApplyCache([In, MarshalAs(UnmanagedType.Interface)] RobotStructureCache _struct_cache);
		[DispId(1610743822)]
		void ExportXml([In, MarshalAs(UnmanagedType.BStr)] string _input_xml, [In, MarshalAs(UnmanagedType.BStr)] string _output_xml);
		[DispId(1610743824)]
		void Clear();
		/// <summary>
		/// _params is marshaled as a bare IUnknown pointer, so any COM object can be passed.
		/// </summary>
		[DispId(1610743827)]
		void Merge([In, MarshalAs(UnmanagedType.Interface)] RobotStructureMergeData _data, [In, MarshalAs(UnmanagedType.IUnknown)] object _params);
	}

	/// <summary>
	/// Implicit values: 0 and 1.
	/// </summary>
	public enum IRobotStructureAnalysisModalParticipationCoeff
	{
		I_SAMPC_SUM_ABSOLUTE_VALUES,
		I_SAMPC_SQUARE_ROOT_OF_SUM_SQUARES
	}

	/// <summary>
	/// Implicit values: 0, 1 and 2.
	/// </summary>
	public enum IRobotStructureAutoVerificationType
	{
		I_SAVT_NONE,
		I_SAVT_ERRORS_ONLY,
		I_SAVT_ERRORS_AND_WARNINGS
	}
}
