using System;
using App.Geometry;
using Autodesk.Revit.Geometry;

/// <summary>
/// Geometry the bar library needs beside the base's: the winding of an outline, the direction
/// test of two vectors, point ordering and the arc a bar path can stand for.
/// </summary>
internal static class GeometryHelper
{
	/// <summary>
	/// True when the outline (flat x, y, z array) is walked with its inside on the right, as the
	/// section analysis counts its corners: from the lowest left corner up the front face first.
	/// The signed area of such a walk is negative.
	/// </summary>
	public static bool IsCounterClockwise(double[] points)
	{
		double area = 0.0;
		int count = points.Length / 3;
		for (int i = 0; i < count; i++)
		{
			int j = (i + 1) % count;
			area += points[3 * i] * points[3 * j + 1] - points[3 * j] * points[3 * i + 1];
		}
		return area < -GeometryMath.Tolerance * GeometryMath.Tolerance;
	}

	/// <summary>
	/// True when the two vectors point into the same half-space.
	/// </summary>
	public static bool IsSameDirection(XYZ a, XYZ b)
	{
		return a.X * b.X + a.Y * b.Y + a.Z * b.Z > 0.0;
	}

	/// <summary>
	/// Orders the points by x, then y, then z, in place.
	/// </summary>
	public static void SortPoints(XYZArray points)
	{
		for (int i = 1; i < points.Size; i++)
		{
			XYZ point = points[i];
			int j = i - 1;
			while (j >= 0 && Compare(points[j], point) > 0)
			{
				points[j + 1] = points[j];
				j--;
			}
			points[j + 1] = point;
		}
	}

	/// <summary>
	/// The radius of the arc the path stands for: a path of five or more points on one circle,
	/// sampled at equal angles and not closed. Any other path gives 0.
	/// </summary>
	public static double QUfobNxknb(XYZArray curve)
	{
		double[] center = ArcCenter(curve);
		if (center == null)
		{
			return 0.0;
		}
		return Distance(curve[0], center);
	}

	/// <summary>
	/// For a path standing for an arc, its first point and the point opposite on the circle,
	/// whose middle is the centre; otherwise the first and last points.
	/// </summary>
	public static XYZArray rgVoCbdCmf(XYZArray curve)
	{
		XYZArray result = new XYZArray();
		if (curve.Size == 0)
		{
			return result;
		}
		double[] center = ArcCenter(curve);
		XYZ first = curve[0];
		result.Append(new XYZ(first));
		if (center != null)
		{
			result.Append(new XYZ(2 * center[0] - first.X, 2 * center[1] - first.Y, 2 * center[2] - first.Z));
		}
		else
		{
			result.Append(new XYZ(curve[curve.Size - 1]));
		}
		return result;
	}

	private static double[] ArcCenter(XYZArray curve)
	{
		int count = curve.Size;
		if (count < 5 || Distance(curve[0], ToArray(curve[count - 1])) < GeometryMath.Tolerance)
		{
			return null;
		}
		double[] center = GeometryMath.GetArcCenter(ToArray(curve[0]), ToArray(curve[count / 2]), ToArray(curve[count - 1]));
		double radius = Distance(curve[0], center);
		if (radius < GeometryMath.Tolerance)
		{
			return null;
		}
		double step = -1.0;
		for (int i = 0; i < count; i++)
		{
			if (Math.Abs(Distance(curve[i], center) - radius) > GeometryMath.Tolerance)
			{
				return null;
			}
			if (i > 0)
			{
				double chord = GeometryMath.Distance(ToArray(curve[i - 1]), ToArray(curve[i]));
				if (step >= 0.0 && Math.Abs(chord - step) > GeometryMath.Tolerance)
				{
					return null;
				}
				step = chord;
			}
		}
		return center;
	}

	private static int Compare(XYZ a, XYZ b)
	{
		int result = a.X.CompareTo(b.X);
		if (result == 0)
		{
			result = a.Y.CompareTo(b.Y);
		}
		if (result == 0)
		{
			result = a.Z.CompareTo(b.Z);
		}
		return result;
	}

	private static double Distance(XYZ point, double[] center)
	{
		return GeometryMath.Distance(ToArray(point), center);
	}

	private static double[] ToArray(XYZ point)
	{
		return new double[] { point.X, point.Y, point.Z };
	}
}
