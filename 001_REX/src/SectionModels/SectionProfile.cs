/*
 * Holds one section profile as public fields with no methods, mixing curve data such as control
 * points, weights, degree and parameter range with size, placement and display settings, so
 * nothing here keeps these fields consistent with one another.
 */
using Autodesk.Revit.DB;
using REX.Common.Geometry;
namespace SectionModels
{
	/// <summary>
	/// As a struct, copying it duplicates the scalar fields, but the array fields in each copy
	/// still refer to the same arrays, so changing an element through one copy shows in the other.
	/// </summary>
	internal struct SectionProfile
	{
		public double[] ControlPoints;
		
		public bool IsClosed;
		
		public double StartParameter;
		
		public double EndParameter;
		public double[] Weights;
		public double Tolerance;
		public double Length;
		public string Name;
		public double Width;
		public double Height;
		public string Description;
		public double[] Offsets;
		public int Count;
		public int Degree;
		public MaterialModels.ClearanceRule Material;
		public int[] Indices;
		public double Area;
		public double Perimeter;
		public double MinX;
		public double MinY;
		public int SegmentCount;
		public int LayerIndex;
		public int StirrupIndex;
		public RevitElementModes.ElementMode Orientation;
		
		public double Thickness;
		
		public double Radius;
		
		public double Angle;
		
		public double Slope;
		public double Depth;
		public bool IsVisible;
		public REXSectionType SectionType;
		public PlacementModels.ArrangementKind Placement;
		public double Scale;
		public double Rotation;
		public int GroupIndex;
		public int[] Links;
		public bool IsLocked;
		public bool IsHidden;
		public double TopLevelOffset;
	}
}
