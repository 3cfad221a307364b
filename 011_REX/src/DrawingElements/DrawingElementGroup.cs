/*
 * Extends a computation state with a list of trajectory states, and lets another state's settings
 * be copied onto it.
 */
namespace DrawingElements
{
    using BarShapes;
    using App.Models;
    using System.Collections.Generic;
	
	internal class DrawingElementGroup : ComputationState
	{
		public DrawingElementGroup()
		{
			this.Elements = new List<TrajectoryState>();
		}

		/// <summary>
		/// Copies six settings from source but leaves Elements untouched; a null source throws.
		/// </summary>
		public void CopyFrom(ComputationState source)
		{
			base.DimensionSet = source.DimensionSet;
			this.Revision = source.Revision;
			base.Weights = source.Weights;
			this.Values = source.Values;
			this.Mode = source.Mode;
			this.Strategy = source.Strategy;
		}

		public List<TrajectoryState> Elements;
	}
}
