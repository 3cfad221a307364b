/*
 * Holds the settings for laying out rebar on a host element; the constructor zeroes the numbers
 * and creates an empty normal and point list but leaves all three arrays null.
 */
using Autodesk.Revit;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Symbols;

namespace RebarHooks
{
	internal class RebarLayout
	{
		public Autodesk.Revit.Element HostElement;

		public HookOrientationKind HookOrientation;

		public double StartOffset;

		public double EndOffset;

		public double Inclination;

		public XYZ Normal;

		public XYZArray Points;

		public RebarBarType[] BarTypes;

		public RebarHookType[] HookTypes;

		public HookEnd[] HookFlags;

		public RebarLayout()
		{
			Inclination = 0.0;
			HookOrientation = HookOrientationKind.Default;
			Normal = new XYZ();
			Points = new XYZArray();
			BarTypes = null;
			HookTypes = null;
			HookFlags = null;
			StartOffset = 0.0;
			EndOffset = 0.0;
		}

		/// <summary>
		/// A flag value of 0 or onlySPECIAL_toOutside gives Left and any other value gives Right;
		/// HookFlags must be assigned before the call, and a must be a valid index into it.
		/// </summary>
		public Autodesk.Revit.Structural.Enums.RebarHookOrientation GetHookOrientation(int a)
		{
			if ((int)HookFlags[a] == 0 || HookFlags[a] == HookEnd.onlySPECIAL_toOutside)
			{
				return Autodesk.Revit.Structural.Enums.RebarHookOrientation.Left;
			}
			return Autodesk.Revit.Structural.Enums.RebarHookOrientation.Right;
		}
	}
}
