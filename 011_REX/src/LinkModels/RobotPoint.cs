using System;

namespace LinkModels
{
	internal class RobotPoint : IComparable
	{
		public RobotPoint()
		{
			SetX(0.0);
			SetY(0.0);
			SetZ(0.0);
		}

		public RobotPoint(double x, double y, double z)
		{
			SetX(x);
			SetY(y);
			SetZ(z);
		}

		/// <summary>
		/// Copies the three coordinates of p into a new, independent point.
		/// </summary>
		public RobotPoint(LinkModels.RobotPoint p)
		{
			SetX(p.GetX());
			SetY(p.GetY());
			SetZ(p.GetZ());
		}

		/// <summary>
		/// Each axis must differ by strictly less than 0.001, so (1,2,3) equals (1.0005,2,3) but
		/// not (1.002,2,3). A null on either side, even both, gives false.
		/// </summary>
		public static bool operator ==(LinkModels.RobotPoint a, LinkModels.RobotPoint b)
		{
			double val = 0.001;
			if (!object.ReferenceEquals(a, null) && !object.ReferenceEquals(b, null) && Math.Abs(b.GetX() - a.GetX()) < val && Math.Abs(b.GetY() - a.GetY()) < val && Math.Abs(b.GetZ() - a.GetZ()) < val)
			{
				return true;
			}
			return false;
		}

		public static bool operator !=(LinkModels.RobotPoint a, LinkModels.RobotPoint b)
		{
			// Any null operand gives true, so two nulls are neither equal nor unequal.
			return object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null) || !(a == b);
		}

		public override bool Equals(object a)
		{
			try
			{
				// A non-point argument makes this cast throw, which returns false. A null argument
				// casts fine and then fails the null check in ==.
				LinkModels.RobotPoint a2 = (LinkModels.RobotPoint)a;
				return this == a2;
			}
			catch
			{
				return false;
			}
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Adds component by component into a new point, leaving both operands unchanged.
		/// </summary>
		public static LinkModels.RobotPoint operator +(LinkModels.RobotPoint a, LinkModels.RobotPoint b)
		{
			return new LinkModels.RobotPoint(a.GetX() + b.GetX(), a.GetY() + b.GetY(), a.GetZ() + b.GetZ());
		}

		public static LinkModels.RobotPoint operator -(LinkModels.RobotPoint a, LinkModels.RobotPoint b)
		{
			return new LinkModels.RobotPoint(a.GetX() - b.GetX(), a.GetY() - b.GetY(), a.GetZ() - b.GetZ());
		}

		public double GetX()
		{
			return this.coordX;
		}

		public void SetX(double a)
		{
			this.coordX = a;
		}

		public double GetY()
		{
			return this.coordY;
		}

		public void SetY(double a)
		{
			this.coordY = a;
		}

		public double GetZ()
		{
			return this.coordZ;
		}

		public void SetZ(double a)
		{
			this.coordZ = a;
		}

		/// <summary>
		/// Returns a new array in X, Y, Z order.
		/// </summary>
		public double[] ToArray()
		{
			double[] array = new double[3];
			array[0] = this.coordX;
			array[1] = this.coordY;
			array[2] = this.coordZ;
			return array;
		}

		/// <summary>
		/// Orders by X alone, so points that differ only in Y or Z compare as 0. A null argument
		/// also throws here.
		/// </summary>
		public int CompareTo(object a)
		{
			if (!(a is LinkModels.RobotPoint))
			{
				throw new ArgumentException("object is not a RobotPoint");
			}
			return this.coordX.CompareTo(((LinkModels.RobotPoint)a).GetX());
		}

		protected double coordX;
		protected double coordY;
		protected double coordZ;
	}
}
