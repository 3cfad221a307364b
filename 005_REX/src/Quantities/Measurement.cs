/*
 * Represents a number tagged with unit and dimension text, with equality that treats values closer
 * than a fixed tolerance as equal while requiring the unit and dimension strings to match exactly;
 * Equals routes through the == operator so both give the same answer.
 */
using System;

namespace Quantities
{
	internal struct Measurement
	{
		private string unit;
		private string dimension;
		private double value;

		public string Unit
		{
			get { return this.unit; }
			internal set { this.unit = value; }
		}

		public string Dimension
		{
			get { return this.dimension; }
			internal set { this.dimension = value; }
		}

		public double Value
		{
			get { return this.value; }
			internal set { this.value = value; }
		}

		public static bool operator ==(Measurement left, Measurement right)
		{
			// The test is strictly less than the tolerance, so 1.000 and 1.0015 compare equal
			// while 1.000 and 1.003 do not.
			const double tolerance = 0.002;
			return Math.Abs(right.Value - left.Value) < tolerance
				&& right.Dimension == left.Dimension
				&& right.Unit == left.Unit;
		}

		public static bool operator !=(Measurement left, Measurement right)
		{
			return !(left == right);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is Measurement))
			{
				return false;
			}
			return this == (Measurement)obj;
		}

		/// <summary>
		/// Hashes only the dimension and unit text, since values within the tolerance compare
		/// equal.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				return ((this.dimension == null ? 0 : this.dimension.GetHashCode()) * 31)
					+ (this.unit == null ? 0 : this.unit.GetHashCode());
			}
		}
	}
}
