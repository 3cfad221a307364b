/*
 * Declares an imported dual COM interface that exposes one set of member parameters as read-write
 * properties. These are buckling diagrams and length coefficients for Y and Z, lateral-buckling
 * settings for the upper and lower flange, a Cb coefficient with its diagram, and FactAnetto and
 * TubeControl. Each property's get and set share one DispId. The DispIds rise by 2 from one
 * property to the next, starting at 1610743808 and ending at 1610743832.
 */
namespace RobotOM
{
	[System.Runtime.InteropServices.Guid("0B6E95CC-22E6-4D0E-A95F-FE86A321F9D3")]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRDimMembParamsANS
	{
		/// <summary>
		/// Keep the properties in their order, because with ComImport the order fixes the vtable
		/// layout, where each get and each set takes a slot.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743808)]
		IRDimBuckDiagramANS BucklingDiagramY
		{
			[System.Runtime.InteropServices.DispId(1610743808)]
			get;
			[System.Runtime.InteropServices.DispId(1610743808)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		[System.Runtime.InteropServices.DispId(1610743810)]
		IRDimBuckDiagramANS BucklingDiagramZ
		{
			[System.Runtime.InteropServices.DispId(1610743810)]
			get;
			[System.Runtime.InteropServices.DispId(1610743810)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// The Y and Z length coefficients are plain doubles, kept apart from the diagram objects
		/// above, and the declaration gives no range for them.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743812)]
		double BuckLenghtCoeffY
		{
			[System.Runtime.InteropServices.DispId(1610743812)]
			get;
			[System.Runtime.InteropServices.DispId(1610743812)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		[System.Runtime.InteropServices.DispId(1610743814)]
		double BuckLenghtCoeffZ
		{
			[System.Runtime.InteropServices.DispId(1610743814)]
			get;
			[System.Runtime.InteropServices.DispId(1610743814)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// LatBuck crosses COM as an int, not a bool, and the declaration puts no range on it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743816)]
		int LatBuck
		{
			[System.Runtime.InteropServices.DispId(1610743816)]
			get;
			[System.Runtime.InteropServices.DispId(1610743816)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// Each flange has both a diagram object and a user-defined double coefficient, held in
		/// separate properties.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743818)]
		IRDimLatBuckCoefDiagramANS LatBuckCoef_UppFlan
		{
			[System.Runtime.InteropServices.DispId(1610743818)]
			get;
			[System.Runtime.InteropServices.DispId(1610743818)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		[System.Runtime.InteropServices.DispId(1610743820)]
		IRDimLatBuckCoefDiagramANS LatBuckCoef_LowFlan
		{
			[System.Runtime.InteropServices.DispId(1610743820)]
			get;
			[System.Runtime.InteropServices.DispId(1610743820)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// The user-defined flange coefficients are doubles set independently of the diagram
		/// properties.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743822)]
		double UserDefLatBuckCoef_UppFlan
		{
			[System.Runtime.InteropServices.DispId(1610743822)]
			get;
			[System.Runtime.InteropServices.DispId(1610743822)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		[System.Runtime.InteropServices.DispId(1610743824)]
		double UserDefLatBuckCoef_LowFlan
		{
			[System.Runtime.InteropServices.DispId(1610743824)]
			get;
			[System.Runtime.InteropServices.DispId(1610743824)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// The Cb coefficient likewise comes as a diagram object and a separate double.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743826)]
		IRDimLatBuckCbCoeffDiagramANS LatBuckCbCoeffDiagram
		{
			[System.Runtime.InteropServices.DispId(1610743826)]
			get;
			[System.Runtime.InteropServices.DispId(1610743826)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		[System.Runtime.InteropServices.DispId(1610743828)]
		double LatBuckCbCoeff
		{
			[System.Runtime.InteropServices.DispId(1610743828)]
			get;
			[System.Runtime.InteropServices.DispId(1610743828)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// FactAnetto is a double, and the declaration sets no range for it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743830)]
		double FactAnetto
		{
			[System.Runtime.InteropServices.DispId(1610743830)]
			get;
			[System.Runtime.InteropServices.DispId(1610743830)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// TubeControl, like LatBuck, is an int rather than a bool.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743832)]
		int TubeControl
		{
			[System.Runtime.InteropServices.DispId(1610743832)]
			get;
			[System.Runtime.InteropServices.DispId(1610743832)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
	}
}
