namespace RebarBending
{
	/// <summary>
	/// A closed (stirrup-like) bar from its points, with the bar's sizes, steel, hook angles and
	/// layer.
	/// </summary>
	internal class ArcOffsetCalc
	{
		private Arrays.SeriesData seriesData;

		/// <summary>
		/// The points are copied, so later changes to the caller's array do not reach the bar.
		/// </summary>
		public ArcOffsetCalc(double[] _dPts, int _nPts, bool _isClosed, double _Diam, string _Steel, double _Offset, double _Bend, double _HookBend, int _hookStart, int _hookEnd, int _Material)
		{
			seriesData = new Arrays.SeriesData();
			seriesData.Values = new double[_dPts.Length];
			_dPts.CopyTo(seriesData.Values, 0);
			seriesData.Minimums = seriesData.Values;
			seriesData.Count = _nPts;
			seriesData.IsSorted = _isClosed;
			seriesData.Span = _Diam;
			seriesData.Title = _Steel;
			seriesData.Baseline = _Offset;
			seriesData.Ratio = _Bend;
			seriesData.Rate = _HookBend;
			seriesData.Steps = _hookStart;
			seriesData.Pitch = _hookEnd;
			seriesData.Version = _Material;
		}

		public Arrays.SeriesData GetSeriesData()
		{
			return seriesData;
		}
	}
}
