/*
 * Value type holding x, y and z coordinates plus a direction item. Equality compares only the
 * coordinates, each within an absolute tolerance of 0.001, and ignores the direction.
 */
using System;
using GeneralConstants;

// struct Point3D
internal struct Point3D
{
	private double x;
	private double y;
	private double z;
	/// <summary>
	/// Carried along with the point but not part of == or Equals.
	/// </summary>
	private RebarCommon.BarItem direction;

	#region METHODS
	
	#region operators
	public static bool operator==(Point3D a, Point3D b)
	{
		const double tolerance = 0.001;
		if (System.Object.ReferenceEquals(a, null) || System.Object.ReferenceEquals(b, null))
			return false;

		// The comparisons are strict. (0,0,0) equals (0.0005,0,0), but not (0.001,0,0), because a
		// difference of exactly 0.001 fails the < test.
		if (
			Math.Abs(b.GetX() - a.GetX()) < tolerance &&
			Math.Abs(b.GetY() - a.GetY()) < tolerance &&
			Math.Abs(b.GetZ() - a.GetZ()) < tolerance
			)
			return true;
		return false;
	}
	public static bool operator != (Point3D a, Point3D b)
	{
		if (System.Object.ReferenceEquals(a, null) || System.Object.ReferenceEquals(b, null))
			return true;
		return !(a == b);
	}
	public override bool Equals(object a)
	{
		try
		{
			// If a is not a boxed Point3D, the unboxing cast throws, and the catch turns that into
			// false.
			Point3D el = (Point3D)a;
			return (this == el);
		}
		catch
		{
			return false;
		}
	}
	public override int GetHashCode() {return base.GetHashCode();}
	#endregion

	#region accessors
	public double GetX()
	{
		return this.x;
	}

	internal void SetX(double value)
	{
		this.x = value;
	}

	public double GetY()
	{
		return this.y;
	}

	internal void SetY(double value)
	{
		this.y = value;
	}

	public double GetZ()
	{
		return this.z;
	}

	internal void SetZ(double value)
	{
		this.z = value;
	}

	public RebarCommon.BarItem GetDirection()
	{
		return this.direction;
	}

	internal void SetDirection(RebarCommon.BarItem value)
	{
		this.direction = value;
	}
	#endregion
	#endregion
}
