/*
 * Builds reinforcement geometry for a column: a main bar layer traced along the column outline
 * and, when enabled, stirrup bars placed around it. Solve starts a fresh SolverResult, creates the
 * helper objects and orients a non-circular outline. It then builds the main layer before the
 * stirrups, because the stirrup layout reuses result.MainLayer when main bars exist. Points travel
 * as flat double arrays of xyz triples, read and written through the Interpolator with 1-based
 * point indices. Section sizes come from the steel catalog, keyed by the column's main and stirrup
 * section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace App.Analysis
{
	class ProfileAnalyzer
	{
		private SteelModels.SectionCatalog steelCatalog;
		private ColumnModels.Column columnData;
		private AnalysisContext contextData;

		/// <summary>
		/// Shared output of every build step; later steps read what earlier ones stored, such as
		/// MainLayer and its Length and Extension.
		/// </summary>
		private SolverResult result;
		private Interpolator interpolator;
		private Solver solver;
		private LoadSolver loadSolver;
		private ElementFactory factory;
		private ArcGeometry arc;

		public ProfileAnalyzer(ColumnModels.Column column, AnalysisContext extended,
		          SteelModels.SectionCatalog steel)
		{
			columnData = column;
			contextData = extended;
			steelCatalog = steel;
		}

		/// <summary>
		/// Each call replaces result, so the analyzer can be run again. The order matters:
		/// Initialize creates the helpers every later step uses, and BuildStirrups reads the main
		/// layer built just before it.
		/// </summary>
		public SolverResult Solve()
		{
			result = new SolverResult();
			Initialize();
			BuildMainLayer();
			BuildStirrups();
			return result;
		}

		private void Initialize()
		{
			interpolator = new Interpolator();
			solver = new Solver();
			loadSolver = new LoadSolver();
			OrientContour();
		}

		/// <summary>
		/// A circular column is given by a centre point and a radius, so only a polygonal outline
		/// not yet marked as oriented is passed to the interpolator.
		/// </summary>
		private void OrientContour()
		{
			if (columnData.Shape != ShapeKind.Circular && !columnData.IsOriented)
			{
				interpolator.Orient(columnData.Points);
			}
		}

		/// <summary>
		/// When main bars are off, result.MainLayer stays unset and ComputeLayout builds its own
		/// layer from the outline.
		/// </summary>
		private void BuildMainLayer()
		{
			double cover;
			double[] points = null;
			int extraCount, pointCount;
			bool overlap;
			PolylineBuilder builder;

			if (!columnData.HasMainBars)
			{
				return;
			}

			BuildArc();

			cover = columnData.Cover;
			// With stirrups, the cover becomes at least the column depth minus the main section
			// height. For example, cover 0.03, depth 0.10 and height 0.05 give a cover of 0.05.
			if (columnData.HasStirrups)
			{
				cover = System.Math.Max(cover, columnData.Depth - steelCatalog.Sections[columnData.MainSection].Height);
			}
			// With extraCount at 0, the circle is sampled at 36 points, 10 degrees apart, and
			// overlap stays false.
			extraCount = 0;
			pointCount = 36;
			overlap = false;
			if (columnData.Shape == ShapeKind.Circular)
			{
				points = BuildCirclePoints(pointCount, extraCount);
				if (extraCount > 0)
				{
					overlap = true;
				}
				pointCount += extraCount + (overlap ? 1 : 0);
			} else
			{
				// The polygon outline is copied before it goes to the builder; pointCount counts
				// xyz triples, so 12 values give 4 points.
				points = new double[columnData.Points.Length];
				columnData.Points.CopyTo(points, 0);
				pointCount = points.Length / 3;
			}
			builder = new PolylineBuilder(points, pointCount, !overlap, steelCatalog.Sections[columnData.MainSection].Height, steelCatalog.Sections[columnData.MainSection].Width, cover,
			                              steelCatalog.Sections[columnData.MainSection].Thickness, steelCatalog.Sections[columnData.MainSection].Offset, steelCatalog.Sections[columnData.MainSection].Area, steelCatalog.Sections[columnData.MainSection].Inertia, columnData.MainSection);
			result.MainLayer = builder.Build();
			result.MainSection = columnData.MainSection;
			result.LayerCount = 1;
		}

		/// <summary>
		/// Finds the usable bar run along the column axis. The top is the full height less half the
		/// main section height and an embedment term, and less the stirrup section as well when
		/// hooked stirrups exist. The bottom is the cover plus half the main section height. For
		/// example, height 3.0, main height 0.02 and cover 0.05 give a top of 2.99 before embedment
		/// and a bottom of 0.06.
		/// </summary>
		private void BuildArc()
		{
			// One downward vector of the context height gives both the stored bar direction and,
			// through its length, the height used below.
			double[] axis = new double[3]
			{
				0,
				0,
				-contextData.Height
			};
			result.Direction = solver.Normalize(axis);

			double top = solver.Length(axis) - 0.5 * steelCatalog.Sections[columnData.MainSection].Height;
			top -= interpolator.Embedment(contextData.Cover, columnData.Cover);
			if (columnData.HasStirrups && columnData.HookLength > 0)
			{
				top -= steelCatalog.Sections[columnData.StirrupSection].Height + 0.5 * steelCatalog.Sections[columnData.StirrupSection].Thickness;
			}
			double bottom = columnData.Cover + 0.5 * steelCatalog.Sections[columnData.MainSection].Height;

			arc = new ArcGeometry(top - bottom, columnData.Spacing, 0, 0, 1, bottom);
			result.ArcPoints = arc.GetPoints();
		}

		/// <summary>
		/// Places points evenly on a circle of columnData.Radius around the first outline point, at
		/// that point's z. The angle is -k*step, so for count 36 the points sit at 0, -10 and -20
		/// degrees and so on. With overlap, k starts at -1, so the first point comes one step
		/// before angle zero and one more point is added.
		/// </summary>
		private double[] BuildCirclePoints(int count, int extra)
		{
			bool overlap = extra > 0;
			double[] points = new double[3 * (count + extra + (overlap ? 1 : 0))];
			double radius = columnData.Radius;
			double step = 2 * Math.PI / count;
			int k = overlap ? -1 : 0;
			for (int i = 0; i < count + extra + (overlap ? 1 : 0); i++)
			{
				interpolator.SetPoint(points, i + 1, interpolator.GetX(columnData.Points, 1) + radius * Math.Cos(-k * step), interpolator.GetY(columnData.Points, 1) + radius * Math.Sin(-k * step), interpolator.GetZ(columnData.Points, 1));
				k++;
			}
			return points;
		}

		/// <summary>
		/// startLevel is the first point's z plus TopOffset when it is positive, and minus the
		/// depth otherwise. endLevel is the same z less the context height, plus the context cover
		/// and half the stirrup height. For example, z 0, height 3, cover 0.05 and stirrup height
		/// 0.02 give an endLevel of -2.94.
		/// </summary>
		private void BuildStirrups()
		{
			if (!columnData.HasStirrups)
			{
				return;
			}
			double[] positions = null, directions = null;
			ComputeLayout(ref positions, ref directions);

			double stirrupHeight = steelCatalog.Sections[columnData.StirrupSection].Height;
			double startLevel = interpolator.GetZ(columnData.Points, 1) + (columnData.TopOffset > 0 ? columnData.TopOffset : -columnData.Depth);
			double endLevel = interpolator.GetZ(columnData.Points, 1) - contextData.Height + contextData.Cover + 0.5 * stirrupHeight;
			// A StirrupType other than these three leaves result.Stirrups unset, while
			// StirrupSection is still recorded.
			switch (columnData.StirrupType)
			{
				case StepKind.Single:
					BuildSingleBars(positions, directions, endLevel, startLevel);
					break;
				case StepKind.Paired:
					BuildPairedBars(positions, directions, endLevel, startLevel);
					break;
				case StepKind.Closed:
					BuildClosedBars(positions, directions, endLevel, startLevel);
					break;
			}
			result.StirrupSection = columnData.StirrupSection;
		}

		/// <summary>
		/// A circular column gets its positions around the centre, with the x axis as reference and
		/// a length taken from the main layer when one exists, or from the depth otherwise. A
		/// polygon uses the main layer or a fresh layer built from the outline, and then corrects
		/// the directions.
		/// </summary>
		private void ComputeLayout(ref double[] positions, ref double[] directions)
		{

			double[] axis = null;
			if (columnData.Shape == ShapeKind.Circular)
			{
				axis = new double[3]
				{
					1,
					0,
					0
				};
				loadSolver.BuildCircular(ref positions, ref directions, interpolator.GetPoint(columnData.Points, 1), axis, columnData.Radius,
				             columnData.HasMainBars ? result.MainLayer.Length + result.MainLayer.Extension : columnData.Depth,
				             columnData.CountX, steelCatalog.Sections[columnData.StirrupSection].Height, true);
			} else
			{
				Layer layer;
				if (!columnData.HasMainBars)
				{
					PolylineBuilder builder = new PolylineBuilder(columnData.Points, columnData.Points.Length / 3, true, 0, "", columnData.Depth, 0, 0, 0, 0, 0);
					layer = builder.Build();
				} else
				{
					layer = result.MainLayer;
				}
				// Edges take CountX and CountY in turn, so a layer of 5 points gives 4 edges with
				// counts [CountX, CountY, CountX, CountY].
				int[] counts = new int[layer.PointCount - 1];
				for (int i = 0; i < counts.Length; )
				{
					counts[i++] = columnData.CountX;
					counts[i++] = columnData.CountY;
				}
				loadSolver.BuildPolygonal(ref positions, ref directions, layer, counts, steelCatalog.Sections[columnData.StirrupSection].Height);
				AdjustDirections(ref directions);
			}
		}

		/// <summary>
		/// Sets one direction per edge, at that edge's first position, walking the edges two at a
		/// time. Each step is either the edge's perpendicular or its normalized vector, chosen by
		/// which edge is shorter. The index moves by CountX-1 and then CountY-1 because corner
		/// positions are shared, so CountX 3 and CountY 4 write indices 1, 3, 6 and 8.
		/// </summary>
		private void AdjustDirections(ref double[] directions)
		{
			if (columnData.Shape == ShapeKind.Circular)
			{
				return;
			}
			int edge = 0;
			int index = 1;
			bool firstShorter = IsFirstEdgeShorter();
			while (edge < columnData.Points.Length / 3)
			{
				double[] vector = GetEdge(edge++ + 1);
				double[] normal = firstShorter ? solver.Perpendicular(vector) : solver.Normalize(vector);
				interpolator.SetVector(directions, index, normal, 1);
				index += columnData.CountX - 1;

				vector = GetEdge(edge++ + 1);
				normal = !firstShorter ? solver.Perpendicular(vector) : solver.Normalize(vector);
				interpolator.SetVector(directions, index, normal, 1);
				index += columnData.CountY - 1;
			}
		}

		/// <summary>
		/// Builds one bar per position, from startLevel down to endLevel. A hooked bar gets a third
		/// node, moved from the lower end by HookLength against its direction, and takes the z axis
		/// as its normal; an unhooked bar uses its direction as the normal.
		/// </summary>
		private void BuildSingleBars(double[] positions, double[] directions, double endLevel, double startLevel)
		{
			int count = positions.Length / 3;
			bool hooked = columnData.HookLength > 0;
			double[] zAxis = new double[3] { 0, 0, 1 }; //z vector
			double[] nodes = new double[(hooked ? 3 : 2) * 3];
			result.StirrupCount = count;
			result.Stirrups = new BarData.BarLayout[count];
			for (int bar = 0; bar < count; bar++)
			{
				double x = interpolator.GetX(positions, bar + 1);
				double y = interpolator.GetY(positions, bar + 1);
				double[] direction = interpolator.GetPoint(directions, bar + 1);
				double[] normal = hooked ? zAxis : direction;

				interpolator.SetPoint(nodes, 1, x, y, startLevel);
				interpolator.SetPoint(nodes, 2, x, y, endLevel);
				if (hooked)
				{
					interpolator.SetVector(nodes, 3, solver.Add(interpolator.GetPoint(nodes, 2), solver.Scale(direction, -columnData.HookLength)), 1);
				}

				factory = new ElementFactory(nodes, direction, normal, hooked ? 3 : 2,
				                             steelCatalog.Sections[columnData.StirrupSection].Area,
				                             steelCatalog.Sections[columnData.StirrupSection].Inertia,
				                             steelCatalog.Sections[columnData.StirrupSection].Height,
				                             steelCatalog.Sections[columnData.StirrupSection].Width,
				                             steelCatalog.Sections[columnData.StirrupSection].Thickness,
				                             steelCatalog.Sections[columnData.StirrupSection].Offset, columnData.StirrupSection);

				result.Stirrups[bar] = factory.Create();
			}
		}

		/// <summary>
		/// Builds bars two at a time, one at the current position and one at the position
		/// FindOpposite pairs it with, storing each at its 1-based index minus one. A skipped
		/// position undoes the pair++ so it does not count, while current still advances. A raised
		/// pair ends one stirrup section height higher.
		/// </summary>
		private void BuildPairedBars(double[] positions, double[] directions, double endLevel, double startLevel)
		{
			int count = positions.Length / 3;
			int index;
			bool hooked = columnData.HookLength > 0;
			double[] zAxis = new double[3] { 0, 0, 1 }; //z vector
			double[] nodes = new double[(hooked ? 3 : 2) * 3];
			double[][] pairDirections = new double[2][], pairNormals = new double[2][];
			double[] xs = new double[2], ys = new double[2];
			result.StirrupCount = count;
			result.Stirrups = new BarData.BarLayout[count];
			int pair = 0;
			int current = 1;
			int opposite = 0;
			while (pair < count / 2)
			{
				bool raised, skip;
				opposite = FindOpposite(current, out raised, out skip);
				if (skip)
				{
					pair--;
				} else
				{
					for (int side = 0; side < 2; side++)
					{
						index = side == 0 ? current : opposite;
						xs[side] = interpolator.GetX(positions, index);
						ys[side] = interpolator.GetY(positions, index);
						pairDirections[side] = interpolator.GetPoint(directions, index);
						pairNormals[side] = hooked ? zAxis : pairDirections[side];
					}

					if (hooked)
					{
						// Hooked pairs that stand close together get their hook directions turned
						// before the nodes are placed.
						RotatePair(xs, ys, ref pairDirections, columnData.HookLength, steelCatalog.Sections[columnData.StirrupSection].Height);
					}
					for (int side = 0; side < 2; side++)
					{
						index = side == 0 ? current : opposite;

						interpolator.SetPoint(nodes, 1, xs[side], ys[side], startLevel);
						interpolator.SetPoint(nodes, 2, xs[side], ys[side], endLevel + (raised ? steelCatalog.Sections[columnData.StirrupSection].Height : 0));
						if (hooked)
						{
							interpolator.SetVector(nodes, 3, solver.Add(interpolator.GetPoint(nodes, 2), solver.Scale(pairDirections[side], columnData.HookLength)), 1);
						}

						factory = new ElementFactory(nodes, pairDirections[side], pairNormals[side], hooked ? 3 : 2,
						                             steelCatalog.Sections[columnData.StirrupSection].Area,
						                             steelCatalog.Sections[columnData.StirrupSection].Inertia,
						                             steelCatalog.Sections[columnData.StirrupSection].Height,
						                             steelCatalog.Sections[columnData.StirrupSection].Width,
						                             steelCatalog.Sections[columnData.StirrupSection].Thickness,
						                             steelCatalog.Sections[columnData.StirrupSection].Offset, columnData.StirrupSection);

						result.Stirrups[index - 1] = factory.Create();
					}
				}
				pair++;
				current++;
			}
		}

		/// <summary>
		/// Leaves the directions unchanged when the two bars are more than twice the hook length
		/// apart or coincide. Otherwise it turns both by asin(height/distance); for example, height
		/// 0.02 and distance 0.2 give about 0.1002 rad.
		/// </summary>
		private void RotatePair(double[] xs, double[] ys, ref double[][] directions, double hookLength, double height)
		{
			Solver first = solver;
			Solver second = solver;
			double distance = first.Length(second.Subtract(new double[3]
			{
				xs[0],
				ys[0],
				0
			}, new double[3]
			{
				xs[1],
				ys[1],
				0
			}));
			if (distance > 2 * hookLength | distance == 0)
			{
				return;
			}
			double angle = System.Math.Asin(height / distance);
			for (int n = 0; n < 2; n++)
			{
				directions[n] = solver.Rotate(directions[n], angle);
			}
		}

		/// <summary>
		/// Each closed bar spans two positions, so count is the number of positions divided by two.
		/// Its four nodes run down at the current position, across at the lower level, and back up
		/// at the opposite position. Both positions' directions go to the factory.
		/// </summary>
		private void BuildClosedBars(double[] positions, double[] directions, double endLevel, double startLevel)
		{
			int count = positions.Length / 6;
			double[] nodes = new double[12]; // vector of 4 local points 
			result.StirrupCount = count;
			result.Stirrups = new BarData.BarLayout[count];
			int bar = 0;
			int current = 1;
			int opposite = 0;
			while (bar < count)
			{
				bool raised;
				bool skip;
				opposite = FindOpposite(current, out raised, out skip);
				if (skip)
				{
					bar--;
				} else
				{
					double x1 = interpolator.GetX(positions, current);
					double y1 = interpolator.GetY(positions, current);
					double x2 = interpolator.GetX(positions, opposite);
					double y2 = interpolator.GetY(positions, opposite);

					interpolator.SetPoint(nodes, 1, x1, y1, startLevel);
					interpolator.SetPoint(nodes, 2, x1, y1, endLevel + (raised ? steelCatalog.Sections[columnData.StirrupSection].Height : 0));
					interpolator.SetPoint(nodes, 3, x2, y2, interpolator.GetZ(nodes, 2));
					interpolator.SetPoint(nodes, 4, x2, y2, startLevel);

					factory = new ElementFactory(nodes, interpolator.GetPoint(directions, current), interpolator.GetPoint(directions, opposite), 4,
					                             steelCatalog.Sections[columnData.StirrupSection].Area,
					                             steelCatalog.Sections[columnData.StirrupSection].Inertia,
					                             steelCatalog.Sections[columnData.StirrupSection].Height,
					                             steelCatalog.Sections[columnData.StirrupSection].Width,
					                             steelCatalog.Sections[columnData.StirrupSection].Thickness,
					                             steelCatalog.Sections[columnData.StirrupSection].Offset, columnData.StirrupSection);

					result.Stirrups[bar] = factory.Create();
				}
				bar++;
				current++;
			}
		}

		/// <summary>
		/// Positions are numbered around a rectangle with shared corners, so the perimeter count is
		/// 2*(CountX+CountY-2). For CountX 3 and CountY 4 this is 10. Index 1 maps to 8 if the
		/// first edge is shorter, or to 3 otherwise. Index 2 maps to 7, raised when the first edge
		/// is not shorter. Index 3 maps to 6, or is skipped when the first edge is not shorter.
		/// Index 4 maps to 10, raised when the first edge is shorter.
		/// </summary>
		private int FindOpposite(int index, out bool raised, out bool skip)
		{
			raised = false;
			skip = false;
			bool firstShorter = IsFirstEdgeShorter();
			int perimeter = (columnData.CountX + columnData.CountY - 2) * 2;
			if (index == 1)
			{
				if (firstShorter)
				{
					return (perimeter - columnData.CountY + 2);
				} else
				{
					return columnData.CountX;
				}
			} else if (index < columnData.CountX)
			{
				raised = !firstShorter;
				return (perimeter - columnData.CountY + 2 - (index - 1));
			} else if (index == columnData.CountX)
			{
				if (firstShorter)
				{
					return index + columnData.CountY - 1;
				} else
				{
					skip = true;
					return 0; // it is not important for me
				}
			} else
			{
				raised = firstShorter;
				return perimeter - (index - columnData.CountX) + 1;
			}
		}

		/// <summary>
		/// Compares the lengths of the first two outline edges; a circular column always counts as
		/// not shorter.
		/// </summary>
		private bool IsFirstEdgeShorter()
		{
			if (columnData.Shape == ShapeKind.Circular)
			{
				return false;
			}
			double first = solver.Length(GetEdge(1));
			double second = solver.Length(GetEdge(2));
			return first < second;
		}

		/// <summary>
		/// Returns the difference between point index and the next point, where the last point
		/// wraps to the first. It returns null for an index past the point count.
		/// </summary>
		private double[] GetEdge(int index)
		{
			if (index > columnData.Points.Length / 3)
			{
				return null;
			}
			return solver.Subtract(interpolator.GetPoint(columnData.Points, index), interpolator.GetPoint(columnData.Points, index == columnData.Points.Length / 3 ? 1 : index + 1));
		}
	}
}
