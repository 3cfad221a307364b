/*
 * Lays out the reinforcement of a pile cap section. It produces bottom and top main bars, vertical
 * stirrups and bars running between piles, each a ReinfItem that holds a spacing distribution and
 * one or more bar segments. Build is the entry point: it sets the pile sizes, takes the contour's
 * bounding box, orients the contour, and then fills MainBars, Stirrups and PileBars in that order.
 * Each bar family works out its level, hook length and side inset, and stores the contour offset
 * by that inset in offsetContour. It then shapes its bars against that contour or against the box,
 * and UpdateContour stores the plan area each set covers and a Simple or Complex tag. The fields
 * bounds and offsetContour are shared between these steps, so the order in which they are assigned
 * and read matters.
 */
using System;
using System.Collections.Generic;
using App.Geometry;
using REX.DReinfPileCap;

namespace StructuralSections
{
	/// <summary>
	/// Not reusable across threads: every step writes into shared fields, and Build resets only
	/// result, bounds and the helpers, so each Build call must finish before the next starts.
	/// </summary>
	internal class SectionStressBuilder
	{
		/// <summary>
		/// Absolute tolerance used for hook length comparisons, unit vector components, the z of
		/// contour points and the ordering of intersection hits. It is also the threshold for extra
		/// stirrup reach.
		/// </summary>
		private const double Tolerance = 1E-05;

		/// <summary>
		/// Build writes PileSizeX and PileSizeY back into this object and may reverse the order of
		/// its Contour points.
		/// </summary>
		private GeomParam geometry;

		private ReinforcementData reinforcement;

		private SteelData steelData;

		/// <summary>
		/// Filled by the Create methods. Its MainBars, Stirrups and PileBars lists are recreated on
		/// every Build, even for families that are switched off.
		/// </summary>
		private ReinfObject result;

		private VectorArrays.VectorArrayMath pointArrays;

		private VectorGeometry.VectorMath vectors;

		private SectionCacheStore cacheStore;

		/// <summary>
		/// segmentBuilder, fitter and solver are replaced on every use and carry nothing from one
		/// bar set to the next.
		/// </summary>
		private LineSegmentBuilder segmentBuilder;

		private LinearFitter fitter;

		private FiberSectionSolver solver;

		/// <summary>
		/// Read as two corners: indices 0 to 2 are the lower x, y, z and 3 to 5 the upper x, y, z,
		/// so bounds[3]-bounds[0] is the X length and bounds[4]-bounds[1] the Y length.
		/// AddClippedShapes overwrites it for each bar and restores it afterwards.
		/// </summary>
		private double[] bounds;

		/// <summary>
		/// The contour offset by the inset of the bar family being built. Each family assigns it
		/// before adding bars, and clipping and UpdateContour read it later. A bar set must
		/// therefore be shaped and contoured before the next assignment.
		/// </summary>
		private double[] offsetContour;

		/// <summary>
		/// Only stores the three inputs. All work happens in Build.
		/// </summary>
		public SectionStressBuilder(GeomParam geom, ReinforcementData reinf, SteelData steel)
		{
			geometry = geom;
			reinforcement = reinf;
			steelData = steel;
		}

		public ReinfObject Build()
		{
			// Clears anything left from an earlier Build call.
			result = default(ReinfObject);
			// A non-zero radius means round piles, so both plan sizes become the diameter; radius
			// 300 gives PileSizeX = PileSizeY = 600. These sizes set the band widths in
			// GetBandLimits and the strip width in CreateStrip.
			if (geometry.PileRadius != 0.0)
			{
				geometry.PileSizeX = geometry.PileRadius * 2.0;
			}
			if (geometry.PileRadius != 0.0)
			{
				geometry.PileSizeY = geometry.PileRadius * 2.0;
			}
			// The box is taken before OrientContour runs. Reversing the point order does not
			// change it.
			bounds = GeometryMath.BoundingBox(geometry.Contour);
			// Initialize must come first because it creates the vector helpers every later step
			// uses and fixes the contour winding before any offset is taken.
			Initialize();
			CreateMainBars();
			CreateStirrups();
			CreatePileBars();
			return result;
		}

		private void Initialize()
		{
			pointArrays = new VectorArrays.VectorArrayMath();
			vectors = new VectorGeometry.VectorMath();
			cacheStore = new SectionCacheStore();
			OrientContour();
		}

		/// <summary>
		/// Reverses the point order when the geometry reports an unordered contour. Offsets, closed
		/// stirrup loops and open stirrup walks all then follow one winding.
		/// </summary>
		private void OrientContour()
		{
			if (!geometry.IsContourOrdered)
			{
				pointArrays.ReversePoints(geometry.Contour);
			}
		}

		/// <summary>
		/// Bottom bars are built only for the Rectangular and Triangular layouts, and any other
		/// layout leaves them out. Top bars do not depend on the layout.
		/// </summary>
		private void CreateMainBars()
		{
			result.MainBars = new List<ReinfItem>();
			if (reinforcement.HasBottomBars)
			{
				if (geometry.Layout == LayoutType.Rectangular)
				{
					CreateRectangularBottomBars();
				}
				if (geometry.Layout == LayoutType.Triangular)
				{
					CreateTriangularBottomBars();
				}
			}
			if (reinforcement.HasTopBars)
			{
				CreateTopBars();
			}
		}

		private void CreateStirrups()
		{
			result.Stirrups = new List<ReinfItem>();
			if (reinforcement.HasStirrups)
			{
				CreateStirrupSet();
			}
		}

		/// <summary>
		/// As with bottom bars, only the Rectangular and Triangular layouts produce pile bars.
		/// </summary>
		private void CreatePileBars()
		{
			result.PileBars = new List<ReinfItem>();
			if (reinforcement.HasPileBars)
			{
				if (geometry.Layout == LayoutType.Rectangular)
				{
					CreateRectangularPileBars();
				}
				if (geometry.Layout == LayoutType.Triangular)
				{
					CreateTriangularPileBars();
				}
			}
		}

		/// <summary>
		/// Builds two perpendicular bottom passes. The first runs in BottomDirection and the second
		/// in the other plan direction, one bar size higher. Within each pass the arrangement
		/// decides between banded primary bars, a single full-width set, or banded secondary bars.
		/// </summary>
		private void CreateRectangularBottomBars()
		{
			int xBar = reinforcement.BottomXBarIndex;
			int yBar = reinforcement.BottomYBarIndex;
			// Half the bar size is added so the level is the bar axis. GetPointZ with index 1
			// reads the first contour point, since the point helpers count from 1. With z 0,
			// BottomCover 50 and size 16, xLevel is 58.
			double xCover = reinforcement.BottomCover + 0.5 * steelData.Bars[xBar].Scale;
			double xLevel = pointArrays.GetPointZ(geometry.Contour, 1) + xCover;
			double yCover = reinforcement.BottomCover + 0.5 * steelData.Bars[yBar].Scale;
			double yLevel = pointArrays.GetPointZ(geometry.Contour, 1) + yCover;
			double startOffset = reinforcement.SideCover + 0.5 * steelData.Bars[xBar].Scale;
			// The side inset adds one stirrup size only when stirrups exist and the bar end is not
			// Straight. Bent ends add half a bar size on top, and SideCover is always added. With
			// SideCover 50, stirrup size 10 and a Bent 16 bar, the inset is 50 + 10 + 8 = 68.
			double xInset = (reinforcement.HasStirrups && reinforcement.BottomXEnd != SpacingMode.Straight) ? steelData.Bars[reinforcement.StirrupBarIndex].Scale : 0.0;
			double yInset = (reinforcement.HasStirrups && reinforcement.BottomYEnd != SpacingMode.Straight) ? steelData.Bars[reinforcement.StirrupBarIndex].Scale : 0.0;
			if (reinforcement.BottomXEnd == SpacingMode.Bent)
			{
				xInset += 0.5 * steelData.Bars[xBar].Scale;
			}
			if (reinforcement.BottomYEnd == SpacingMode.Bent)
			{
				yInset += 0.5 * steelData.Bars[yBar].Scale;
			}
			xInset += reinforcement.SideCover;
			yInset += reinforcement.SideCover;
			// Shortening the hook by half a size puts the hook tip at BottomCover + hook length
			// above the first point. With level 58 and a hook of 300, the tip is at 58 + 292 =
			// 350.
			double xHook = reinforcement.BottomXHookLength - 0.5 * steelData.Bars[xBar].Scale;
			double yHook = reinforcement.BottomYHookLength - 0.5 * steelData.Bars[yBar].Scale;
			// The first bar moves inward by a bar size plus half its Spacing for any non-Straight
			// end, or for a Straight end whose RowCount or ColumnCount is non-zero. With SideCover
			// 50, size 16 and Spacing 40, the start is 58 + 16 + 20 = 94.
			if (reinforcement.BottomXEnd != SpacingMode.Straight || (reinforcement.BottomXEnd == SpacingMode.Straight && (steelData.Bars[xBar].RowCount != 0.0 || steelData.Bars[xBar].ColumnCount != 0.0)))
			{
				startOffset += steelData.Bars[xBar].Scale + 0.5 * steelData.Bars[xBar].Spacing;
			}
			// In Both, the Y layer sits two X bar sizes above the X layer and its hook is cut by
			// the same amount, so the tips stay at one height. It is given startOffset 0 because
			// second-layer bands never use the first or last limit.
			if (reinforcement.BottomArrangement == ArrangementKind.Both)
			{
				offsetContour = OffsetContour(xInset);
				AddBandedBars(reinforcement.BottomDirection, startOffset, reinforcement.BottomXSpacing, xBar, xInset, new double[3] { 0.0, 0.0, 1.0 }, xLevel, xHook, reinforcement.BottomXEnd, false);
				yLevel += 2.0 * steelData.Bars[xBar].Scale;
				yHook -= 2.0 * steelData.Bars[xBar].Scale;
				offsetContour = OffsetContour(yInset);
				AddBandedBars(reinforcement.BottomDirection, 0.0, reinforcement.BottomYSpacing, yBar, yInset, new double[3] { 0.0, 0.0, 1.0 }, yLevel, yHook, reinforcement.BottomYEnd, true);
			}
			else if (reinforcement.BottomArrangement == ArrangementKind.Primary)
			{
				offsetContour = OffsetContour(xInset);
				AddSingleBar(reinforcement.BottomDirection, startOffset, reinforcement.BottomXSpacing, xBar, xInset, new double[3] { 0.0, 0.0, 1.0 }, xLevel, xHook, reinforcement.BottomXEnd);
			}
			else if (reinforcement.BottomArrangement == ArrangementKind.Secondary)
			{
				offsetContour = OffsetContour(yInset);
				AddBandedBars(reinforcement.BottomDirection, 0.0, reinforcement.BottomYSpacing, yBar, yInset, new double[3] { 0.0, 0.0, 1.0 }, yLevel, yHook, reinforcement.BottomYEnd, true);
			}
			// The perpendicular pass sits one bar size higher, and its hook is cut by 1.5 sizes so
			// the tip height does not change. With the same numbers the level is 74 and the hook
			// 276, so the tip is again at 350. xInset and yInset are reused from the first pass.
			xCover = reinforcement.BottomCover + 0.5 * steelData.Bars[xBar].Scale;
			xLevel = pointArrays.GetPointZ(geometry.Contour, 1) + xCover + steelData.Bars[xBar].Scale;
			yCover = reinforcement.BottomCover + 0.5 * steelData.Bars[yBar].Scale;
			yLevel = pointArrays.GetPointZ(geometry.Contour, 1) + yCover + steelData.Bars[yBar].Scale;
			startOffset = reinforcement.SideCover + 0.5 * steelData.Bars[xBar].Scale;
			xHook = reinforcement.BottomXHookLength - 1.5 * steelData.Bars[xBar].Scale;
			yHook = reinforcement.BottomYHookLength - 1.5 * steelData.Bars[yBar].Scale;
			// The perpendicular pass swaps X and Y relative to BottomDirection.
			BarDirection direction = (reinforcement.BottomDirection == BarDirection.X) ? BarDirection.Y : BarDirection.X;
			if (reinforcement.BottomXEnd != SpacingMode.Straight || (reinforcement.BottomXEnd == SpacingMode.Straight && (steelData.Bars[xBar].RowCount != 0.0 || steelData.Bars[xBar].ColumnCount != 0.0)))
			{
				startOffset += steelData.Bars[xBar].Scale + 0.5 * steelData.Bars[xBar].Spacing;
			}
			if (reinforcement.BottomArrangement == ArrangementKind.Both)
			{
				offsetContour = OffsetContour(xInset);
				AddBandedBars(direction, startOffset, reinforcement.BottomXSpacing, xBar, xInset, new double[3] { 0.0, 0.0, 1.0 }, xLevel, xHook, reinforcement.BottomXEnd, false);
				yLevel += 2.0 * steelData.Bars[xBar].Scale;
				yHook -= 2.0 * steelData.Bars[xBar].Scale;
				offsetContour = OffsetContour(yInset);
				AddBandedBars(direction, 0.0, reinforcement.BottomYSpacing, yBar, yInset, new double[3] { 0.0, 0.0, 1.0 }, yLevel, yHook, reinforcement.BottomYEnd, true);
				return;
			}
			if (reinforcement.BottomArrangement == ArrangementKind.Primary)
			{
				offsetContour = OffsetContour(xInset);
				AddSingleBar(direction, startOffset, reinforcement.BottomXSpacing, xBar, xInset, new double[3] { 0.0, 0.0, 1.0 }, xLevel, xHook, reinforcement.BottomXEnd);
				return;
			}
			if (reinforcement.BottomArrangement == ArrangementKind.Secondary)
			{
				offsetContour = OffsetContour(yInset);
				AddBandedBars(direction, 0.0, reinforcement.BottomYSpacing, yBar, yInset, new double[3] { 0.0, 0.0, 1.0 }, yLevel, yHook, reinforcement.BottomYEnd, true);
			}
		}

		/// <summary>
		/// Works like the rectangular version, with two differences. Main bars are always a single
		/// full-width set, even for Both. The secondary layer is three diagonal strips between
		/// corner piles from AddDiagonalBars.
		/// </summary>
		private void CreateTriangularBottomBars()
		{
			int xBar = reinforcement.BottomXBarIndex;
			int yBar = reinforcement.BottomYBarIndex;
			double xCover = reinforcement.BottomCover + 0.5 * steelData.Bars[xBar].Scale;
			double xLevel = pointArrays.GetPointZ(geometry.Contour, 1) + xCover;
			double yCover = reinforcement.BottomCover + 0.5 * steelData.Bars[yBar].Scale;
			double yLevel = pointArrays.GetPointZ(geometry.Contour, 1) + yCover;
			double startOffset = reinforcement.SideCover + 0.5 * steelData.Bars[xBar].Scale;
			double xInset = (reinforcement.HasStirrups && reinforcement.BottomXEnd != SpacingMode.Straight) ? steelData.Bars[reinforcement.StirrupBarIndex].Scale : 0.0;
			double yInset = (reinforcement.HasStirrups && reinforcement.BottomYEnd != SpacingMode.Straight) ? steelData.Bars[reinforcement.StirrupBarIndex].Scale : 0.0;
			if (reinforcement.BottomXEnd == SpacingMode.Bent)
			{
				xInset += 0.5 * steelData.Bars[xBar].Scale;
			}
			if (reinforcement.BottomYEnd == SpacingMode.Bent)
			{
				yInset += 0.5 * steelData.Bars[yBar].Scale;
			}
			xInset += reinforcement.SideCover;
			yInset += reinforcement.SideCover;
			double xHook = reinforcement.BottomXHookLength - 0.5 * steelData.Bars[xBar].Scale;
			double yHook = reinforcement.BottomYHookLength - 0.5 * steelData.Bars[yBar].Scale;
			if (reinforcement.BottomXEnd != SpacingMode.Straight || (reinforcement.BottomXEnd == SpacingMode.Straight && (steelData.Bars[xBar].RowCount != 0.0 || steelData.Bars[xBar].ColumnCount != 0.0)))
			{
				startOffset += steelData.Bars[xBar].Scale + 0.5 * steelData.Bars[xBar].Spacing;
			}
			// For both Both and Primary this first pass sets offsetContour with xInset, and the
			// perpendicular pass below reuses it without assigning it again.
			if (reinforcement.BottomArrangement == ArrangementKind.Both)
			{
				offsetContour = OffsetContour(xInset);
				AddSingleBar(reinforcement.BottomDirection, startOffset, reinforcement.BottomXSpacing, xBar, xInset, new double[3] { 0.0, 0.0, 1.0 }, xLevel, xHook, reinforcement.BottomXEnd);
			}
			else if (reinforcement.BottomArrangement == ArrangementKind.Primary)
			{
				offsetContour = OffsetContour(xInset);
				AddSingleBar(reinforcement.BottomDirection, startOffset, reinforcement.BottomXSpacing, xBar, xInset, new double[3] { 0.0, 0.0, 1.0 }, xLevel, xHook, reinforcement.BottomXEnd);
			}
			xCover = reinforcement.BottomCover + 0.5 * steelData.Bars[xBar].Scale;
			xLevel = pointArrays.GetPointZ(geometry.Contour, 1) + xCover + steelData.Bars[xBar].Scale;
			startOffset = reinforcement.SideCover + 0.5 * steelData.Bars[xBar].Scale;
			xHook = reinforcement.BottomXHookLength - 1.5 * steelData.Bars[xBar].Scale;
			// The diagonal hook loses only half a bar size here, because AddDiagonalBars shortens
			// it again for each strip it stacks.
			yHook = reinforcement.BottomYHookLength - 0.5 * steelData.Bars[yBar].Scale;
			BarDirection direction = (reinforcement.BottomDirection == BarDirection.X) ? BarDirection.Y : BarDirection.X;
			if (reinforcement.BottomXEnd != SpacingMode.Straight || (reinforcement.BottomXEnd == SpacingMode.Straight && (steelData.Bars[xBar].RowCount != 0.0 || steelData.Bars[xBar].ColumnCount != 0.0)))
			{
				startOffset += steelData.Bars[xBar].Scale + 0.5 * steelData.Bars[xBar].Spacing;
			}
			if (reinforcement.BottomArrangement == ArrangementKind.Both)
			{
				AddSingleBar(direction, startOffset, reinforcement.BottomXSpacing, xBar, xInset, new double[3] { 0.0, 0.0, 1.0 }, xLevel, xHook, reinforcement.BottomXEnd);
				// In Both, the diagonal strips start two X bar sizes higher, with the hook cut to
				// match, so their tips line up with the main bars.
				yLevel += 2.0 * steelData.Bars[xBar].Scale;
				yHook -= 2.0 * steelData.Bars[xBar].Scale;
			}
			else if (reinforcement.BottomArrangement == ArrangementKind.Primary)
			{
				AddSingleBar(direction, startOffset, reinforcement.BottomXSpacing, xBar, xInset, new double[3] { 0.0, 0.0, 1.0 }, xLevel, xHook, reinforcement.BottomXEnd);
			}
			// Diagonal strips are added for Both and for Secondary. Primary gets none.
			if (reinforcement.BottomArrangement == ArrangementKind.Both || reinforcement.BottomArrangement == ArrangementKind.Secondary)
			{
				offsetContour = OffsetContour(yInset);
				AddDiagonalBars(yLevel, yBar, yInset, reinforcement.BottomYSpacing, yHook, reinforcement.BottomYEnd);
			}
		}

		/// <summary>
		/// Measures the top layers down from the top face: level = z of the first point + Height -
		/// cover, so with 0, 1000, TopCover 50 and size 20 the level is 940. The normal (0,0,-1)
		/// points the hooks down and marks the sides TopX and TopY. Bars are added only when
		/// TopArrangement is Primary.
		/// </summary>
		private void CreateTopBars()
		{
			int barIndex = reinforcement.TopBarIndex;
			double cover = reinforcement.TopCover + 0.5 * steelData.Bars[barIndex].Scale;
			double level = pointArrays.GetPointZ(geometry.Contour, 1) + geometry.Height - cover;
			double startOffset = reinforcement.SideCover + 0.5 * steelData.Bars[barIndex].Scale;
			double inset = (reinforcement.HasStirrups && reinforcement.TopEnd != SpacingMode.Straight) ? steelData.Bars[reinforcement.StirrupBarIndex].Scale : 0.0;
			// Unlike the bottom bars, where only Bent adds half a bar, every top end except Closed
			// adds half a bar size to the inset.
			if (reinforcement.TopEnd != SpacingMode.Closed)
			{
				inset += 0.5 * steelData.Bars[barIndex].Scale;
			}
			inset += reinforcement.SideCover;
			double hook = reinforcement.TopHookLength - 0.5 * steelData.Bars[barIndex].Scale;
			if (reinforcement.TopEnd != SpacingMode.Straight || (reinforcement.TopEnd == SpacingMode.Straight && (steelData.Bars[barIndex].RowCount != 0.0 || steelData.Bars[barIndex].ColumnCount != 0.0)))
			{
				startOffset += steelData.Bars[barIndex].Scale + 0.5 * steelData.Bars[barIndex].Spacing;
			}
			// One offsetContour serves both top passes, since they share the inset.
			offsetContour = OffsetContour(inset);
			if (reinforcement.TopArrangement == ArrangementKind.Primary)
			{
				AddSingleBar(reinforcement.TopDirection, startOffset, reinforcement.TopSpacing, barIndex, inset, new double[3] { 0.0, 0.0, -1.0 }, level, hook, reinforcement.TopEnd);
			}
			// The second top layer sits one size lower (cover + 1.5 sizes, so 920), and its hook
			// is cut by 1.5 sizes. Both tips then end at 650: 940 - 290 and 920 - 270.
			cover = reinforcement.TopCover + 1.5 * steelData.Bars[barIndex].Scale;
			level = pointArrays.GetPointZ(geometry.Contour, 1) + geometry.Height - cover;
			startOffset = reinforcement.SideCover + 0.5 * steelData.Bars[barIndex].Scale;
			hook = reinforcement.TopHookLength - 1.5 * steelData.Bars[barIndex].Scale;
			BarDirection direction = (reinforcement.TopDirection == BarDirection.X) ? BarDirection.Y : BarDirection.X;
			if (reinforcement.TopEnd != SpacingMode.Straight || (reinforcement.TopEnd == SpacingMode.Straight && (steelData.Bars[barIndex].RowCount != 0.0 || steelData.Bars[barIndex].ColumnCount != 0.0)))
			{
				startOffset += steelData.Bars[barIndex].Scale + 0.5 * steelData.Bars[barIndex].Spacing;
			}
			if (reinforcement.TopArrangement == ArrangementKind.Primary)
			{
				AddSingleBar(direction, startOffset, reinforcement.TopSpacing, barIndex, inset, new double[3] { 0.0, 0.0, -1.0 }, level, hook, reinforcement.TopEnd);
			}
		}

		/// <summary>
		/// Works out where the vertical stirrups start above the bottom layers and stop below the
		/// top layers. It also checks whether hooked or closed bars reach so far into the height
		/// that the stirrups must be split into a lower and an upper set with a gap between.
		/// </summary>
		private void CreateStirrupSet()
		{
			int barIndex = reinforcement.StirrupBarIndex;
			double bottomStart = reinforcement.BottomCover + 0.5 * steelData.Bars[barIndex].Scale;
			double topStart = reinforcement.TopCover + 0.5 * steelData.Bars[barIndex].Scale;
			// Each allowance is a bar size plus half that bar's Spacing. It applies only when the
			// bar end is not Straight and the bar has a non-zero RowCount or ColumnCount;
			// otherwise it stays 0.
			double firstHook = 0.0;
			double secondHook = 0.0;
			double pileHook = 0.0;
			double topHook = 0.0;
			double endHook = 0.0;
			// endHook takes the allowance of whichever family has the longer hook. With a Y hook
			// of 400 and a pile hook of 300 it takes firstHook. With a pile hook of 500 it takes
			// secondHook. Without pile bars it always takes firstHook.
			if (reinforcement.BottomArrangement == ArrangementKind.Secondary)
			{
				if (reinforcement.BottomYEnd != SpacingMode.Straight && (steelData.Bars[reinforcement.BottomYBarIndex].RowCount != 0.0 || steelData.Bars[reinforcement.BottomYBarIndex].ColumnCount != 0.0))
				{
					firstHook = steelData.Bars[reinforcement.BottomYBarIndex].Scale + 0.5 * steelData.Bars[reinforcement.BottomYBarIndex].Spacing;
				}
				if (reinforcement.PileEnd != SpacingMode.Straight && reinforcement.HasPileBars && (steelData.Bars[reinforcement.PileBarIndex].RowCount != 0.0 || steelData.Bars[reinforcement.PileBarIndex].ColumnCount != 0.0))
				{
					secondHook = steelData.Bars[reinforcement.PileBarIndex].Scale + 0.5 * steelData.Bars[reinforcement.PileBarIndex].Spacing;
				}
				if (reinforcement.BottomYHookLength > reinforcement.PileHookLength || !reinforcement.HasPileBars)
				{
					endHook = firstHook;
				}
				else
				{
					endHook = secondHook;
				}
			}
			else if (reinforcement.BottomArrangement == ArrangementKind.Primary)
			{
				if (reinforcement.BottomXEnd != SpacingMode.Straight && (steelData.Bars[reinforcement.BottomXBarIndex].RowCount != 0.0 || steelData.Bars[reinforcement.BottomXBarIndex].ColumnCount != 0.0))
				{
					firstHook = steelData.Bars[reinforcement.BottomXBarIndex].Scale + 0.5 * steelData.Bars[reinforcement.BottomXBarIndex].Spacing;
				}
				if (reinforcement.PileEnd != SpacingMode.Straight && reinforcement.HasPileBars && (steelData.Bars[reinforcement.PileBarIndex].RowCount != 0.0 || steelData.Bars[reinforcement.PileBarIndex].ColumnCount != 0.0))
				{
					secondHook = steelData.Bars[reinforcement.PileBarIndex].Scale + 0.5 * steelData.Bars[reinforcement.PileBarIndex].Spacing;
				}
				if (reinforcement.BottomXHookLength > reinforcement.PileHookLength || !reinforcement.HasPileBars)
				{
					endHook = firstHook;
				}
				else
				{
					endHook = secondHook;
				}
			}
			else
			{
				if (reinforcement.BottomYEnd != SpacingMode.Straight && (steelData.Bars[reinforcement.BottomYBarIndex].RowCount != 0.0 || steelData.Bars[reinforcement.BottomYBarIndex].ColumnCount != 0.0))
				{
					firstHook = steelData.Bars[reinforcement.BottomYBarIndex].Scale + 0.5 * steelData.Bars[reinforcement.BottomYBarIndex].Spacing;
				}
				if (reinforcement.BottomXEnd != SpacingMode.Straight && (steelData.Bars[reinforcement.BottomXBarIndex].RowCount != 0.0 || steelData.Bars[reinforcement.BottomXBarIndex].ColumnCount != 0.0))
				{
					secondHook = steelData.Bars[reinforcement.BottomXBarIndex].Scale + 0.5 * steelData.Bars[reinforcement.BottomXBarIndex].Spacing;
				}
				if (reinforcement.PileEnd != SpacingMode.Straight && reinforcement.HasPileBars && (steelData.Bars[reinforcement.PileBarIndex].RowCount != 0.0 || steelData.Bars[reinforcement.PileBarIndex].ColumnCount != 0.0))
				{
					pileHook = steelData.Bars[reinforcement.PileBarIndex].Scale + 0.5 * steelData.Bars[reinforcement.PileBarIndex].Spacing;
				}
				// For Both, a Y hook at least as long as the X hook (within Tolerance) is compared
				// with the pile hook. Otherwise the X hook is compared. If the X hook is shorter
				// than the pile hook by more than Tolerance, endHook stays 0.
				if (reinforcement.BottomYHookLength > reinforcement.BottomXHookLength || Math.Abs(reinforcement.BottomYHookLength - reinforcement.BottomXHookLength) < Tolerance)
				{
					if (reinforcement.BottomYHookLength > reinforcement.PileHookLength || !reinforcement.HasPileBars)
					{
						endHook = firstHook;
					}
					else
					{
						endHook = pileHook;
					}
				}
				else if (reinforcement.BottomXHookLength > reinforcement.BottomYHookLength || Math.Abs(reinforcement.BottomXHookLength - reinforcement.BottomYHookLength) < Tolerance)
				{
					if (reinforcement.BottomXHookLength > reinforcement.PileHookLength || Math.Abs(reinforcement.BottomXHookLength - reinforcement.PileHookLength) < Tolerance)
					{
						if (reinforcement.BottomXHookLength > reinforcement.PileHookLength || !reinforcement.HasPileBars)
						{
							endHook = secondHook;
						}
						else
						{
							endHook = pileHook;
						}
					}
				}
			}
			// topHook feeds only the start of the upper stirrup set when the set is split.
			if (reinforcement.TopEnd != SpacingMode.Straight && (steelData.Bars[reinforcement.TopBarIndex].RowCount != 0.0 || steelData.Bars[reinforcement.TopBarIndex].ColumnCount != 0.0))
			{
				topHook = steelData.Bars[reinforcement.TopBarIndex].Scale + 0.5 * steelData.Bars[reinforcement.TopBarIndex].Spacing;
			}
			// A stirrup end other than Closed lowers the upper limit by one stirrup size.
			// AddStirrup places the second open piece one size higher.
			if (reinforcement.StirrupEnd != SpacingMode.Closed)
			{
				topStart += steelData.Bars[barIndex].Scale;
			}
			// Lifts the first stirrup above the bottom layers: two bar sizes for each layer
			// present, plus half the bar Offset for non-Straight ends. With BottomCover 50,
			// stirrup size 10 and one 16 layer, that gives 50 + 5 + 32 = 87.
			if (reinforcement.BottomArrangement == ArrangementKind.Secondary && reinforcement.HasBottomBars)
			{
				bottomStart += 2.0 * steelData.Bars[reinforcement.BottomYBarIndex].Scale;
				if (reinforcement.BottomYEnd != SpacingMode.Straight)
				{
					bottomStart += 0.5 * steelData.Bars[reinforcement.BottomYBarIndex].Offset;
				}
			}
			else if (reinforcement.BottomArrangement == ArrangementKind.Primary && reinforcement.HasBottomBars)
			{
				bottomStart += 2.0 * steelData.Bars[reinforcement.BottomXBarIndex].Scale;
				if (reinforcement.BottomXEnd != SpacingMode.Straight)
				{
					bottomStart += 0.5 * steelData.Bars[reinforcement.BottomXBarIndex].Offset;
				}
			}
			else if (reinforcement.HasBottomBars)
			{
				bottomStart += 2.0 * steelData.Bars[reinforcement.BottomXBarIndex].Scale + 2.0 * steelData.Bars[reinforcement.BottomYBarIndex].Scale;
				if (reinforcement.BottomYEnd != SpacingMode.Straight)
				{
					bottomStart += 0.5 * steelData.Bars[reinforcement.BottomXBarIndex].Offset;
				}
			}
			// Top bars clear the stirrups the same way. With no top bars, Primary bottom bars with
			// Closed ends, which wrap up to the top, take their place. With neither, only endHook
			// is added.
			if (reinforcement.TopArrangement == ArrangementKind.Primary && reinforcement.HasTopBars)
			{
				topStart += 2.0 * steelData.Bars[reinforcement.TopBarIndex].Scale;
				if (reinforcement.TopEnd != SpacingMode.Straight)
				{
					topStart += 0.5 * steelData.Bars[reinforcement.TopBarIndex].Offset;
				}
			}
			else if (reinforcement.BottomArrangement == ArrangementKind.Primary && reinforcement.BottomXEnd == SpacingMode.Closed)
			{
				topStart += 2.0 * steelData.Bars[reinforcement.BottomXBarIndex].Scale;
				topStart += 0.5 * steelData.Bars[reinforcement.BottomXBarIndex].Offset;
			}
			else if (!reinforcement.HasTopBars)
			{
				topStart += endHook;
			}
			// Each reach is how far a family extends into the height from its own face. It is
			// cover plus hook length for Bent ends and full height less the opposite cover for
			// Closed ends. With Height 1000, BottomCover 50 and a Bent hook of 300, the reach is
			// 350.
			double height = geometry.Height;
			double bottomReach = reinforcement.BottomCover;
			double secondReach = reinforcement.BottomCover;
			double pileReach = reinforcement.BottomCover;
			double topReach = reinforcement.TopCover;
			if (reinforcement.BottomArrangement == ArrangementKind.Primary)
			{
				if (reinforcement.BottomXEnd == SpacingMode.Bent)
				{
					bottomReach += reinforcement.BottomXHookLength;
				}
				if (reinforcement.BottomXEnd == SpacingMode.Closed)
				{
					bottomReach = height - reinforcement.TopCover;
				}
			}
			else if (reinforcement.BottomArrangement == ArrangementKind.Secondary)
			{
				if (reinforcement.BottomYEnd == SpacingMode.Bent)
				{
					secondReach += reinforcement.BottomYHookLength;
				}
				if (reinforcement.BottomYEnd == SpacingMode.Closed)
				{
					secondReach = height - reinforcement.TopCover;
				}
			}
			else
			{
				// For Both, any end other than Straight adds the hook length, not only Bent.
				if (reinforcement.BottomXEnd != SpacingMode.Straight)
				{
					bottomReach += reinforcement.BottomXHookLength;
				}
				if (reinforcement.BottomYEnd != SpacingMode.Straight)
				{
					secondReach += reinforcement.BottomYHookLength;
				}
				if (reinforcement.BottomXEnd == SpacingMode.Closed)
				{
					bottomReach = height - reinforcement.TopCover;
				}
				if (reinforcement.BottomYEnd == SpacingMode.Closed)
				{
					secondReach = height - reinforcement.TopCover;
				}
			}
			if (reinforcement.PileEnd == SpacingMode.Bent && reinforcement.HasPileBars)
			{
				pileReach += reinforcement.PileHookLength;
			}
			if (reinforcement.PileEnd == SpacingMode.Closed && reinforcement.HasPileBars)
			{
				pileReach = height - reinforcement.TopCover;
			}
			if (reinforcement.TopEnd == SpacingMode.Bent)
			{
				topReach += reinforcement.TopHookLength;
			}
			if (reinforcement.TopEnd == SpacingMode.Closed)
			{
				topReach = height - reinforcement.BottomCover;
			}
			// The bottom reach becomes the largest of the X, Y and pile reaches.
			bottomReach = ((bottomReach > secondReach) ? bottomReach : secondReach);
			bottomReach = ((bottomReach > pileReach) ? bottomReach : pileReach);
			// Missing families reach only as far as their cover, so they never force a split.
			if (!reinforcement.HasTopBars)
			{
				topReach = reinforcement.TopCover;
			}
			if (!reinforcement.HasBottomBars)
			{
				bottomReach = reinforcement.BottomCover;
			}
			// A tiny amount added to SideCover for the stirrup outline offset.
			double clearance = 0.0001;
			// When the reaches meet or overlap, one set covers the full height. For example, 600 +
			// 450 - 1000 = 50 is above -1E-05, so a single set runs from bottomStart to Height -
			// topStart.
			if (bottomReach + topReach - height > -1E-05)
			{
				AddStirrup(bottomStart, topStart, reinforcement.SideCover + clearance, reinforcement.StirrupSpacing, barIndex, reinforcement.StirrupWidth);
				return;
			}
			// Otherwise the lower set stops at bottomReach less half a stirrup size less endHook,
			// because AddStirrup uses Height - end. With reach 350, size 10 and endHook 0,
			// lowerEnd is 655 and the top limit 345. The upper set starts at Height - topReach + 5
			// + topHook: a reach of 240 gives 765, so no stirrups lie between 345 and 765.
			double lowerEnd = height - bottomReach + 0.5 * steelData.Bars[barIndex].Scale + endHook;
			double upperStart = height - topReach + 0.5 * steelData.Bars[barIndex].Scale + topHook;
			// The reaches become the length beyond cover. A set is added only if that is above
			// Tolerance, so a straight family with reach equal to its cover gets no set on its
			// side.
			bottomReach = Math.Abs(bottomReach - reinforcement.BottomCover);
			topReach = Math.Abs(topReach - reinforcement.TopCover);
			if (bottomReach > Tolerance)
			{
				AddStirrup(bottomStart, lowerEnd, reinforcement.SideCover + clearance, reinforcement.StirrupSpacing, barIndex, reinforcement.StirrupWidth);
			}
			if (topReach > Tolerance)
			{
				AddStirrup(upperStart, topStart, reinforcement.SideCover + clearance, reinforcement.StirrupSpacing, barIndex, reinforcement.StirrupWidth);
			}
		}

		/// <summary>
		/// Adds two crossing strips between corner piles: first pile of the first row to last pile
		/// of the last row, then last of the first row to first of the last row, one bar size
		/// higher. Nothing is added unless there are at least two rows and both end rows hold at
		/// least two piles.
		/// </summary>
		private void CreateRectangularPileBars()
		{
			int barIndex = reinforcement.PileBarIndex;
			double cover = reinforcement.BottomCover + 0.5 * steelData.Bars[barIndex].Scale;
			double level = pointArrays.GetPointZ(geometry.Contour, 1) + cover;
			double inset = ((reinforcement.HasStirrups && reinforcement.PileEnd != SpacingMode.Straight) ? steelData.Bars[reinforcement.StirrupBarIndex].Scale : 0.0);
			if (reinforcement.PileEnd != SpacingMode.Closed)
			{
				inset += 0.5 * steelData.Bars[barIndex].Scale;
			}
			inset += reinforcement.SideCover;
			double hook = reinforcement.PileHookLength - 0.5 * steelData.Bars[barIndex].Scale;
			// The level clears the bottom layers by two bar sizes for each layer the arrangement
			// places. The hook loses the same amount, so the tip height is unchanged.
			if (reinforcement.BottomArrangement == ArrangementKind.Both)
			{
				level += 2.0 * steelData.Bars[reinforcement.BottomXBarIndex].Scale + 2.0 * steelData.Bars[reinforcement.BottomYBarIndex].Scale;
				hook -= 2.0 * steelData.Bars[reinforcement.BottomXBarIndex].Scale + 2.0 * steelData.Bars[reinforcement.BottomYBarIndex].Scale;
			}
			else if (reinforcement.BottomArrangement == ArrangementKind.Primary)
			{
				level += 2.0 * steelData.Bars[reinforcement.BottomXBarIndex].Scale;
				hook -= 2.0 * steelData.Bars[reinforcement.BottomXBarIndex].Scale;
			}
			else if (reinforcement.BottomArrangement == ArrangementKind.Secondary)
			{
				level += 2.0 * steelData.Bars[reinforcement.BottomYBarIndex].Scale;
				hook -= 2.0 * steelData.Bars[reinforcement.BottomYBarIndex].Scale;
			}
			if (geometry.PileRows.Length > 1)
			{
				// Each row is a flat x, y, z array, so Length / 3 is its pile count. Point index 1
				// is the first pile and Length / 3 the last.
				double[] firstRow = geometry.PileRows[0];
				double[] lastRow = geometry.PileRows[geometry.PileRows.GetUpperBound(0)];
				offsetContour = OffsetContour(inset);
				if (firstRow.Length / 3 > 1 && lastRow.Length / 3 > 1)
				{
					double[] start = pointArrays.GetPoint(firstRow, 1);
					double[] end = pointArrays.GetPoint(lastRow, lastRow.Length / 3);
					// CreateStrip returns null only for a Closed pile end, so Closed pile bars add
					// nothing.
					ReinfItem strip = CreateStrip(start, end, reinforcement.PileSpacing, barIndex, new double[3] { 0.0, 0.0, 1.0 }, level, hook, reinforcement.PileEnd);
					if (strip != null)
					{
						strip.Side = BarSide.PileFirst;
						UpdateContour(strip);
						result.PileBars.Add(strip);
					}
					start = pointArrays.GetPoint(firstRow, firstRow.Length / 3);
					end = pointArrays.GetPoint(lastRow, 1);
					level += steelData.Bars[barIndex].Scale;
					hook -= steelData.Bars[barIndex].Scale;
					strip = CreateStrip(start, end, reinforcement.PileSpacing, barIndex, new double[3] { 0.0, 0.0, 1.0 }, level, hook, reinforcement.PileEnd);
					if (strip != null)
					{
						strip.Side = BarSide.PileFirst;
						UpdateContour(strip);
						result.PileBars.Add(strip);
					}
				}
			}
		}

		/// <summary>
		/// Adds three strips for a triangular group. Each runs from a corner pile to the point at
		/// parameter 0.5 between the other two corners, stacked one bar size apart, and the last is
		/// tagged PileLast. One pile in each end row is enough here.
		/// </summary>
		private void CreateTriangularPileBars()
		{
			int barIndex = reinforcement.PileBarIndex;
			double cover = reinforcement.BottomCover + 0.5 * steelData.Bars[barIndex].Scale;
			double level = pointArrays.GetPointZ(geometry.Contour, 1) + cover;
			double inset = ((reinforcement.HasStirrups && reinforcement.PileEnd != SpacingMode.Straight) ? steelData.Bars[reinforcement.StirrupBarIndex].Scale : 0.0);
			if (reinforcement.PileEnd != SpacingMode.Closed)
			{
				inset += 0.5 * steelData.Bars[barIndex].Scale;
			}
			inset += reinforcement.SideCover;
			double hook = reinforcement.PileHookLength - 0.5 * steelData.Bars[barIndex].Scale;
			// Secondary bottom bars in this layout are the three stacked diagonal strips, so the
			// pile bars clear three Y bar sizes rather than two.
			if (reinforcement.BottomArrangement == ArrangementKind.Both)
			{
				level += 2.0 * steelData.Bars[reinforcement.BottomXBarIndex].Scale + 3.0 * steelData.Bars[reinforcement.BottomYBarIndex].Scale;
				hook -= 2.0 * steelData.Bars[reinforcement.BottomXBarIndex].Scale + 3.0 * steelData.Bars[reinforcement.BottomYBarIndex].Scale;
			}
			else if (reinforcement.BottomArrangement == ArrangementKind.Primary)
			{
				level += 2.0 * steelData.Bars[reinforcement.BottomXBarIndex].Scale;
				hook -= 2.0 * steelData.Bars[reinforcement.BottomXBarIndex].Scale;
			}
			else if (reinforcement.BottomArrangement == ArrangementKind.Secondary)
			{
				level += 3.0 * steelData.Bars[reinforcement.BottomYBarIndex].Scale;
				hook -= 3.0 * steelData.Bars[reinforcement.BottomYBarIndex].Scale;
			}
			if (geometry.PileRows.Length > 1)
			{
				double[] firstRow = geometry.PileRows[0];
				double[] lastRow = geometry.PileRows[geometry.PileRows.GetUpperBound(0)];
				offsetContour = OffsetContour(inset);
				if (firstRow.Length / 3 >= 1 && lastRow.Length / 3 >= 1)
				{
					double[] firstPile = pointArrays.GetPoint(firstRow, 1);
					double[] lastPile = pointArrays.GetPoint(lastRow, lastRow.Length / 3);
					double[] rowEndPile = pointArrays.GetPoint(firstRow, firstRow.Length / 3);
					double[] midPoint = GeometryMath.LerpPoint(firstPile, lastPile, 0.5);
					ReinfItem strip = CreateStrip(rowEndPile, midPoint, reinforcement.PileSpacing, barIndex, new double[3] { 0.0, 0.0, 1.0 }, level, hook, reinforcement.PileEnd);
					if (strip != null)
					{
						strip.Side = BarSide.PileFirst;
						UpdateContour(strip);
						result.PileBars.Add(strip);
					}
					midPoint = GeometryMath.LerpPoint(lastPile, rowEndPile, 0.5);
					level += steelData.Bars[barIndex].Scale;
					hook -= steelData.Bars[barIndex].Scale;
					strip = CreateStrip(firstPile, midPoint, reinforcement.PileSpacing, barIndex, new double[3] { 0.0, 0.0, 1.0 }, level, hook, reinforcement.PileEnd);
					if (strip != null)
					{
						strip.Side = BarSide.PileFirst;
						UpdateContour(strip);
						result.PileBars.Add(strip);
					}
					midPoint = GeometryMath.LerpPoint(rowEndPile, firstPile, 0.5);
					level += steelData.Bars[barIndex].Scale;
					hook -= steelData.Bars[barIndex].Scale;
					strip = CreateStrip(lastPile, midPoint, reinforcement.PileSpacing, barIndex, new double[3] { 0.0, 0.0, 1.0 }, level, hook, reinforcement.PileEnd);
					if (strip != null)
					{
						strip.Side = BarSide.PileLast;
						UpdateContour(strip);
						result.PileBars.Add(strip);
					}
				}
			}
		}

		/// <summary>
		/// Adds one bar set spread across the whole box in the given direction, with limits
		/// [startOffset, length - startOffset]. An X length of 3000 and startOffset 94 give [94,
		/// 2906]. Direction is the spreading axis, so each bar itself runs along the other plan
		/// axis.
		/// </summary>
		private void AddSingleBar(BarDirection direction, double startOffset, double spacing, int barIndex, double inset, double[] normal, double level, double hookLength, SpacingMode endMode)
		{
			double[] axis;
			double length;
			BarSide side = BarSide.None;
			if (direction == BarDirection.X)
			{
				length = bounds[3] - bounds[0];
				axis = new double[3] { 1.0, 0.0, 0.0 };
				// Only a normal z of exactly -1 or 1 sets a side; any other normal leaves
				// BarSide.None.
				if (normal[2] == -1.0)
				{
					side = BarSide.TopX;
				}
				if (normal[2] == 1.0)
				{
					side = BarSide.BottomX;
				}
			}
			else
			{
				length = bounds[4] - bounds[1];
				axis = new double[3] { 0.0, 1.0, 0.0 };
				if (normal[2] == -1.0)
				{
					side = BarSide.TopY;
				}
				if (normal[2] == 1.0)
				{
					side = BarSide.BottomY;
				}
			}
			double[] limits = new double[2]
			{
				startOffset,
				length - startOffset
			};
			double[] spacings = new double[1] { spacing };
			ReinfItem item = new ReinfItem();
			item.Side = side;
			item.Direction = new double[3];
			axis.CopyTo(item.Direction, 0);
			fitter = new LinearFitter(limits, spacings);
			item.Distribution = fitter.Fit();
			// Non-Closed ends become HookedBar shapes. Closed ends become StirrupBar loops. The
			// Rectangular layout shapes against the box, and other layouts clip each bar against
			// offsetContour.
			if (endMode != SpacingMode.Closed)
			{
				HookedBar hookedBar = new HookedBar();
				hookedBar.CopyFrom(item);
				if (geometry.Layout == LayoutType.Rectangular)
				{
					AddHookShape(hookedBar, direction, barIndex, inset, normal, level, hookLength, endMode);
				}
				else
				{
					AddClippedShapes(hookedBar, direction, barIndex, inset, normal, level, hookLength, endMode);
				}
				UpdateContour(hookedBar);
				result.MainBars.Add(hookedBar);
				return;
			}
			StirrupBar stirrupBar = new StirrupBar();
			stirrupBar.CopyFrom(item);
			stirrupBar.BarIndex = barIndex;
			if (geometry.Layout == LayoutType.Rectangular)
			{
				AddLoopShape(stirrupBar, direction, barIndex, inset, level);
			}
			else
			{
				AddClippedShapes(stirrupBar, direction, barIndex, inset, normal, level, hookLength, endMode);
			}
			UpdateContour(stirrupBar);
			result.MainBars.Add(stirrupBar);
		}

		/// <summary>
		/// Splits one direction into bands from GetBandLimits. The first layer takes pairs (0,1),
		/// (2,3) and so on, which are the spans between pile bands. The second layer takes (1,2),
		/// (3,4) and so on, which are the spans over the piles. For limits [100, 400, 900, 2100,
		/// 2600, 2900], the first layer gets [100,390], [910,2090] and [2610,2900], and the second
		/// gets [400,900] and [2100,2600].
		/// </summary>
		private void AddBandedBars(BarDirection direction, double startOffset, double spacing, int barIndex, double inset, double[] normal, double level, double hookLength, SpacingMode endMode, bool secondLayer)
		{
			BarSide side = BarSide.None;
			double[] axis;
			if (direction == BarDirection.X)
			{
				axis = new double[3] { 1.0, 0.0, 0.0 };
				if (secondLayer)
				{
					side = BarSide.SecondX;
				}
				if (!secondLayer)
				{
					side = BarSide.BottomX;
				}
			}
			else
			{
				axis = new double[3] { 0.0, 1.0, 0.0 };
				if (secondLayer)
				{
					side = BarSide.SecondY;
				}
				if (!secondLayer)
				{
					side = BarSide.BottomY;
				}
			}
			List<double> bandLimits = GetBandLimits(direction, startOffset, bounds);
			double[] limits = new double[2];
			double[] spacings = new double[1] { spacing };
			// The index also moves inside the body, so each pass consumes one pair. With only
			// [start, end] the second layer gets no bands.
			for (int i = (secondLayer ? 1 : 0); i < bandLimits.Count - 1; i++)
			{
				limits[0] = bandLimits[i];
				// First-layer bands pull their inner ends back by one bar size from each pile band
				// edge. The outermost start and end stay as given.
				if (!secondLayer && i != 0)
				{
					limits[0] += steelData.Bars[barIndex].Scale;
				}
				i++;
				limits[1] = bandLimits[i];
				if (!secondLayer && i != bandLimits.Count - 1)
				{
					limits[1] -= steelData.Bars[barIndex].Scale;
				}
				ReinfItem item = new ReinfItem();
				item.Side = side;
				item.Direction = new double[3];
				axis.CopyTo(item.Direction, 0);
				fitter = new LinearFitter(limits, spacings);
				item.Distribution = fitter.Fit();
				if (endMode != SpacingMode.Closed)
				{
					HookedBar hookedBar = new HookedBar();
					hookedBar.CopyFrom(item);
					hookedBar.BarIndex = barIndex;
					if (geometry.Layout == LayoutType.Rectangular)
					{
						AddHookShape(hookedBar, direction, barIndex, inset, normal, level, hookLength, endMode);
					}
					else
					{
						AddClippedShapes(hookedBar, direction, barIndex, inset, normal, level, hookLength, endMode);
					}
					UpdateContour(hookedBar);
					result.MainBars.Add(hookedBar);
				}
				else
				{
					StirrupBar stirrupBar = new StirrupBar();
					stirrupBar.CopyFrom(item);
					stirrupBar.BarIndex = barIndex;
					if (geometry.Layout == LayoutType.Rectangular)
					{
						AddLoopShape(stirrupBar, direction, barIndex, inset, level);
					}
					else
					{
						AddClippedShapes(stirrupBar, direction, barIndex, inset, normal, level, hookLength, endMode);
					}
					UpdateContour(stirrupBar);
					result.MainBars.Add(stirrupBar);
				}
			}
		}

		/// <summary>
		/// Adds vertical stirrups spread between start above the first contour point and Height -
		/// end. With start 87, end 70 and Height 1000, the limits are [87, 930].
		/// </summary>
		private void AddStirrup(double start, double end, double offset, double spacing, int barIndex, double width)
		{
			double[] axis = new double[3] { 0.0, 0.0, 1.0 };
			double height = geometry.Height;
			double[] limits = new double[2]
			{
				start,
				height - end
			};
			double[] spacings = new double[1] { spacing };
			StirrupBar stirrup = new StirrupBar();
			stirrup.Direction = new double[3];
			axis.CopyTo(stirrup.Direction, 0);
			fitter = new LinearFitter(limits, spacings);
			stirrup.Distribution = fitter.Fit();
			// Closed gives one loop around the whole contour.
			if (reinforcement.StirrupEnd == SpacingMode.Closed)
			{
				AddClosedStirrupShape(stirrup, barIndex, offset);
				result.Stirrups.Add(stirrup);
				return;
			}
			// Bent gives two open pieces around opposite halves of the contour. The second set has
			// both limits raised by one bar size. Any other StirrupEnd value adds no stirrups.
			if (reinforcement.StirrupEnd == SpacingMode.Bent)
			{
				AddOpenStirrupShape(stirrup, barIndex, offset, width, true);
				result.Stirrups.Add(stirrup);
				limits[0] = start + steelData.Bars[barIndex].Scale;
				limits[1] = height - end + steelData.Bars[barIndex].Scale;
				stirrup = new StirrupBar();
				stirrup.Direction = new double[3];
				axis.CopyTo(stirrup.Direction, 0);
				fitter = new LinearFitter(limits, spacings);
				stirrup.Distribution = fitter.Fit();
				AddOpenStirrupShape(stirrup, barIndex, offset, width, false);
				result.Stirrups.Add(stirrup);
			}
		}

		/// <summary>
		/// Stores the plan-area polygon and zone of a HookedBar or StirrupBar with at least one
		/// segment. It uses only the first and last segments, so it must run after all segments of
		/// the set are added. Other items and empty sets are left unchanged.
		/// </summary>
		private void UpdateContour(ReinfItem item)
		{
			double[] first = null;
			double[] last = null;
			HookedBar hookedBar = item as HookedBar;
			StirrupBar stirrupBar = item as StirrupBar;
			if (hookedBar != null)
			{
				if (hookedBar.Segments.Count > 0)
				{
					first = hookedBar.Segments[0].Points;
					last = hookedBar.Segments[hookedBar.Segments.Count - 1].Points;
					hookedBar.Contour = BuildContour(first, last);
					hookedBar.Zone = DetectZone(hookedBar.Contour);
				}
			}
			else if (stirrupBar != null && stirrupBar.Segments.Count > 0)
			{
				first = stirrupBar.Segments[0].Points;
				last = stirrupBar.Segments[stirrupBar.Segments.Count - 1].Points;
				stirrupBar.Contour = BuildContour(first, last);
				stirrupBar.Zone = DetectZone(stirrupBar.Contour);
			}
		}

		/// <summary>
		/// Adds three stacked strips for a triangular group, each one bar size higher with its hook
		/// cut to match. The first two cross between the end rows and are tagged SecondX. The third
		/// runs along the first row and is tagged SecondY.
		/// </summary>
		private void AddDiagonalBars(double level, int barIndex, double inset, double spacing, double hookLength, SpacingMode endMode)
		{
			if (geometry.PileRows.Length <= 1)
			{
				return;
			}
			double[] firstRow = geometry.PileRows[0];
			double[] lastRow = geometry.PileRows[geometry.PileRows.GetUpperBound(0)];
			if (firstRow.Length / 3 >= 1 && lastRow.Length / 3 >= 1)
			{
				double[] start = pointArrays.GetPoint(firstRow, 1);
				double[] end = pointArrays.GetPoint(lastRow, lastRow.Length / 3);
				ReinfItem strip = CreateStrip(start, end, spacing, barIndex, new double[3] { 0.0, 0.0, 1.0 }, level, hookLength, endMode);
				if (strip != null)
				{
					strip.Side = BarSide.SecondX;
					UpdateContour(strip);
					result.MainBars.Add(strip);
				}
				start = pointArrays.GetPoint(firstRow, firstRow.Length / 3);
				end = pointArrays.GetPoint(lastRow, 1);
				level += steelData.Bars[barIndex].Scale;
				hookLength -= steelData.Bars[barIndex].Scale;
				strip = CreateStrip(start, end, spacing, barIndex, new double[3] { 0.0, 0.0, 1.0 }, level, hookLength, endMode);
				if (strip != null)
				{
					strip.Side = BarSide.SecondX;
					UpdateContour(strip);
					result.MainBars.Add(strip);
				}
				start = pointArrays.GetPoint(firstRow, firstRow.Length / 3);
				end = pointArrays.GetPoint(firstRow, 1);
				level += steelData.Bars[barIndex].Scale;
				hookLength -= steelData.Bars[barIndex].Scale;
				strip = CreateStrip(start, end, spacing, barIndex, new double[3] { 0.0, 0.0, 1.0 }, level, hookLength, endMode);
				if (strip != null)
				{
					strip.Side = BarSide.SecondY;
					UpdateContour(strip);
					result.MainBars.Add(strip);
				}
			}
		}

		/// <summary>
		/// Adds one segment for a bar lying across the box at the lower corner. Its Distribution
		/// moves it into place. Closed ends return at once because their callers shape them as
		/// loops instead.
		/// </summary>
		private void AddHookShape(HookedBar bar, BarDirection direction, int barIndex, double offset, double[] normal, double level, double hookLength, SpacingMode endMode)
		{
			if (endMode == SpacingMode.Closed)
			{
				return;
			}
			double[] offsetAxis;
			int corner = 0;
			// An X-spread bar runs along Y: from (bounds[0], bounds[1]) to (bounds[0], bounds[4])
			// with corner 0, inset by offset at both ends. A Y-spread bar uses corner 3 and runs
			// from (bounds[0], bounds[1]) to (bounds[3], bounds[1]).
			if (direction == BarDirection.X)
			{
				offsetAxis = new double[3] { 0.0, 1.0, 0.0 };
			}
			else
			{
				offsetAxis = new double[3] { 1.0, 0.0, 0.0 };
				corner = 3;
			}
			normal = vectors.Normalize(normal);
			double[] hook = vectors.Scale(normal, hookLength);
			double[] startTangent = new double[3];
			double[] endTangent = new double[3];
			double[] shape;
			double[] point;
			// Bent makes a U from four points: hook top, two points at the level, hook top. With
			// level 58 and hook 292 the z values are 350, 58, 58, 350. Other ends use two points,
			// with both end tangents set along the normal.
			if (endMode == SpacingMode.Bent)
			{
				shape = new double[12];
				point = new double[3];
				pointArrays.SetPoint(point, 1, bounds[0], bounds[1], level + hook[2]);
				point = vectors.Add(point, vectors.Scale(offsetAxis, 1.0 * offset));
				pointArrays.CopyPoint(shape, 1, point, 1);
				pointArrays.SetPoint(point, 1, bounds[0], bounds[1], level);
				point = vectors.Add(point, vectors.Scale(offsetAxis, 1.0 * offset));
				pointArrays.CopyPoint(shape, 2, point, 1);
				pointArrays.SetPoint(point, 1, bounds[corner], bounds[4 - corner], level);
				point = vectors.Add(point, vectors.Scale(offsetAxis, -1.0 * offset));
				pointArrays.CopyPoint(shape, 3, point, 1);
				pointArrays.SetPoint(point, 1, bounds[corner], bounds[4 - corner], level + hook[2]);
				point = vectors.Add(point, vectors.Scale(offsetAxis, -1.0 * offset));
				pointArrays.CopyPoint(shape, 4, point, 1);
			}
			else
			{
				startTangent[2] = normal[2];
				endTangent[2] = normal[2];
				shape = new double[6];
				point = new double[3];
				pointArrays.SetPoint(point, 1, bounds[0], bounds[1], level);
				point = vectors.Add(point, vectors.Scale(offsetAxis, 1.0 * offset));
				pointArrays.CopyPoint(shape, 1, point, 1);
				pointArrays.SetPoint(point, 1, bounds[corner], bounds[4 - corner], level);
				point = vectors.Add(point, vectors.Scale(offsetAxis, -1.0 * offset));
				pointArrays.CopyPoint(shape, 2, point, 1);
			}
			// The point count passed to the solver is 4 for Bent and 2 otherwise.
			int count = shape.Length / 3;
			solver = new FiberSectionSolver(shape, startTangent, endTangent, count, steelData.Bars[barIndex].RowCount, steelData.Bars[barIndex].ColumnCount, steelData.Bars[barIndex].Scale, steelData.Bars[barIndex].HookLength, steelData.Bars[barIndex].Offset, steelData.Bars[barIndex].Spacing, barIndex);
			bar.Segments.Add(solver.Build());
			bar.BarIndex = barIndex;
		}

		/// <summary>
		/// Clips every bar of the distribution to offsetContour. It intersects a line across the
		/// box, shifted along Direction by Start + Spacing * j, and draws that bar between the two
		/// hits.
		/// </summary>
		private void AddClippedShapes(ReinfItem item, BarDirection direction, int barIndex, double offset, double[] normal, double level, double hookLength, SpacingMode endMode)
		{
			HookedBar hookedBar = item as HookedBar;
			StirrupBar stirrupBar = item as StirrupBar;
			double[][] hits = null;
			double[] lineStart = new double[3];
			double[] lineEnd = new double[3];
			if (direction == BarDirection.X)
			{
				pointArrays.SetPoint(lineStart, 1, bounds[0], bounds[1], bounds[2]);
				pointArrays.SetPoint(lineEnd, 1, bounds[0], bounds[4], bounds[2]);
			}
			else
			{
				pointArrays.SetPoint(lineStart, 1, bounds[0], bounds[1], bounds[2]);
				pointArrays.SetPoint(lineEnd, 1, bounds[3], bounds[1], bounds[2]);
			}
			// bounds is rewritten for each bar below, so it is saved here and restored at the end.
			double[] savedBounds = new double[6];
			bounds.CopyTo(savedBounds, 0);
			for (int i = 0; i <= item.Distribution.GetUpperBound(0); i++)
			{
				for (int j = 0; j < item.Distribution[i].Count; j++)
				{
					double[] shift = null;
					if (hookedBar != null)
					{
						shift = vectors.Scale(hookedBar.Direction, item.Distribution[i].Start + item.Distribution[i].Spacing * (double)j);
						hits = IntersectContour(offsetContour, vectors.Add(lineStart, shift), vectors.Add(lineEnd, shift));
					}
					else if (stirrupBar != null)
					{
						shift = vectors.Scale(stirrupBar.Direction, item.Distribution[i].Start + item.Distribution[i].Spacing * (double)j);
						hits = IntersectContour(offsetContour, vectors.Add(lineStart, shift), vectors.Add(lineEnd, shift));
					}
					// Bars whose line does not cross the contour at two distinct points are
					// skipped.
					if (hits[0] == null || hits[1] == null)
					{
						continue;
					}
					// The lower corner becomes the minimum of the two hits and the upper corner
					// the maximum. AddHookShape and AddLoopShape, called with offset 0, then draw
					// exactly from hit to hit.
					pointArrays.SetPoint(bounds, 1, (hits[0][0] < hits[1][0]) ? hits[0][0] : hits[1][0], (hits[0][1] < hits[1][1]) ? hits[0][1] : hits[1][1], hits[0][2]);
					pointArrays.SetPoint(bounds, 2, (hits[0][0] > hits[1][0]) ? hits[0][0] : hits[1][0], (hits[0][1] > hits[1][1]) ? hits[0][1] : hits[1][1], hits[1][2]);
					if (hookedBar != null)
					{
						AddHookShape(hookedBar, direction, barIndex, 0.0, normal, level, hookLength, endMode);
					}
					if (stirrupBar != null)
					{
						AddLoopShape(stirrupBar, direction, barIndex, 0.0, level);
					}
				}
			}
			savedBounds.CopyTo(bounds, 0);
		}

		/// <summary>
		/// Same shapes as AddHookShape, but between two given plan points instead of the box
		/// corners and with no inset. CreateStrip uses it for each clipped line.
		/// </summary>
		private void AddSegmentShape(HookedBar bar, double[] start, double[] end, int barIndex, double[] normal, double level, double hookLength, SpacingMode endMode)
		{
			if (endMode == SpacingMode.Closed)
			{
				return;
			}
			normal = vectors.Normalize(normal);
			double[] hook = vectors.Scale(normal, hookLength);
			double[] shape;
			double[] point;
			double[] startTangent = new double[3];
			double[] endTangent = new double[3];
			if (endMode == SpacingMode.Bent)
			{
				shape = new double[12];
				point = new double[3];
				pointArrays.SetPoint(point, 1, start[0], start[1], level + hook[2]);
				pointArrays.CopyPoint(shape, 1, point, 1);
				pointArrays.SetPoint(point, 1, start[0], start[1], level);
				pointArrays.CopyPoint(shape, 2, point, 1);
				pointArrays.SetPoint(point, 1, end[0], end[1], level);
				pointArrays.CopyPoint(shape, 3, point, 1);
				pointArrays.SetPoint(point, 1, end[0], end[1], level + hook[2]);
				pointArrays.CopyPoint(shape, 4, point, 1);
			}
			else
			{
				startTangent[2] = normal[2];
				endTangent[2] = normal[2];
				shape = new double[6];
				point = new double[3];
				pointArrays.SetPoint(point, 1, start[0], start[1], level);
				pointArrays.CopyPoint(shape, 1, point, 1);
				pointArrays.SetPoint(point, 1, end[0], end[1], level);
				pointArrays.CopyPoint(shape, 2, point, 1);
			}
			int count = shape.Length / 3;
			solver = new FiberSectionSolver(shape, startTangent, endTangent, count, steelData.Bars[barIndex].RowCount, steelData.Bars[barIndex].ColumnCount, steelData.Bars[barIndex].Scale, steelData.Bars[barIndex].HookLength, steelData.Bars[barIndex].Offset, steelData.Bars[barIndex].Spacing, barIndex);
			bar.Segments.Add(solver.Build());
			bar.BarIndex = barIndex;
		}

		/// <summary>
		/// Builds a closed rectangular loop in a frame where y is vertical and z is the plan
		/// position, then maps the result back with SwapAxes. The corners are inset by offset along
		/// the bar and by the adjusted level from the top and bottom faces.
		/// </summary>
		private void AddLoopShape(StirrupBar bar, BarDirection direction, int barIndex, double offset, double level)
		{
			double[] levelAxis = new double[3] { 0.0, 1.0, 0.0 };
			double[] offsetAxis = new double[3] { 1.0, 0.0, 0.0 };
			int first;
			int second;
			if (direction == BarDirection.X)
			{
				first = 1;
				second = 4;
			}
			else
			{
				first = 0;
				second = 3;
			}
			double[] shape = new double[12];
			double[] point = new double[3];
			// level becomes its height above the box bottom, less half a bar size. With bottom 0,
			// level 58 and size 16 that is 50, so with Height 1000 the corners sit at 50 and 950.
			level -= bounds[2] + steelData.Bars[barIndex].Scale / 2.0;
			// The loop's plan position is the lower x for X-spread bars and the lower y for
			// Y-spread bars.
			int depthIndex = (first != 0) ? 0 : 1;
			pointArrays.SetPoint(point, 1, bounds[first], bounds[2] + geometry.Height, bounds[depthIndex]);
			point = vectors.Add(point, vectors.Scale(offsetAxis, 1.0 * offset));
			point = vectors.Add(point, vectors.Scale(levelAxis, -1.0 * level));
			pointArrays.CopyPoint(shape, 1, point, 1);
			pointArrays.SetPoint(point, 1, bounds[second], bounds[2] + geometry.Height, bounds[depthIndex]);
			point = vectors.Add(point, vectors.Scale(offsetAxis, -1.0 * offset));
			point = vectors.Add(point, vectors.Scale(levelAxis, -1.0 * level));
			pointArrays.CopyPoint(shape, 2, point, 1);
			pointArrays.SetPoint(point, 1, bounds[second], bounds[2], bounds[depthIndex]);
			point = vectors.Add(point, vectors.Scale(offsetAxis, -1.0 * offset));
			point = vectors.Add(point, vectors.Scale(levelAxis, 1.0 * level));
			pointArrays.CopyPoint(shape, 3, point, 1);
			pointArrays.SetPoint(point, 1, bounds[first], bounds[2], bounds[depthIndex]);
			point = vectors.Add(point, vectors.Scale(offsetAxis, 1.0 * offset));
			point = vectors.Add(point, vectors.Scale(levelAxis, 1.0 * level));
			pointArrays.CopyPoint(shape, 4, point, 1);
			segmentBuilder = new LineSegmentBuilder(shape, 4, true, steelData.Bars[barIndex].Scale, steelData.Bars[barIndex].HookLength, 0.0, steelData.Bars[barIndex].Offset, steelData.Bars[barIndex].Spacing, steelData.Bars[barIndex].RowCount, steelData.Bars[barIndex].ColumnCount, barIndex);
			StirrupSegment segment = segmentBuilder.Build();
			// Maps the local frame back to plan coordinates. SwapAxes swaps y and z, and for X
			// bars then swaps x and y.
			segment.AxisPoints = SwapAxes(segment.AxisPoints, direction);
			segment.Points = SwapAxes(segment.Points, direction);
			bar.Segments.Add(segment);
		}

		/// <summary>
		/// Copies the contour into a closed loop that starts at the vertex after StirrupEdges[0],
		/// wrapping with PositiveModulo. With 4 vertices and StirrupEdges[0] = 2, the zero-based
		/// order is 3, 0, 1, 2.
		/// </summary>
		private void AddClosedStirrupShape(StirrupBar bar, int barIndex, double offset)
		{
			double[] outline = new double[geometry.Contour.Length];
			int count = geometry.Contour.Length / 3;
			for (int i = 0; i < count; i++)
			{
				int vertex = GeometryMath.PositiveModulo(count, reinforcement.StirrupEdges[0] + 1 + i);
				pointArrays.SetPoint(outline, i + 1, pointArrays.GetPointX(geometry.Contour, vertex + 1), pointArrays.GetPointY(geometry.Contour, vertex + 1), pointArrays.GetPointZ(geometry.Contour, vertex + 1));
			}
			segmentBuilder = new LineSegmentBuilder(outline, outline.Length / 3, true, steelData.Bars[barIndex].Scale, steelData.Bars[barIndex].HookLength, offset, steelData.Bars[barIndex].Offset, steelData.Bars[barIndex].Spacing, steelData.Bars[barIndex].RowCount, steelData.Bars[barIndex].ColumnCount, barIndex);
			bar.Segments.Add(segmentBuilder.Build());
			bar.BarIndex = barIndex;
		}

		/// <summary>
		/// Builds one open half of a two-piece stirrup. Both halves end on the edges named by
		/// StirrupEdges, taking edge k as running from vertex k to k+1. With 4 vertices and edges 0
		/// and 2, the forward half walks 2, 3, 0, 1 and the backward half walks 3, 2, 1, 0, so each
		/// ends partway along edges 2 and 0.
		/// </summary>
		private void AddOpenStirrupShape(StirrupBar bar, int barIndex, double offset, double width, bool forward)
		{
			double[] current = new double[3];
			double[] following = new double[3];
			// The gap width is widened by the offset on both sides plus one bar size.
			width += 2.0 * offset + steelData.Bars[barIndex].Scale;
			int step = (forward ? 1 : (-1));
			int vertexCount = geometry.Contour.Length / 3;
			int pointCount;
			// Forward counts the vertices the long way round, and backward counts |e1 - e0| + 2.
			// With edges 0 and 2 on 4 vertices, both give 4 points.
			if (forward)
			{
				if (reinforcement.StirrupEdges[0] > reinforcement.StirrupEdges[1])
				{
					pointCount = vertexCount - reinforcement.StirrupEdges[0] + 1;
					pointCount += reinforcement.StirrupEdges[1] + 1;
				}
				else
				{
					pointCount = vertexCount - reinforcement.StirrupEdges[1] + 1;
					pointCount += reinforcement.StirrupEdges[0] + 1;
				}
			}
			else
			{
				pointCount = Math.Abs(reinforcement.StirrupEdges[1] - reinforcement.StirrupEdges[0]) + 2;
			}
			double[] shape = new double[pointCount * 3];
			// The walk starts at the higher edge index. Backward starts one vertex later so it
			// walks the same edge in reverse.
			int startVertex = ((reinforcement.StirrupEdges[1] > reinforcement.StirrupEdges[0]) ? reinforcement.StirrupEdges[1] : reinforcement.StirrupEdges[0]);
			if (step < 0)
			{
				startVertex++;
			}
			for (int i = 0; i < pointCount - 1; i++)
			{
				int vertex = GeometryMath.PositiveModulo(vertexCount, startVertex + i * step);
				pointArrays.SetPoint(current, 1, pointArrays.GetPointX(geometry.Contour, vertex + 1), pointArrays.GetPointY(geometry.Contour, vertex + 1), pointArrays.GetPointZ(geometry.Contour, vertex + 1));
				vertex = GeometryMath.PositiveModulo(vertexCount, vertex + step);
				pointArrays.SetPoint(following, 1, pointArrays.GetPointX(geometry.Contour, vertex + 1), pointArrays.GetPointY(geometry.Contour, vertex + 1), pointArrays.GetPointZ(geometry.Contour, vertex + 1));
				double[] edge = vectors.Subtract(current, following);
				double edgeLength = vectors.Magnitude(edge);
				// The first and last points are moved along their edge by half the edge length
				// less half the widened width. The middle points are the contour vertices
				// themselves.
				edge = vectors.Scale(vectors.Normalize(edge), edgeLength / 2.0 - width / 2.0);
				if (i == 0)
				{
					current = vectors.Add(current, edge);
					pointArrays.SetPoint(shape, i + 1, pointArrays.GetPointX(current, 1), pointArrays.GetPointY(current, 1), pointArrays.GetPointZ(current, 1));
				}
				else if (i == pointCount - 2)
				{
					pointArrays.SetPoint(shape, i + 1, pointArrays.GetPointX(current, 1), pointArrays.GetPointY(current, 1), pointArrays.GetPointZ(current, 1));
					edge = vectors.Scale(edge, -1.0);
					following = vectors.Add(following, edge);
					pointArrays.SetPoint(shape, i + 2, pointArrays.GetPointX(following, 1), pointArrays.GetPointY(following, 1), pointArrays.GetPointZ(following, 1));
				}
				else
				{
					pointArrays.SetPoint(shape, i + 1, pointArrays.GetPointX(current, 1), pointArrays.GetPointY(current, 1), pointArrays.GetPointZ(current, 1));
				}
			}
			// The backward half is reversed so both halves run in the same direction.
			if (!forward)
			{
				pointArrays.ReversePoints(shape);
			}
			segmentBuilder = new LineSegmentBuilder(shape, shape.Length / 3, false, steelData.Bars[barIndex].Scale, steelData.Bars[barIndex].HookLength, offset, steelData.Bars[barIndex].Offset, steelData.Bars[barIndex].Spacing, steelData.Bars[barIndex].RowCount, steelData.Bars[barIndex].ColumnCount, barIndex);
			bar.Segments.Add(segmentBuilder.Build());
			bar.BarIndex = barIndex;
		}

		/// <summary>
		/// Makes a band of parallel bars centred on the line between two piles, each clipped to
		/// offsetContour. It returns null for Closed ends, and otherwise a HookedBar that may have
		/// no segments.
		/// </summary>
		private ReinfItem CreateStrip(double[] start, double[] end, double spacing, int barIndex, double[] normal, double level, double hookLength, SpacingMode endMode)
		{
			if (endMode == SpacingMode.Closed)
			{
				return null;
			}
			double[] axis = vectors.Subtract(start, end);
			axis = vectors.Normalize(axis);
			// shiftDirection and step are opposite perpendiculars to the pile line in plan.
			double[] shiftDirection = vectors.RotateZ(axis, Math.PI / 2.0);
			double[] step = vectors.RotateZ(axis, -Math.PI / 2.0);
			// The band width is the larger pile size.
			double width = ((geometry.PileSizeX > geometry.PileSizeY) ? geometry.PileSizeX : geometry.PileSizeY);
			double[] limits = new double[2]
			{
				0.0,
				width
			};
			double[] spacings = new double[1] { spacing };
			ReinfItem item = new ReinfItem();
			item.Direction = new double[3];
			step = vectors.Normalize(step);
			step.CopyTo(item.Direction, 0);
			fitter = new LinearFitter(limits, spacings);
			item.Distribution = fitter.Fit();
			HookedBar strip = new HookedBar();
			strip.CopyFrom(item);
			double firstOffset = item.Distribution[0].Start;
			item.Distribution[0].Start = 0.0;
			// The first line is shifted to one side by width/2 less the first fitted offset, then
			// each step moves back by spacing. With width 600, first offset 50, spacing 100 and 6
			// bars, the lines run from 250 on one side to 250 on the other.
			shiftDirection = vectors.Scale(shiftDirection, width / 2.0 - firstOffset);
			step = vectors.Scale(step, spacing);
			double[] from = vectors.Add(start, shiftDirection);
			double[] to = vectors.Add(end, shiftDirection);
			for (int i = 0; i < item.Distribution[0].Count; i++)
			{
				double[][] hits = IntersectOrdered(offsetContour, from, to);
				if (hits[0] != null && hits[1] != null)
				{
					AddSegmentShape(strip, hits[0], hits[1], barIndex, normal, level, hookLength, endMode);
				}
				hits[0] = null;
				hits[1] = null;
				from = vectors.Add(step, from);
				to = vectors.Add(step, to);
			}
			return strip;
		}

		/// <summary>
		/// Builds the plan polygon a bar set covers. The horizontal legs of its first and last bars
		/// are taken as lines, and the code collects where they cross offsetContour, plus the
		/// contour vertices passed between crossings on different lines. It returns null when no
		/// line crosses.
		/// </summary>
		private double[] BuildContour(double[] first, double[] last)
		{
			List<double[]> contour = new List<double[]>();
			double[] hitA = new double[3];
			double[] hitB = new double[3];
			double[] startA = pointArrays.GetPoint(first, 1);
			double[] startB = pointArrays.GetPoint(last, 1);
			double[] nextA = null;
			double[] nextB = null;
			double[] box = GeometryMath.BoundingBox(first);
			// Finds the first later point that differs from the start and shares its z, which is
			// the start of the horizontal leg. The last segment is searched the same way.
			for (int i = 1; i < first.Length / 3; i++)
			{
				nextA = pointArrays.GetPoint(first, i + 1);
				if (!GeometryMath.PointsEqual(startA, nextA) && Math.Abs(startA[2] - nextA[2]) < Tolerance)
				{
					break;
				}
			}
			for (int i = 1; i < last.Length / 3; i++)
			{
				nextB = pointArrays.GetPoint(last, i + 1);
				if (!GeometryMath.PointsEqual(nextB, startB) && Math.Abs(startB[2] - nextB[2]) < Tolerance)
				{
					break;
				}
			}
			int lastSide = -1;
			int lastIndex = 0;
			int firstIndex = -1;
			int firstSide = -1;
			// All lines are flattened to one height so the 2D intersections compare like with
			// like.
			startB[2] = startA[2];
			nextB[2] = startA[2];
			for (int k = 0; k < offsetContour.Length / 3; k++)
			{
				int next = GeometryMath.PositiveModulo(offsetContour.Length / 3, k + 1);
				double[] edgeStart = pointArrays.GetPoint(offsetContour, k + 1);
				edgeStart[2] = startA[2];
				double[] edgeEnd = pointArrays.GetPoint(offsetContour, next + 1);
				edgeEnd[2] = nextA[2];
				if (GeometryMath.IntersectLines2D(startA, nextA, edgeStart, edgeEnd, false, true, out hitA) && GeometryMath.IntersectLines2D(startB, nextB, edgeStart, edgeEnd, false, true, out hitB))
				{
					// When both lines cross the same edge, the hit nearer the edge start is
					// appended first, keeping the walk along the contour in order.
					if (GeometryMath.Distance(hitA, edgeStart) < GeometryMath.Distance(hitB, edgeStart))
					{
						AppendContourPoint(contour, hitA, k, 0, ref lastIndex, ref lastSide);
						AppendContourPoint(contour, hitB, k, 1, ref lastIndex, ref lastSide);
					}
					else
					{
						AppendContourPoint(contour, hitB, k, 1, ref lastIndex, ref lastSide);
						AppendContourPoint(contour, hitA, k, 0, ref lastIndex, ref lastSide);
					}
				}
				else if (GeometryMath.IntersectLines2D(startA, nextA, edgeStart, edgeEnd, false, true, out hitA))
				{
					AppendContourPoint(contour, hitA, k, 0, ref lastIndex, ref lastSide);
					// Only a crossing on edge 0 records where the walk began. Closing the polygon
					// below needs that start.
					if (k == 0)
					{
						firstIndex = ((firstIndex == -1) ? lastIndex : firstIndex);
					}
					if (k == 0)
					{
						firstSide = ((firstSide == -1) ? lastSide : firstSide);
					}
				}
				else if (GeometryMath.IntersectLines2D(startB, nextB, edgeStart, edgeEnd, false, true, out hitB))
				{
					AppendContourPoint(contour, hitB, k, 1, ref lastIndex, ref lastSide);
					if (k == 0)
					{
						firstIndex = ((firstIndex == -1) ? lastIndex : firstIndex);
					}
					if (k == 0)
					{
						firstSide = ((firstSide == -1) ? lastSide : firstSide);
					}
				}
			}
			// When the walk began on edge 0 and ended on the other line at another edge, the
			// contour vertices after the last edge are added, wrapping round until the starting
			// edge's vertex is reached.
			if (firstIndex != lastIndex && firstIndex != -1 && firstSide != lastSide && firstSide != -1)
			{
				for (int k = lastIndex + 1; k <= lastIndex + offsetContour.Length / 3; k++)
				{
					int vertex = GeometryMath.PositiveModulo(offsetContour.Length / 3, k);
					contour.Add(pointArrays.GetPoint(offsetContour, vertex + 1));
					if (vertex == firstIndex)
					{
						break;
					}
				}
			}
			// Every output point takes box[2] from the first segment as its z.
			if (contour.Count > 0)
			{
				double[] flat = new double[contour.Count * 3];
				int position = -1;
				for (int k = 0; k < contour.Count; k++)
				{
					position++;
					flat[position] = contour[k][0];
					position++;
					flat[position] = contour[k][1];
					position++;
					flat[position] = box[2];
				}
				return flat;
			}
			return null;
		}

		/// <summary>
		/// Appends a crossing to the polygon. When the crossing lies on a different line from the
		/// previous one, the contour vertices from the edge after the previous crossing up to this
		/// edge are inserted first. For a previous crossing on edge 1 and a new one on edge 3,
		/// vertices 2 and 3 are inserted before the hit.
		/// </summary>
		private void AppendContourPoint(List<double[]> contour, double[] point, int index, int side, ref int lastIndex, ref int lastSide)
		{
			if (lastSide == -1 || lastSide == side)
			{
				contour.Add(point);
				lastIndex = index;
			}
			else
			{
				for (int i = lastIndex + 1; i <= index; i++)
				{
					contour.Add(pointArrays.GetPoint(offsetContour, i + 1));
				}
				contour.Add(point);
				lastIndex = index;
			}
			lastSide = side;
		}

		/// <summary>
		/// Finds the first two distinct crossings of a line with a closed contour. The line's z is
		/// set in place to the contour's first z. Hits are ordered by y, or by x when their y
		/// values are within Tolerance: (5,10) and (3,2) swap to (3,2), (5,10).
		/// </summary>
		private double[][] IntersectOrdered(double[] contour, double[] start, double[] end)
		{
			double[] hit = new double[3];
			double[][] hits = new double[2][];
			int count = contour.Length / 3;
			if (count >= 1)
			{
				start[2] = contour[2];
				end[2] = contour[2];
				for (int i = 0; i < count; i++)
				{
					int next = ((i == count - 1) ? 0 : (i + 1));
					double[] edgeStart = pointArrays.GetPoint(contour, i + 1);
					double[] edgeEnd = pointArrays.GetPoint(contour, next + 1);
					if (GeometryMath.IntersectLines2D(start, end, edgeStart, edgeEnd, false, true, out hit))
					{
						if (hits[0] == null)
						{
							hits[0] = hit;
						}
						else if (hits[1] == null && !GeometryMath.PointsEqual(hits[0], hit))
						{
							hits[1] = hit;
							break;
						}
					}
				}
			}
			if (hits[0] != null && hits[1] != null && ((hits[0][1] > hits[1][1] && Math.Abs(hits[0][1] - hits[1][1]) > Tolerance) || (hits[0][0] > hits[1][0] && Math.Abs(hits[0][1] - hits[1][1]) < Tolerance)))
			{
				double[] swap = new double[3];
				hits[1].CopyTo(swap, 0);
				hits[0].CopyTo(hits[1], 0);
				swap.CopyTo(hits[0], 0);
			}
			return hits;
		}

		/// <summary>
		/// Same search as IntersectOrdered, except that the contour edges are flattened to the
		/// line's z and the two hits are left in the order found.
		/// </summary>
		private double[][] IntersectContour(double[] contour, double[] start, double[] end)
		{
			double[] hit = null;
			double[][] hits = new double[2][];
			int count = contour.Length / 3;
			for (int i = 0; i < count; i++)
			{
				int next = ((i == count - 1) ? 0 : (i + 1));
				double[] edgeStart = pointArrays.GetPoint(contour, i + 1);
				double[] edgeEnd = pointArrays.GetPoint(contour, next + 1);
				edgeStart[2] = start[2];
				edgeEnd[2] = start[2];
				if (GeometryMath.IntersectLines2D(start, end, edgeStart, edgeEnd, false, true, out hit))
				{
					if (hits[0] == null)
					{
						hits[0] = hit;
					}
					else if (hits[1] == null && !GeometryMath.PointsEqual(hits[0], hit))
					{
						hits[1] = hit;
					}
					if (hits[0] != null && hits[1] != null)
					{
						break;
					}
				}
			}
			return hits;
		}

		/// <summary>
		/// Lists the band limits for AddBandedBars: startOffset, then pile bands, then length -
		/// startOffset. Only the first and last rows can add a band, and only when the direction
		/// from the reference pile lies along the other axis within Tolerance. For an X pile at x
		/// 1000, box minimum 0 and PileSizeX 600, the band is [700, 1300].
		/// </summary>
		private List<double> GetBandLimits(BarDirection direction, double startOffset, double[] box)
		{
			List<double> limits = new List<double>();
			limits.Add(startOffset);
			if (geometry.PileRows.Length > 0)
			{
				double[] reference;
				double[] row = geometry.PileRows[0];
				if (direction == BarDirection.X)
				{
					reference = pointArrays.GetPoint(geometry.PileRows[0], 1);
				}
				else
				{
					reference = pointArrays.GetPoint(geometry.PileRows[0], row.Length / 3);
				}
				for (int i = 0; i < geometry.PileRows.Length; i++)
				{
					double[] pile = pointArrays.GetPoint(geometry.PileRows[i], 1);
					double[] toPile = vectors.Normalize(vectors.Subtract(reference, pile));
					if (i == 0 || i == geometry.PileRows.Length - 1)
					{
						if (direction == BarDirection.X && Math.Abs(Math.Abs(toPile[1]) - 1.0) < Tolerance)
						{
							limits.Add(pile[0] - box[0] - geometry.PileSizeX / 2.0);
							limits.Add(pile[0] - box[0] + geometry.PileSizeX / 2.0);
							pile.CopyTo(reference, 0);
						}
						else if (direction == BarDirection.Y && Math.Abs(Math.Abs(toPile[0]) - 1.0) < Tolerance)
						{
							limits.Add(pile[1] - box[1] - geometry.PileSizeY / 2.0);
							limits.Add(pile[1] - box[1] + geometry.PileSizeY / 2.0);
							pile.CopyTo(reference, 0);
						}
					}
				}
				// The second walk runs from the last row backwards, using each row's last pile.
				// Nothing sorts the list, so AddBandedBars pairs the limits in the order they are
				// appended.
				row = geometry.PileRows[geometry.PileRows.Length - 1];
				if (direction == BarDirection.X)
				{
					reference = pointArrays.GetPoint(geometry.PileRows[geometry.PileRows.Length - 1], row.Length / 3);
				}
				else
				{
					reference = pointArrays.GetPoint(geometry.PileRows[geometry.PileRows.Length - 1], 1);
				}
				for (int i = geometry.PileRows.Length - 1; i >= 0; i--)
				{
					row = geometry.PileRows[i];
					double[] pile = pointArrays.GetPoint(geometry.PileRows[i], row.Length / 3);
					double[] toPile = vectors.Normalize(vectors.Subtract(reference, pile));
					if (i == 0 || i == geometry.PileRows.Length - 1)
					{
						if (direction == BarDirection.X && Math.Abs(Math.Abs(toPile[1]) - 1.0) < Tolerance)
						{
							limits.Add(pile[0] - box[0] - geometry.PileSizeX / 2.0);
							limits.Add(pile[0] - box[0] + geometry.PileSizeX / 2.0);
							pile.CopyTo(reference, 0);
						}
						else if (direction == BarDirection.Y && Math.Abs(Math.Abs(toPile[0]) - 1.0) < Tolerance)
						{
							limits.Add(pile[1] - box[1] - geometry.PileSizeY / 2.0);
							limits.Add(pile[1] - box[1] + geometry.PileSizeY / 2.0);
							pile.CopyTo(reference, 0);
						}
					}
				}
			}
			if (direction == BarDirection.X)
			{
				limits.Add(box[3] - box[0] - startOffset);
			}
			else
			{
				limits.Add(box[4] - box[1] - startOffset);
			}
			return limits;
		}

		/// <summary>
		/// Swaps y and z of every point in place, then also swaps x and y for X bars, and returns
		/// the same array. Local (y, z, x) becomes (x, y, z), and for Y bars local (x, z, y)
		/// becomes (x, y, z).
		/// </summary>
		private double[] SwapAxes(double[] coordinates, BarDirection direction)
		{
			for (int i = 1; i <= coordinates.Length / 3; i++)
			{
				double swap = coordinates[i * 3 - 2];
				coordinates[i * 3 - 2] = coordinates[i * 3 - 1];
				coordinates[i * 3 - 1] = swap;
			}
			if (direction == BarDirection.X)
			{
				for (int j = 1; j <= coordinates.Length / 3; j++)
				{
					double swap = coordinates[j * 3 - 3];
					coordinates[j * 3 - 3] = coordinates[j * 3 - 2];
					coordinates[j * 3 - 2] = swap;
				}
			}
			return coordinates;
		}

		/// <summary>
		/// Moves each vertex to the corner of its two neighbouring edges offset by distance, using
		/// vectors from the vertex to its previous and next points and wrapping at both ends. Each
		/// vertex keeps its own z. OrientContour runs first, so every call sees the same winding.
		/// </summary>
		private double[] OffsetContour(double distance)
		{
			int count = geometry.Contour.Length / 3;
			double[] toPrevious = new double[3];
			double[] toNext = new double[3];
			double[] offset = new double[geometry.Contour.Length];
			for (int i = 1; i <= count; i++)
			{
				double[] corner = pointArrays.GetPoint(geometry.Contour, i);
				if (i > 1)
				{
					toPrevious = vectors.Subtract(corner, pointArrays.GetPoint(geometry.Contour, i - 1));
				}
				if (i == 1)
				{
					toPrevious = vectors.Subtract(corner, pointArrays.GetPoint(geometry.Contour, count));
				}
				if (i < count)
				{
					toNext = vectors.Subtract(corner, pointArrays.GetPoint(geometry.Contour, i + 1));
				}
				if (i == count)
				{
					toNext = vectors.Subtract(corner, pointArrays.GetPoint(geometry.Contour, 1));
				}
				double[] shifted = vectors.IntersectOffsetLines(corner, toPrevious, toNext, distance);
				pointArrays.SetPoint(offset, i, shifted[0], shifted[1], pointArrays.GetPointZ(geometry.Contour, i));
			}
			return offset;
		}

		/// <summary>
		/// Marks an outline Complex when two edges that share no endpoint come together as
		/// ClosestPointsBetweenSegments reports, or when any corner is not a right angle. Collinear
		/// and oblique turns both count as Complex. A zero-length edge reuses its neighbour's
		/// direction, which gives a dot product of ±1 and so Complex. A null outline is Simple.
		/// </summary>
		private ZoneType DetectZone(double[] outline)
		{
			if (outline != null)
			{
				for (int i = 0; i < outline.Length / 3; i++)
				{
					int next = ((i == outline.Length / 3 - 1) ? 0 : (i + 1));
					int previous = ((i == 0) ? (outline.Length / 3 - 1) : (i - 1));
					for (int j = 0; j < outline.Length / 3; j++)
					{
						int otherNext = ((j == outline.Length / 3 - 1) ? 0 : (j + 1));
						if (!GeometryMath.PointsEqual(pointArrays.GetPoint(outline, i + 1), pointArrays.GetPoint(outline, j + 1)) && !GeometryMath.PointsEqual(pointArrays.GetPoint(outline, next + 1), pointArrays.GetPoint(outline, j + 1)) && !GeometryMath.PointsEqual(pointArrays.GetPoint(outline, i + 1), pointArrays.GetPoint(outline, otherNext + 1)) && !GeometryMath.PointsEqual(pointArrays.GetPoint(outline, next + 1), pointArrays.GetPoint(outline, otherNext + 1)))
						{
							double[] crossing = new double[3];
							if (GeometryMath.ClosestPointsBetweenSegments(pointArrays.GetPoint(outline, i + 1), pointArrays.GetPoint(outline, next + 1), pointArrays.GetPoint(outline, j + 1), pointArrays.GetPoint(outline, otherNext + 1), true, out crossing))
							{
								return ZoneType.Complex;
							}
						}
					}
					double[] forward = GeometryMath.Subtract(pointArrays.GetPoint(outline, next + 1), pointArrays.GetPoint(outline, i + 1));
					double[] backward = GeometryMath.Subtract(pointArrays.GetPoint(outline, i + 1), pointArrays.GetPoint(outline, previous + 1));
					forward = GeometryMath.Normalize(forward);
					backward = GeometryMath.Normalize(backward);
					if (GeometryMath.Length(forward) == 0.0)
					{
						forward = backward;
					}
					if (GeometryMath.Length(backward) == 0.0)
					{
						backward = forward;
					}
					if (Math.Abs(Math.Abs(GeometryMath.Dot(forward, backward)) - 1.0) > Tolerance)
					{
						if (Math.Abs(GeometryMath.Dot(forward, backward)) > Tolerance)
						{
							return ZoneType.Complex;
						}
					}
					else
					{
						return ZoneType.Complex;
					}
				}
			}
			return ZoneType.Simple;
		}
	}
}
