/*
 * Declares a dual COM selection of storeys that is edited with Clear, Add, Remove and AddAll and
 * is read back as arrays of numbers or names.
 */
namespace RobotOM
{
	using System.Runtime.InteropServices;

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("D516BAD3-C3FF-4695-83CB-68D8FBDB497E")]
	public interface IRobotStoreySelection
	{
		[DispId(1610743808)]
		void Clear();
		/// <summary>
		/// MarshalAs Struct sends _storey as a COM VARIANT, so the runtime converts whatever object
		/// is passed.
		/// </summary>
		[DispId(1610743809)]
		void Add([In, MarshalAs(UnmanagedType.Struct)] object _storey);
		[DispId(1610743810)]
		void Remove([In, MarshalAs(UnmanagedType.Struct)] object _storey);
		/// <summary>
		/// Returns a SAFEARRAY marshaled as System.Array; the element type is not fixed by the
		/// signature.
		/// </summary>
		[DispId(1610743811)]
		System.Array GetNumbers();
		[DispId(1610743812)]
		System.Array GetNames();
		[DispId(1610743813)]
		void AddAll();
	}
}
