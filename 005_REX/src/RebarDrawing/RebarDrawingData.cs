/*
 * Holds the geometry, spacing, and bar and hook choices for laying out bars on one Revit element,
 * and turns each side's hook state into a hook orientation.
 */
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using o;

namespace RebarDrawing
{
	// ############################################################
	// RE_Parapet data
	// ############################################################

	class RebarDrawingData
	{

		// ------------------------------------
		// data
		// ---------------------------------
		public Autodesk.Revit.Element Element;                     // Revit main element
		public RebarPlacementMode Placement = RebarPlacementMode.GnfqHt452;
		public double Spacing;
		public double Thickness;
		public double Diameter = 0;

		/// <summary>
		/// StartPoint and TopBoundary start as empty objects, while BarTypes, HookTypes and
		/// HookStates stay null until assigned.
		/// </summary>
		public Autodesk.Revit.Geometry.XYZ StartPoint = new XYZ();                     // start point
		public Autodesk.Revit.Geometry.XYZArray TopBoundary = new XYZArray();                  // boundaries top

		public Autodesk.Revit.Symbols.RebarBarType[] BarTypes    = null;            // bar types
		public Autodesk.Revit.Symbols.RebarHookType[] HookTypes   = null;            // hook types

		public RebarHookState[] HookStates = null; // sides
		
		/// <summary>
		/// Returns Left when the state at index is GnfqHt452 or f8xpRba30 and Right for any other
		/// state; HookStates must be set and index in range, or the array access throws.
		/// </summary>
		public RebarHookOrientation GetHookOrientation(int index)
		{
			if (this.HookStates[index] == RebarHookState.GnfqHt452 || this.HookStates[index] == RebarHookState.f8xpRba30)
			{
				return RebarHookOrientation.Left;
			}
			return RebarHookOrientation.Right;
		}
	}
}
