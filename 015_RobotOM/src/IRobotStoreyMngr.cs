/*
 * Declares the storey manager as a dual COM interface, imported by GUID so that .NET calls reach
 * the external object through its vtable or IDispatch. Storeys are addressed by integer index, and
 * Find maps a BSTR name to such an index. All four creation methods return an int. The Ex variants
 * add optional object and colour arguments.
 */
namespace RobotOM
{
	using System.Runtime.InteropServices;

	[ComImport, Guid("4FD29987-1B66-4941-9C26-BF4EFAF53F2B"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRobotStoreyMngr
	{
		[DispId(1610743811)]
		RobotStorey Get([In] int _idx);
		[DispId(1610743812)]
		int Find([In, MarshalAs(UnmanagedType.BStr)] string _story_name);
		[DispId(1610743813)]
		void Delete([In] int _idx);
		[DispId(1610743814)]
		void DeleteAll();
		/// <summary>
		/// If a caller omits _objects or _color, the C# compiler supplies an empty string and -1,
		/// so Create and CreateEx can be called with the same three leading arguments.
		/// </summary>
		[DispId(1610743815), TypeLibFunc(64)]
		int CreateEx([In, MarshalAs(UnmanagedType.BStr)] string _name, [In] double _bottom_level, [In] double _height, [In, Optional, DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string _objects, [In, Optional, DefaultParameterValue(-1)] int _color);
		[DispId(1610743816), TypeLibFunc(64)]
		int Create([In, MarshalAs(UnmanagedType.BStr)] string _name, [In] double _bottom_level, [In] double _height);
		[DispId(1610743821)]
		int Create2([In, MarshalAs(UnmanagedType.BStr)] string _name, [In] double _top_level);
		[DispId(1610743822)]
		int Create2Ex([In, MarshalAs(UnmanagedType.BStr)] string _name, [In] double _top_level, [In, Optional, DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string _objects, [In, Optional, DefaultParameterValue(-1)] int _color);
	}
}
