/*
 * Pairs a text label, inherited from FamilyNameModel.FamilyName, with a numeric Distance and gives
 * the type value equality. Two instances are equal when their distances differ by at most 0.00001
 * and the base-class comparison also finds them equal. Two null references compare equal.
 */
using System;
using REX.Common;
using Autodesk.Common.Units;


namespace Measurements
{
    /// <summary>Gets the covering parameters</summary>
    internal class LabeledDistance : FamilyNameModel.FamilyName
    {
		
		public double Distance;

        #region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="LabeledDistance"/> class.
		/// </summary>
        public LabeledDistance()
        {
            Clear();
        }

        /// <summary>
        /// Copies both values. A null argument throws when its Text is read.
        /// </summary>
        public LabeledDistance(LabeledDistance cover)
        {
            Text = cover.Text;
            this.Distance = cover.Distance;
        }

        public LabeledDistance(string name, double distance)
        {
            Text = name;
            this.Distance = distance;
        }
        #endregion

		/// <summary>
		/// Clear method
		/// </summary>
        public override void Clear()
        {
            base.Clear();
            this.Distance = 0;
        }

		/// <summary>
		/// == operator
		/// </summary>
        public static bool operator ==(LabeledDistance a, LabeledDistance b)
        {
			// The casts to object make these null tests use reference comparison instead of
			// calling this operator again.
			if (((object)a != null) && ((object)b != null))
			{
				// For example, 1.000004 and 1.0 differ by 0.000004, so they are still treated as
				// equal.
				if (Math.Abs(a.Distance - b.Distance) > 0.00001)
				{
					return false;
				}
				// The casts make C# pick the base class's operator for the label comparison.
				if ((FamilyNameModel.FamilyName)a != (FamilyNameModel.FamilyName)b)
				{
					return false;
				}
			}
			if (((object)a == null) && ((object)b != null))
			{
				return false;
			}
			if (((object)a != null) && ((object)b == null))
			{
				return false;
			}
			return true;
        }

		/// <summary>
		/// != operator
		/// </summary>
		public static bool operator !=(LabeledDistance a, LabeledDistance b)
		{
			if (a == b)
			{
				return false;
			}
			return true;
		}

	}
}
