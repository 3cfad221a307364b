/*
 * Holds a name and a distance, which are copied or reset together. It gives value equality: two
 * instances match when their distances differ by at most 0.00001 and the NamedItem operator finds
 * no difference.
 */
using System;
namespace App.Coverage
{
	
	internal class Coverage2:NamedItem
	{
		public double Distance;
		
		
		public Coverage2()
		{
			Reset();
		}
		public Coverage2(Coverage2 cover):base()
		{
			SetName(cover.GetName());
            Distance = cover.Distance;
		}
		public Coverage2(System.String name, double distance):base()
		{
			SetName(name);
            Distance = distance;
		}
		
		static Coverage2()
		{
        }

        #region Overrides
        public override void Reset()
        {
            base.Reset();
            Distance = 0.0;
        } 
        #endregion
		
		#region Operators
        public static bool operator ==(Coverage2 a, Coverage2 b)
        {
            // Casting to object keeps these null checks on reference comparison instead of
            // recursing into this operator.
            if ((a as object != null) && (b as object != null))
            {
                // For example, 2.000004 against 2.0 differs by 0.000004, so the pair still counts
                // as equal.
                if (Math.Abs(a.Distance - b.Distance) > 0.00001)
                {
                    return false;
                }
                else if ((NamedItem)a != (NamedItem)b)
                {
                    return false;
                }
            }
            // Exactly one null operand is unequal, while two nulls reach true.
            if (a as object == null && b as object != null)
            {
                return false;
            }
            if (a as object != null && b as object == null)
            {
                return false;
            }
            return true;
        }
        
        public static bool operator !=(Coverage2 a, Coverage2 b)
        {
            if (a == b)
            {
                return false;
            }
            else
            {
                return true;
            }
        } 
		#endregion
	}
}
