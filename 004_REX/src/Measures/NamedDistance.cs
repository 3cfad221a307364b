/*
 * Pairs a NamedBase name with a distance and defines tolerant equality over both; Reset clears the
 * distance after the base reset.
 */
using System;
using Common2;

namespace Measures {
	internal class NamedDistance : NamedBase {
		public double Distance;
		public NamedDistance() {
			Reset();
		}
		public NamedDistance(NamedDistance cover) {
			Name = cover.Name;
			Distance = cover.Distance;
		}
		public NamedDistance(string name, double distance) {
			Name = name;
			Distance = distance;
		}
		public override void Reset() {
			base.Reset();
			Distance = 0;
		}
		public static bool operator == (NamedDistance a, NamedDistance b) { 
			if ((object)a != null && (object)b != null) { 
				// Distances within 1e-05 count as equal: 2.0 and 2.000009 match, but 2.0 and
				// 2.00002 do not.
				if (Math.Abs(a.Distance - b.Distance) > 1e-05) return false;
				if ((NamedBase)a != (NamedBase)b) return false;
			}
			// Two nulls fall through to true, while exactly one null gives false.
			if (((object)a == null) && ((object)b != null)) return false;
			if (((object)a != null) && ((object)b == null)) return false;
			return true;
		}

		public static bool operator != (NamedDistance a, NamedDistance b) { 
			if (a == b) return false; 
			return true;
		}
	}
}
