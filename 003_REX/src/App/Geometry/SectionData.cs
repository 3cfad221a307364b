/*
 * Holds one steel section's sizes and properties, plus an offset and nodes as Revit geometry.
 */
using Autodesk.Revit.Geometry;

namespace App.Geometry
{
	struct SectionData
	{
		public double Width;
		public double Height;
		public int Thickness;
		public Autodesk.Revit.Geometry.XYZ Offset;
		public double Area;
		public double Inertia;
		public double Radius;
		public XYZArray Nodes;
	}
}
