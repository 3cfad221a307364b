/*
 * Declares an imported COM interface that holds the settings of one member definition, returned by
 * IRDimMembDefDataSrv.Get and handed back through its Save. Most settings come as a setter and a
 * getter keyed by an enum selector, so each direction or point set is stored separately: lengths
 * by IRDimMembDefLengthDataType, displacement by IRDimMembDefDispDataType, deflection by
 * IRDimMembDefDeflDataType, intermediate points by IRDimMembDefIntPsDataType, and sway and adjoin
 * data by IRDimMembDefBucklingDataType. Store and Retrieve move the whole state through an
 * RDimStream, while point and adjoin sub-blocks travel in objects passed as IDispatch.
 */
namespace RobotOM
{
	/// <summary>
	/// The Guid must match the ID of the existing COM interface; FDual with FDispatchable lets
	/// callers use either the vtable or IDispatch with the DispIds below.
	/// </summary>
	[System.Runtime.InteropServices.Guid("F93387D1-1C5D-11D5-8814-0050DA7675E2")]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRDimMembDefData
	{
		/// <summary>
		/// With ComImport, declaration order fixes the vtable slots, so members must not be
		/// reordered, inserted or removed; the DispIds skip numbers and do not follow position.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743808)]
		void Store([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RDimStream str);
		[System.Runtime.InteropServices.DispId(1610743809)]
		void Retrieve([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RDimStream str);
		/// <summary>
		/// Keyed by IRDimMembDefLengthDataType, so each of the four lengths Y, Z, U and V is
		/// written and read on its own.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743814)]
		void SetLengthYZUV([System.Runtime.InteropServices.In] IRDimMembDefLengthDataType Type, [System.Runtime.InteropServices.In] double val);
		[System.Runtime.InteropServices.DispId(1610743815)]
		double LengthYZUV([System.Runtime.InteropServices.In] IRDimMembDefLengthDataType Type);
		/// <summary>
		/// The displacement switch crosses COM as an int, not a bool, and the declaration puts no
		/// range on it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743816)]
		void SetDisplacementXY([System.Runtime.InteropServices.In] IRDimMembDefDispDataType Type, [System.Runtime.InteropServices.In] int val);
		[System.Runtime.InteropServices.DispId(1610743817)]
		int IsDisplacementXY([System.Runtime.InteropServices.In] IRDimMembDefDispDataType Type);
		[System.Runtime.InteropServices.DispId(1610743818)]
		void SetDisplXYRelLimit([System.Runtime.InteropServices.In] IRDimMembDefDispDataType Type, [System.Runtime.InteropServices.In] double val);
		[System.Runtime.InteropServices.DispId(1610743819)]
		double DisplXYRelLimit([System.Runtime.InteropServices.In] IRDimMembDefDispDataType Type);
		/// <summary>
		/// Keyed by IRDimMembDefDeflDataType, whose values 3 and 4 follow the displacement enum's 1
		/// and 2.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743820)]
		void SetDeflectionYZ([System.Runtime.InteropServices.In] IRDimMembDefDeflDataType Type, [System.Runtime.InteropServices.In] int val);
		[System.Runtime.InteropServices.DispId(1610743821)]
		int IsDeflectionYZ([System.Runtime.InteropServices.In] IRDimMembDefDeflDataType Type);
		[System.Runtime.InteropServices.DispId(1610743822)]
		void SetDeflYZRelLimit([System.Runtime.InteropServices.In] IRDimMembDefDeflDataType Type, [System.Runtime.InteropServices.In] double val);
		[System.Runtime.InteropServices.DispId(1610743823)]
		double DeflYZRelLimit([System.Runtime.InteropServices.In] IRDimMembDefDeflDataType Type);
		/// <summary>
		/// Keyed by IRDimMembDefUserInitDeflType Y or Z; unlike the other readers here, its reader
		/// carries a Get prefix.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743826)]
		void SetUserInitDefl([System.Runtime.InteropServices.In] IRDimMembDefUserInitDeflType Type, [System.Runtime.InteropServices.In] double val);
		[System.Runtime.InteropServices.DispId(1610743827)]
		double GetUserInitDefl([System.Runtime.InteropServices.In] IRDimMembDefUserInitDeflType Type);
		/// <summary>
		/// Intermediate points are kept per IRDimMembDefIntPsDataType set, and every call in this
		/// group takes that set selector first.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743828)]
		void IntPsClear([System.Runtime.InteropServices.In] IRDimMembDefIntPsDataType Type);
		[System.Runtime.InteropServices.DispId(1610743829)]
		int IntPsCoordNum([System.Runtime.InteropServices.In] IRDimMembDefIntPsDataType Type);
		/// <summary>
		/// The coordinate value type is stored per set and not per point, since it takes only the
		/// selector and one int.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743830)]
		void SetIntPsCoordValueType([System.Runtime.InteropServices.In] IRDimMembDefIntPsDataType Type, [System.Runtime.InteropServices.In] int IsRelValue);
		[System.Runtime.InteropServices.DispId(1610743831)]
		int IntPsCoordValueType([System.Runtime.InteropServices.In] IRDimMembDefIntPsDataType Type);
		/// <summary>
		/// A point is addressed by set and the integer no; coordinate and coefficient are written
		/// together, and IntPtValues returns both through out parameters.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743832)]
		void SetIntPtValues([System.Runtime.InteropServices.In] IRDimMembDefIntPsDataType Type, [System.Runtime.InteropServices.In] int no, [System.Runtime.InteropServices.In] double coord, [System.Runtime.InteropServices.In] double Coeff);
		[System.Runtime.InteropServices.DispId(1610743833)]
		void IntPtValues([System.Runtime.InteropServices.In] IRDimMembDefIntPsDataType Type, [System.Runtime.InteropServices.In] int no, out double coord, out double Coeff);
		/// <summary>
		/// Additional options are stored per set and per IRDimMembDefIntPsOptionType; the reader
		/// returns its int through an out parameter instead of a return value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743834)]
		void SetIntPtAddOption([System.Runtime.InteropServices.In] IRDimMembDefIntPsDataType Type, [System.Runtime.InteropServices.In] IRDimMembDefIntPsOptionType option, [System.Runtime.InteropServices.In] int IsSet);
		[System.Runtime.InteropServices.DispId(1610743835)]
		void IntPtAddOption([System.Runtime.InteropServices.In] IRDimMembDefIntPsDataType Type, [System.Runtime.InteropServices.In] IRDimMembDefIntPsOptionType option, out int IsSet);
		/// <summary>
		/// The parameter is typed object and marshalled as IDispatch, so the compiler checks
		/// nothing about what is passed and the callee decides what it accepts.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743836)]
		void StoreExpIntPs([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object @in);
		[System.Runtime.InteropServices.DispId(1610743837)]
		void RetrieveExpIntPs([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object @in);
		/// <summary>
		/// Both ends come back through out parameters, and the caller supplies no selector.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743839)]
		void RangeCoords(out double beg, out double End);
		/// <summary>
		/// Keyed by IRDimMembDefBucklingDataType, which has four values even though the method
		/// names end in YZ.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743844)]
		void SetStructureSwayYZ([System.Runtime.InteropServices.In] IRDimMembDefBucklingDataType Type, [System.Runtime.InteropServices.In] int is_sway);
		[System.Runtime.InteropServices.DispId(1610743845)]
		int IsStructureSwayYZ([System.Runtime.InteropServices.In] IRDimMembDefBucklingDataType Type);
		/// <summary>
		/// Adjoin parameters for one buckling direction travel in an IDispatch object, as the
		/// intermediate-point export does.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743846)]
		void StoreAdjoinParamsYZ([System.Runtime.InteropServices.In] IRDimMembDefBucklingDataType Type, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object @in);
		[System.Runtime.InteropServices.DispId(1610743847)]
		void RetrieveAdjoinParamsYZ([System.Runtime.InteropServices.In] IRDimMembDefBucklingDataType Type, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object @in);
	}
}
