/*
 * Declares a dual COM interface with start and stop calls around node and edge radius settings,
 * bar-pair intersection definitions and a Correct call.
 */
namespace RobotOM
{
	using System.Runtime.InteropServices;

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("D887A137-EF18-41D1-B6ED-7EC1B9A36D17"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRobotStructureGeoAnalyser
	{
		[DispId(1610743814)]
		void StartCollectInfo();
		[DispId(1610743815)]
		void StopCollectInfo();
		/// <summary>
		/// Both bars are given by number, and the enum sets their relationship.
		/// </summary>
		[DispId(1610743816)]
		void DefineIntersection([In] int _bar1, [In] int _bar2, [In] IRobotBarIntersectRelationship _intersect_rel);
		/// <summary>
		/// Omitting _bar_sel passes an empty BSTR.
		/// </summary>
		[DispId(1610743817)]
		void Correct([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string _bar_sel);
		[DispId(1610743818)]
		void SetNodeSize([In] int _node_num, [In] double _radius);
		[DispId(1610743819)]
		void SetEdgeSize([In] int _obj_num, [In] double _radius);
	}
}
