/*
 * Declares a dual COM interface for geometric edits. Some methods act on one bar or node by number
 * and return an IRobotNumbersArray. The Sel methods return nothing and take their points as
 * separate x, y and z doubles, plus IRobotTranslateOptions and a repetition count.
 */
namespace RobotOM
{
	using System.Runtime.InteropServices;

	[ComImport, Guid("E298E2D4-5331-4BE3-8C21-72B42CDECE9F"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRobotStructureEditTools
	{
		/// <summary>
		/// _div_points is passed as a COM interface pointer, and _relative is a flag passed with
		/// it.
		/// </summary>
		[DispId(1610743808)]
		IRobotNumbersArray DivideBar([In] int _bar_number, [In, MarshalAs(UnmanagedType.Interface)] RobotValuesArray _div_points, [In] bool _relative);
		/// <summary>
		/// Only TranslateBar gives _repetitions a default of 1; TranslateNode and every Sel method
		/// require it explicitly.
		/// </summary>
		[DispId(1610743809)]
		IRobotNumbersArray TranslateBar([In] int _bar_number, [In] double _dx, [In] double _dy, [In] double _dz, [In] IRobotTranslateOptions _trans_option, [In, Optional, DefaultParameterValue(1)] int _repetitions);
		[DispId(1610743810)]
		IRobotNumbersArray TranslateNode([In] int _node_number, [In] double _dx, [In] double _dy, [In] double _dz, [In] IRobotTranslateOptions _trans_option, [In] int _repetitions);
		[DispId(1610743811)]
		void SelTranslate([In] double _dx, [In] double _dy, [In] double _dz, [In] IRobotTranslateOptions _options, [In] int _repetitions);
		/// <summary>
		/// Two points, p0 and p1, are passed before _angle.
		/// </summary>
		[DispId(1610743812)]
		void SelRotate([In] double _p0x, [In] double _p0y, [In] double _p0z, [In] double _p1x, [In] double _p1y, [In] double _p1z, [In] double _angle, [In] IRobotTranslateOptions _options, [In] int _repetitions);
		/// <summary>
		/// Takes one point and a scale factor.
		/// </summary>
		[DispId(1610743813)]
		void SelScale([In] double _p0x, [In] double _p0y, [In] double _p0z, [In] double _factor, [In] IRobotTranslateOptions _options, [In] int _repetitions);
		/// <summary>
		/// Takes three points, p0, p1 and p2, as nine doubles in that order.
		/// </summary>
		[DispId(1610743814)]
		void SelMirror([In] double _p0x, [In] double _p0y, [In] double _p0z, [In] double _p1x, [In] double _p1y, [In] double _p1z, [In] double _p2x, [In] double _p2y, [In] double _p2z, [In] IRobotTranslateOptions _options, [In] int _repetitions);
	}
}
