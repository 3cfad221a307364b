using System;

/// <summary>
/// Vector operations on points and vectors given as x, y, z arrays.
/// </summary>
internal class VectorMath
{
	public double[] Add(double[] a, double[] b)
	{
		return new double[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };
	}

	public double[] Subtract(double[] a, double[] b)
	{
		return new double[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
	}

	/// <summary>
	/// The vector from a to b.
	/// </summary>
	public double[] Delta(double[] a, double[] b)
	{
		return Subtract(b, a);
	}

	public double[] Scale(double[] a, double factor)
	{
		return new double[] { a[0] * factor, a[1] * factor, a[2] * factor };
	}

	public double Length(double[] a)
	{
		return Math.Sqrt(a[0] * a[0] + a[1] * a[1] + a[2] * a[2]);
	}

	/// <summary>
	/// The unit vector of a; a zero vector stays zero.
	/// </summary>
	public double[] Normalize(double[] a)
	{
		double length = Length(a);
		return length > 0.0 ? Scale(a, 1.0 / length) : new double[3];
	}

	/// <summary>
	/// The angle between the two vectors, 0 to π; 0 when one has no length.
	/// </summary>
	public double Angle(double[] a, double[] b)
	{
		double lengths = Length(a) * Length(b);
		if (lengths == 0.0)
		{
			return 0.0;
		}
		double cos = (a[0] * b[0] + a[1] * b[1] + a[2] * b[2]) / lengths;
		return Math.Acos(Math.Max(-1.0, Math.Min(1.0, cos)));
	}

	/// <summary>
	/// The vector turned a quarter turn to the left in the x, y plane.
	/// </summary>
	public double[] Perpendicular(double[] a)
	{
		return new double[] { -a[1], a[0], a[2] };
	}

	/// <summary>
	/// The foot of the point on the line through origin along direction.
	/// </summary>
	public double[] ProjectOnLine(double[] point, double[] origin, double[] direction)
	{
		double squared = direction[0] * direction[0] + direction[1] * direction[1] + direction[2] * direction[2];
		if (squared == 0.0)
		{
			return new double[] { origin[0], origin[1], origin[2] };
		}
		double[] offset = Subtract(point, origin);
		double t = (offset[0] * direction[0] + offset[1] * direction[1] + offset[2] * direction[2]) / squared;
		return Add(origin, Scale(direction, t));
	}
}
