using System.Collections.Generic;
using Geometry.Routing;

namespace OutputData
{
	/// <summary>
	/// The routed bars of one wall, by group: main bars of the section, bars of the shelf rows on
	/// the stem, bars of the key under the base and the eight distribution groups. UseSimpleCheck
	/// holds one flag per routed bar, in the order main, shelf, key, distribution 0 to 7.
	/// </summary>
	internal class OutputSet
	{
		public List<RouteData> MainBars = new List<RouteData>();

		public List<RouteData> ShelfBars = new List<RouteData>();

		public List<RouteData> KeyBars = new List<RouteData>();

		public List<RouteData> DistBars0 = new List<RouteData>();

		public List<RouteData> DistBars1 = new List<RouteData>();

		public List<RouteData> DistBars2 = new List<RouteData>();

		public List<RouteData> DistBars3 = new List<RouteData>();

		public List<RouteData> DistBars4 = new List<RouteData>();

		public List<RouteData> DistBars5 = new List<RouteData>();

		public List<RouteData> DistBars6 = new List<RouteData>();

		public List<RouteData> DistBars7 = new List<RouteData>();

		public List<bool> UseSimpleCheck = new List<bool>();

		/// <summary>
		/// 1 for the section of the main layouts, 2 for the alternate ones.
		/// </summary>
		public int ElementOperatType;

		/// <summary>
		/// The layout of the main bars (1 to 3).
		/// </summary>
		public int RoundingType;

		/// <summary>
		/// Every routed bar, group after group in the order of UseSimpleCheck.
		/// </summary>
		public List<RouteData> Routes
		{
			get
			{
				List<RouteData> all = new List<RouteData>();
				foreach (List<RouteData> group in new List<RouteData>[] { MainBars, ShelfBars, KeyBars, DistBars0, DistBars1, DistBars2, DistBars3, DistBars4, DistBars5, DistBars6, DistBars7 })
				{
					all.AddRange(group);
				}
				return all;
			}
		}
	}
}
