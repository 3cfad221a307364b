using System;
using Geometry.Routing;

/// <summary>
/// Routed bar data that carries its own distribution along the wall.
/// </summary>
internal class HatchData
{
	/// <summary>
	/// A routed bar with the stations where copies of it stand along the wall; Samples holds the
	/// direction along which they are laid.
	/// </summary>
	internal class CurveSource : RouteData
	{
		public double[] Stations = new double[0];

		/// <summary>
		/// Takes the direction and the stations of the source.
		/// </summary>
		public override CurveSource setValue
		{
			set
			{
				base.setValue = value;
				Stations = value.Stations;
			}
		}

		/// <summary>
		/// The stations as runs of equal spacing: X the first station, Z the spacing, Mode the
		/// number of bars of the run.
		/// </summary>
		public Vectors.Point3D[] Obstacles
		{
			get
			{
				System.Collections.Generic.List<Vectors.Point3D> runs = new System.Collections.Generic.List<Vectors.Point3D>();
				double[] stations = Stations ?? new double[0];
				int start = 0;
				while (start < stations.Length)
				{
					Vectors.Point3D run = new Vectors.Point3D();
					run.X = stations[start];
					run.Mode = 1;
					if (start + 1 < stations.Length)
					{
						run.Z = stations[start + 1] - stations[start];
						int end = start + 1;
						while (end + 1 < stations.Length && Math.Abs(stations[end + 1] - stations[end] - run.Z) < 1E-06)
						{
							end++;
						}
						run.Mode = end - start + 1;
						start = end + 1;
					}
					else
					{
						start++;
					}
					runs.Add(run);
				}
				return runs.ToArray();
			}
		}
	}
}
