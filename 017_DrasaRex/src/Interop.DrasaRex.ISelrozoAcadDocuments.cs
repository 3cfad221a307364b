/*
 * Declares ISelrozoAcadDocuments, a COM-imported dual collection of ISelrozoAcadDocument
 * references. It can be enumerated with foreach, indexed, counted and extended with Add or Open,
 * and its Close takes no arguments.
 */
namespace DrasaRex
{
	/// <summary>
	/// As with the document interface, the Guid is used for QueryInterface on casts, and member
	/// order fixes the vtable slots.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.Guid("F038AF6F-4C5F-4D97-9A32-50766B22C8FE")]
	[System.Runtime.InteropServices.TypeLibType((short)4160)]

	public interface ISelrozoAcadDocuments : System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard new-enumerator id, and the custom marshaler wraps the server's
		/// IEnumVARIANT as an IEnumerator. The new modifier hides IEnumerable.GetEnumerator so
		/// foreach binds here.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler,CustomMarshalers,Version=2.0.0.0,Culture=neutral,PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 makes this the default member, and the key travels as a VARIANT, so the
		/// interface does not restrict what kind of key is passed.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		ISelrozoAcadDocument this[[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object idx] {[System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// templateName is optional and, if omitted, is sent as a missing VARIANT.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		ISelrozoAcadDocument Add([System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object templateName);

		[System.Runtime.InteropServices.DispId(5)]
		int Count {[System.Runtime.InteropServices.DispId(5)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		[System.Runtime.InteropServices.DispId(6)]
		SelrozoAutoCAD Application {[System.Runtime.InteropServices.DispId(6)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Unlike the document's Open, this one adds an optional ReadOnly argument before password.
		/// </summary>
		[System.Runtime.InteropServices.DispId(7)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		ISelrozoAcadDocument Open([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string name, [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object ReadOnly, [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object password);

		[System.Runtime.InteropServices.DispId(8)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Close();
	}
}
