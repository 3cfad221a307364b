/*
 * Declares ISelrozoAcadDocument, a COM-imported dual interface with no managed implementation:
 * every member call goes through the runtime callable wrapper to the COM object the reference
 * wraps, and a failing HRESULT surfaces as an exception rather than a return value. Read-only
 * properties return further COM interfaces for the document's collections, and a few settable
 * properties change its active dimension style, coordinate system, space and layout. Methods pass
 * strings as BSTRs and loosely typed arguments as VARIANTs, and New and Open return fresh
 * ISelrozoAcadDocument references. Because it extends ISelrozoAcadDatabase, a document reference
 * can be used wherever that interface is expected.
 */
namespace DrasaRex
{
	/// <summary>
	/// On a cast, the runtime asks the COM object for the interface by this Guid, and a wrong Guid
	/// makes the cast throw InvalidCastException. Being dual, it can be called through IDispatch by
	/// DispId or early-bound through vtable slots in declaration order, so reordering, inserting or
	/// removing members breaks early-bound calls.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.Guid("29FD8497-6E15-46A1-90EF-C0A4937C0559")]
	[System.Runtime.InteropServices.TypeLibType((short)4160)]

	public interface ISelrozoAcadDocument : ISelrozoAcadDatabase
	{
		/// <summary>
		/// Each DispId is repeated on the accessor and must match the server's dispatch id, and a
		/// null interface pointer from the server comes back as a null reference.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		ISelrozoAcadBlocks Blocks {[System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		[System.Runtime.InteropServices.DispId(2)]
		SelrozoAutoCAD Application {[System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		[System.Runtime.InteropServices.DispId(3)]
		ISelrozoAcadGroups Groups {[System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		[System.Runtime.InteropServices.DispId(4)]
		ISelrozoAcadLineTypes LineTypes {[System.Runtime.InteropServices.DispId(4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		[System.Runtime.InteropServices.DispId(5)]
		ISelrozoAcadModelSpace ModelSpace {[System.Runtime.InteropServices.DispId(5)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		[System.Runtime.InteropServices.DispId(6)]
		ISelrozoAcadSelectionSets SelectionSets {[System.Runtime.InteropServices.DispId(6)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		[System.Runtime.InteropServices.DispId(7)]
		ISelrozoAcadTextStyles TextStyles {[System.Runtime.InteropServices.DispId(7)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		[System.Runtime.InteropServices.DispId(8)]
		ISelrozoAcadDimStyles DimStyles {[System.Runtime.InteropServices.DispId(8)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// One of the few settable properties: the assigned reference must be a COM object that can
		/// be marshaled as ISelrozoAcadDimStyle, and it is passed in only.
		/// </summary>
		[System.Runtime.InteropServices.DispId(9)]
		ISelrozoAcadDimStyle ActiveDimStyle {[System.Runtime.InteropServices.DispId(9)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(9)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(10)]
		ISelrozoAcadUtility Utility {[System.Runtime.InteropServices.DispId(10)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// The result comes from a VARIANT, so its CLR type follows the variant type the server
		/// chose: a VT_R8 value arrives as a boxed double and must be unboxed with (double), not
		/// (int).
		/// </summary>
		[System.Runtime.InteropServices.DispId(11)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetVariable([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string name);

		/// <summary>
		/// The value becomes a VARIANT typed by its runtime type, so passing 1 sends VT_I4 while
		/// (short)1 sends VT_I2. Which of these the server accepts is not decided by this
		/// interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(12)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetVariable([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object value);

		/// <summary>
		/// The handle goes across as a BSTR and the result is typed only as the base
		/// ISelrozoAcadObject. A cast to a more specific interface is a QueryInterface on the
		/// wrapped object and throws if unsupported.
		/// </summary>
		[System.Runtime.InteropServices.DispId(13)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		ISelrozoAcadObject HandleToObject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string handleStr);

		/// <summary>
		/// The ID is a 32-bit int here, so a value outside int range cannot be passed through this
		/// signature.
		/// </summary>
		[System.Runtime.InteropServices.DispId(14)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		ISelrozoAcadObject ObjectIdToObject([System.Runtime.InteropServices.In] int ObjectID);

		/// <summary>
		/// A bool with no MarshalAs in a COM interface is marshaled as VARIANT_BOOL, so true
		/// travels as -1 and false as 0.
		/// </summary>
		[System.Runtime.InteropServices.DispId(15)]
		bool ObjectSnapMode {[System.Runtime.InteropServices.DispId(15)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(15)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In] set; }
		/// <summary>
		/// Nothing is returned, so a caller learns of failure only through an exception raised from
		/// a failing HRESULT.
		/// </summary>
		[System.Runtime.InteropServices.DispId(16)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SendCommand([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string name);

		/// <summary>
		/// The enum goes across as its integer value, and ComAliasName only records the type
		/// library's name for the type without changing marshaling.
		/// </summary>
		[System.Runtime.InteropServices.DispId(17)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Regen([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("DrasaRex.ESelrozoAcRegenType")] ESelrozoAcRegenType whichViewports);

		/// <summary>
		/// Neither this nor EndUndoMark takes or returns anything, so nothing in the signatures
		/// links one call to the other.
		/// </summary>
		[System.Runtime.InteropServices.DispId(18)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void StartUndoMark();

		[System.Runtime.InteropServices.DispId(19)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void EndUndoMark();

		[System.Runtime.InteropServices.DispId(20)]
		ISelrozoAcadSelectionSet ActiveSelectionSet {[System.Runtime.InteropServices.DispId(20)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Settable like ActiveDimStyle: the new coordinate system must marshal as ISelrozoAcadUCS.
		/// </summary>
		[System.Runtime.InteropServices.DispId(21)]
		ISelrozoAcadUCS ActiveUCS {[System.Runtime.InteropServices.DispId(21)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(21)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(22)]
		ISelrozoAcadUCSs UserCoordinateSystems {[System.Runtime.InteropServices.DispId(22)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// ComAliasName appears on the property, the getter's return and the setter's parameter
		/// alike, and none of them changes the integer marshaling of the enum.
		/// </summary>
		[System.Runtime.InteropServices.DispId(23)]
		[System.Runtime.InteropServices.ComAliasName("DrasaRex.ESelrozoAcActiveSpace")]
		ESelrozoAcActiveSpace ActiveSpace {[System.Runtime.InteropServices.DispId(23)] [return: System.Runtime.InteropServices.ComAliasName("DrasaRex.ESelrozoAcActiveSpace")] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(23)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.ComAliasName("DrasaRex.ESelrozoAcActiveSpace")] [param: System.Runtime.InteropServices.In] set; }
		/// <summary>
		/// The selection set is passed as an interface pointer, so a null argument reaches the
		/// server as a null pointer, and how that is handled is up to the server.
		/// </summary>
		[System.Runtime.InteropServices.DispId(24)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Wblock([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string fileName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In] ISelrozoAcadSelectionSet pSelectionSet);

		/// <summary>
		/// Unlike Wblock, the format is given as a separate Extension string next to the file name.
		/// </summary>
		[System.Runtime.InteropServices.DispId(25)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Export([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string fileName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string Extension, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In] ISelrozoAcadSelectionSet pSelectionSet);

		/// <summary>
		/// A new layout can be assigned as well as read.
		/// </summary>
		[System.Runtime.InteropServices.DispId(26)]
		ISelrozoAcadLayout ActiveLayout {[System.Runtime.InteropServices.DispId(26)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(26)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(27)]
		ISelrozoAcadLayouts Layouts {[System.Runtime.InteropServices.DispId(27)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		[System.Runtime.InteropServices.DispId(28)]
		ISelrozoAcadPaperSpace PaperSpace {[System.Runtime.InteropServices.DispId(28)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// The return is marshaled as a bare IUnknown, so the caller gets an untyped object and
		/// must cast it to an interface, which triggers a QueryInterface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(29)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetAcadDocument();

		/// <summary>
		/// This, name and Path are read-only BSTR strings, and a null BSTR arrives as null.
		/// </summary>
		[System.Runtime.InteropServices.DispId(30)]
		string FullName { [System.Runtime.InteropServices.DispId(30)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		[System.Runtime.InteropServices.DispId(31)]
		string name {[System.Runtime.InteropServices.DispId(31)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		[System.Runtime.InteropServices.DispId(32)]
		string Path {[System.Runtime.InteropServices.DispId(32)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Read-only flags, each marshaled as VARIANT_BOOL like ObjectSnapMode.
		/// </summary>
		[System.Runtime.InteropServices.DispId(33)]
		bool ReadOnly {[System.Runtime.InteropServices.DispId(33)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		[System.Runtime.InteropServices.DispId(34)]
		bool Saved {[System.Runtime.InteropServices.DispId(34)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		[System.Runtime.InteropServices.DispId(35)]
		bool Active {[System.Runtime.InteropServices.DispId(35)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Takes no arguments and returns nothing, so any change it makes shows up only through
		/// properties such as Active.
		/// </summary>
		[System.Runtime.InteropServices.DispId(36)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Activate();

		/// <summary>
		/// Returns a new document reference rather than changing this one, so callers must keep the
		/// returned reference.
		/// </summary>
		[System.Runtime.InteropServices.DispId(37)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		ISelrozoAcadDocument New([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string templateFileName);

		/// <summary>
		/// When a C# caller omits an Optional object argument such as password, the compiler passes
		/// Type.Missing, which marshals as a VARIANT flagged as not supplied rather than as null.
		/// </summary>
		[System.Runtime.InteropServices.DispId(38)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		ISelrozoAcadDocument Open([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string FullName, [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object password);

		/// <summary>
		/// Both arguments are optional VARIANTs, so either can be left out independently.
		/// </summary>
		[System.Runtime.InteropServices.DispId(39)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Close([System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object saveChanges, [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object fileName);

		/// <summary>
		/// Takes no file name; SaveAs below is the overload that takes a target and optional type
		/// and security parameters.
		/// </summary>
		[System.Runtime.InteropServices.DispId(40)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Save();

		/// <summary>
		/// SaveAsType and vSecurityParams are optional VARIANTs, so they are not type-checked by
		/// the compiler and any value is marshaled by its runtime type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(41)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SaveAs([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string fullFileName, [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object SaveAsType, [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In] object vSecurityParams);
	}
}
