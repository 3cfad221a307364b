using System;

namespace VectorGeometry
{
	// ############################################################
	// calculations and math
	// ############################################################

	public class VectorMath
	{
		/// <summary>
		/// Equals 180 / pi.
		/// </summary>
		public const double RadiansToDegrees = 57.2957795130823;

		// -------------------------------------
		// basics
		// -------------------------------------

		/// <summary>
		/// angle in radians (0 - 2 pi) from its cosine and sine
		/// </summary>
		/// <param name="cosValue"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public double AngleFromSinCos(double cosValue, double y)
		{
			// The first argument goes through ArcSin, which returns its arc-cosine in 0..pi. If y
			// is below -0.001, the angle is mirrored to 2*pi - angle, where 8*atan(1) = 2*pi.
			// Example: cosValue 0 and y -1 give 3*pi/2.
			double angle_2D = this.ArcSin(cosValue);
			if (y < 0 && Math.Abs(y) > 0.001) { angle_2D = 8 * Math.Atan(1) - angle_2D; }
			return angle_2D;
		}

		/// <summary>
		///  returns the angle between vector1 and vector2 
		///  return value is in radians
		/// </summary>
		/// <param name="vector1"></param>
		/// <param name="vector2"></param>
		/// <returns></returns>
		public double AngleBetween(double[] vector1, double[] vector2)
		{
			// Despite its name, the variable sin holds the cosine of the angle. The second
			// argument is a non-negative square root, so the result always lies in 0..pi. A
			// zero-length vector divides by zero and yields NaN.
			double dot = Dot(vector1, vector2);
			double sin = dot / (Magnitude(vector1) * Magnitude(vector2));
			double cos = Math.Sqrt(1 - sin * sin);
			return AngleFromSinCos(sin, cos);
		}

		/// <summary>
		/// arc-cos
		/// </summary>
		/// <param name="y"></param>
		/// <returns></returns>
		public double ArcSin(double y)
		{
			double kot;
			// When |y| is 1 or more (below 2), the result snaps to 0 or pi, which keeps the square
			// root below from taking zero or a negative value.
			if ((long)(Math.Abs(y) * 1000.0) / 1000L == 1L)
			{
				if (y > 0)
				{
					kot = 0;
				}
				else
				{
					kot = 4 * Math.Atan(1);
				}
			}
			else
			{
				// This is arccos(y). Example: y = 0.5 gives atan(-0.577) + pi/2 = pi/3.
				kot = Math.Atan(-y / Math.Sqrt(-y * y + 1)) + 2 * Math.Atan(1);
			}
			return kot;
		}

		/// <summary>
		/// vector substraction
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <returns></returns>
		public double[] Subtract(double[] from, double[] to)
		{
			// Returns to - from, so the result points from the first argument toward the second.
			// The result always has 3 components.
			double[] newvector = new double[3];
			for (int i = 0; i < 3; i++) newvector[i] = to[i] - from[i];
			return newvector;
		}

		/// <summary>
		/// normalises a vector
		/// </summary>
		/// <param name="vector"></param>
		/// <returns></returns>
		public double[] Normalize(double[] vector)
		{
			double[] newvector = new double[3];
			double length = Magnitude(vector);
			// A zero-length vector returns the zero vector instead of dividing by zero.
			if (length != 0)
			{
				for (int i = 0; i < vector.Length; i++)
				{
					newvector[i] = vector[i] / length;
				}
			}
			return newvector;
		}

		/// <summary>
		/// vector length
		/// </summary>
		/// <param name="vector"></param>
		/// <returns></returns>
		public double Magnitude(double[] vector)
		{
			double sum = 0;
			for (int i = 0; i < vector.Length; i++)
			{
				sum += vector[i] * vector[i];
			}
			return Math.Sqrt(sum);
		}

		/// <summary>
		/// normal to a 2D vector
		/// </summary>
		/// <param name="vector"></param>
		/// <returns></returns>
		public double[] Perpendicular2D(double[] vector)
		{
			double[] newvector = new double[3];
			// Rotates clockwise before normalising: (1,0) becomes (0,-1).
			newvector[0] = vector[1];
			newvector[1] = -vector[0];
			newvector[2] = vector[2];
			return Normalize(newvector);
		}

		// -------------------------------------
		// linear operators
		// -------------------------------------

		/// <summary>
		/// vector addition
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public double[] Add(double[] first, double[] second)
		{
			double[] newvector = new double[3];
			// Loops over first.Length but the result holds only 3 entries, so first must have at
			// most 3 components.
			for (int i = 0; i < first.Length; i++)
				newvector[i] = first[i] + second[i];
			return newvector;
		}

		/// <summary>
		/// multiplices vector by a number
		/// </summary>
		/// <param name="vector"></param>
		/// <param name="factor"></param>
		/// <returns></returns>
		public double[] Scale(double[] vector, double factor)
		{
			double[] newvector = new double[3];
			for (int i = 0; i < vector.Length; i++)
				newvector[i] = vector[i] * factor;
			return newvector;
		}
		
		/// <summary>
		///  the point is rotated around z-axis
		/// </summary>
		/// <param name="point"></param>
		/// <param name="angle"></param>
		/// <returns></returns>
		public double[] RotateZ(double[] point, double angle)
		{
			double[] newpoint = new double[3];
			// Positive angles in radians turn counterclockwise: (1,0) rotated by pi/2 becomes
			// (0,1).
			newpoint[0] = Math.Cos(angle) * point[0] - Math.Sin(angle) * point[1];
			newpoint[1] = Math.Sin(angle) * point[0] + Math.Cos(angle) * point[1];
			newpoint[2] = point[2];
			return newpoint;
		}

		/// <summary>
		/// point 0,0 in 2D (z=0)
		/// </summary>
		/// <returns></returns>
		public double[] Zero()
		{
			double[] center = new double[3];
			return center;
		}

		/// <summary>
		/// line through a point with a direction, as coefficients of ax+by+c=0
		/// </summary>
		/// <param name="point"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public double[] LineNormal(double[] point, double[] direction)
		{
			double[] pline = new double[3];
			// a = dy and b = -dx, so a^2 + b^2 = 1 only for a unit direction. Example: point (0,1)
			// with direction (1,0) gives 0x - y + 1 = 0.
			pline[0] = direction[1];
			pline[1] = -direction[0];
			pline[2] = -pline[0] * point[0] - pline[1] * point[1];
			return pline;
		}

		/// <summary>
		/// intersection of two lines - in 2D (z=0)
		/// </summary>
		/// <param name="line1"></param>
		/// <param name="line2"></param>
		/// <returns></returns>
		public double[] IntersectLines(double[] line1, double[] line2)
		{
			double det, A1, A2;
			double[] p = new double[2];
			// Cramer's rule. The check is for an exact zero, so nearly parallel lines give very
			// large coordinates. The result has only 2 components.
			det = line1[0] * line2[1] - line2[0] * line1[1];
			if (det == 0) return null;  // parallel
			A1 = -line1[2] * line2[1] + line2[2] * line1[1];
			A2 = -line1[0] * line2[2] + line2[0] * line1[2];
			p[0] = A1 / det;
			p[1] = A2 / det;
			return p;    // point of intersection
		}

		/// <summary>
		///  intersection of two lines through a point, each moved sideways by an offset - in 2D (z=0)
		/// </summary>
		/// <param name="point"></param>
		/// <param name="direction1"></param>
		/// <param name="direction2"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		public double[] IntersectOffsetLines(double[] point, double[] direction1, double[] direction2, double offset)
		{
			// The first line moves by -offset along its clockwise normal, and the second moves by
			// +offset. The result is null when the directions are parallel.
			double[] vector1 = Add(point, Scale(Perpendicular2D(direction1), -offset));    // point on the first moved line
			double[] vector2 = Add(point, Scale(Perpendicular2D(direction2), offset));  // point on the second moved line
			vector1 = LineNormal(vector1, Normalize(direction1));      // transform to ax+by+c=0, a^2+b^2=1
			vector2 = LineNormal(vector2, Normalize(direction2));    // equations are true only in z=0
			vector1 = IntersectLines(vector1, vector2);      // find the intersection
			return vector1;
		}

		/// <summary>
		/// vector product
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public double[] Cross(double[] first, double[] second)
		{
			double[] vectorproduct = new double[3];
			vectorproduct[0] = first[1] * second[2] -
			first[2] * second[1];
			// The negated form equals a2*b0 - a0*b2.
			vectorproduct[1] = -(first[0] * second[2] -
			first[2] * second[0]);
			vectorproduct[2] = first[0] * second[1] -
			first[1] * second[0];
			return vectorproduct;
		}

		/// <summary>
		/// scalar product
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public double Dot(double[] first, double[] second)
		{
			return (first[0] * second[0] +
			first[1] * second[1] +
			first[2] * second[2]);
		}

		/// <summary>
		/// projects the point onto a line through a base point with a direction
		/// </summary>
		/// <param name="point"></param>
		/// <param name="basePoint"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public double[] ProjectOnto(double[] point, double[] basePoint, double[] direction)
		{
			double[] pnorm = Normalize(direction);
			// Length of (point - basePoint) along the unit direction.
			double distance = Dot(Subtract(basePoint, point), pnorm);
			return Add(basePoint, Scale(pnorm, distance));
		}
	}
}
