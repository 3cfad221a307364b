using System;

namespace ShapeModel
{
	/// <summary>
	/// One set of parameters, conserved here as a struct to make it easier to keep them together
	/// </summary>
	internal struct ShapeData
	{
		// Stuff only needed for drawing:
		public double[] points;		// Array that holds the outline of the drawing
		/// <summary>
		/// Counts the closing point too, so for a closed shape it is one more than
		/// outlinePointCount.
		/// </summary>
		public int pointCount;				// Number of points in the above

		// Parameters necessary for the drawing:
		public bool isClosed;
		/// <summary>
		/// Points are read from this array by 1-based index, outlinePointCount of them.
		/// </summary>
		public double[] outline;	// Fixed
		public int outlinePointCount;			// Fixed

		// helper inherited:
		public double[] segmentLengths;
		public double[] angles;
		public double[] hookPoints;

		public string steelGrade;
		public double diameter;
		public int hookStartAngle;
		public int hookEndAngle;
		public double extraLength;
		public double lengthFactor;

		/// <summary>
		/// Together with half the diameter this gives the offset from the outline to the bar axis.
		/// </summary>
		public double cover;			// Fixed
		public double bendDiameter;
		public double hookBendDiameter;
		public double totalLength;
		public int materialIndex;
	}
}
