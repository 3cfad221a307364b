/*
 * Declares an imported dual COM service for named member-definition sets. Name maps an integer
 * index to a BSTR name, and Get returns the IRDimMembDefData for a name. Check reports through two
 * int out parameters whether a name is defined and whether it can be saved. Save takes a data
 * object back.
 */
namespace RobotOM
{
	[System.Runtime.InteropServices.Guid("A815E098-693B-4ABF-81A9-02F237B742C8")]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRDimMembDefDataSrv
	{
		/// <summary>
		/// The declaration gives no range for index.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743809)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string Name([System.Runtime.InteropServices.In] int index);
		[System.Runtime.InteropServices.DispId(1610743810)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IRDimMembDefData Get([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
		/// <summary>
		/// Both results come back as ints through out parameters, so a caller reads them after the
		/// call rather than from a return value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743811)]
		void Check([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, out int is_defined, out int can_be_saved);
		/// <summary>
		/// Save takes only the data object and no name.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743812)]
		void Save([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IRDimMembDefData val);
	}
}
