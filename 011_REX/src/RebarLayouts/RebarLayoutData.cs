/*
 * Plain data holder for a rebar layout. It copies by value, and its array and string fields stay
 * null until assigned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
namespace RebarLayouts
{
	internal struct RebarLayoutData
	{
		public double[] Positions;

		public int Count;

		public bool IsClosed;

		public double[] Offsets;

		public int Index;

		public double[] Spacings;

		public double[] Lengths;

		public double[] Values;

		public string Label;

		public double Ratio;

		public int Sections;

		public int Rows;

		public double Width;

		public double Height;

		public double Depth;

		public double Cover;

		public double Spacing;

		public double Tolerance;

		public int Flags;
	}
}
