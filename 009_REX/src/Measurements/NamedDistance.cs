/*
 * Holds a distance value together with the data kept by Core.BaseSegment, with copy, default and
 * name-plus-distance constructors, and equality operators that compare the distance within a
 * tolerance and then the base part.
 */
using System;

namespace Measurements
{
	internal class NamedDistance : Core.BaseSegment
	{
		/// <summary>
		/// vytvorenie štruktúry 
		/// </summary>
		public NamedDistance(NamedDistance cover)
		{
			lBHGpMA5b(cover.no());
			Distance = cover.Distance;
		}

		public double Distance;
		
		// default contructor
		public NamedDistance()
		{
			InitializeDefaults();
		}
		
		public NamedDistance(string name, double distance)
		{
			lBHGpMA5b(name);
			Distance = distance;
		}

		
		public override void InitializeDefaults()
		{
            base.InitializeDefaults();
            Distance = 0.0;
		}

		/// <summary>
		/// Both null gives true and exactly one null gives false; otherwise distances more than
		/// 1.0e-5 apart give false (1.0 against 1.000004 passes), and so do unequal base parts.
		/// </summary>
		public static bool operator ==(NamedDistance a, NamedDistance b)
		{
			if (((object)a!=null) && ((object)b!=null))
			{		
				if(Math.Abs(a.Distance-b.Distance) > 1.0e-5)
				{
					return false;
				}
			    if( (Core.BaseSegment)a != (Core.BaseSegment)b )
				{
					return false;
				}
			}
			if (((object)a==null) && ((object)b != null))
			{
				return false;
			}

			if (((object)a!=null) && ((object)b == null)) 
			{
				return false;
			}
		    return true;
		}
		public static bool operator !=(NamedDistance a, NamedDistance b)
		{
			if(a==b)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
	}
}
