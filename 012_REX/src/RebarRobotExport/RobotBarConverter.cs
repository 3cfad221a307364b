/*
 * Converts rebar bar definitions into Robot reinforcement export records: plain bars become
 * BarPath entries, and bars of the seven custom bar types become BarMarkData with spacing groups
 * and a direction vector. The constructor used decides the coordinate mapping. With a
 * TransformDbl, ConvertPoints and ConvertVector apply it; without one, they rotate the axes (x to
 * z, y to x, z to y) and centre points on half the section width and height. SplitBarsByType and
 * SplitBarsWithGroups route each bar by its bar type to these converters and spacing builders,
 * keeping their output lists index-aligned and reporting a per-bar exception in a message box.
 * BuildSegmentPolyline separately rebuilds a bar's outline in 2D from segment lengths, angles and
 * radii, maps it into the bar's Y/Z basis and moves it to a chosen position.
 */
using System;
using System.Collections.Generic;
using ac;
using AOTDWiKwgh25COrAV4t;
using D21xyDKnR2XXis0E2bH;
using fTUsICKgp0Oa8vTcNJi;
using HkOM7RK8P2HZqd0tIc7;
using hQrps4wzFNXk2ILVeFn;
using jtYEdB4a3oKFZEKOnp5;
using OjWEBBwbWckZKLNQh8I;
using PXrF2eKpmdtGmDqedrB;
using REX.Common.Revit.Geometry;
using REX.Common.Robot;
using REX.Common.Robot.Reinforcement;
using rMZQARh9Bnn7OihTAsQ;
using Robotics.Geometry;
using s;
using VHRwYGw0x5lchFWb5EW;

namespace RebarRobotExport
{
	class RobotBarConverter
	{
		/// <summary>
		/// Scale multiplied into diameters, lap lengths, spacing values and centred coordinates; at
		/// 1.0 these values pass through unchanged.
		/// </summary>
		public const double Unit = 1.0;

		/// <summary>
		/// Steel type value that selects settings.TranSteelName; every other steel type gets
		/// settings.LongSteelName.
		/// </summary>
		private const int TransverseSteelType = 2;
		/// <summary>
		/// Bar subtype for which ConvertSingleBar first picks +Y as the direction instead of -Y.
		/// </summary>
		private const int VerticalBarSubType = 4;
		/// <summary>
		/// Bar-type values that mark a custom (shaped) bar; BuildSpacingLayout, SplitBarsByType and
		/// SplitBarsWithGroups test the same seven values.
		/// </summary>
		private const int CustomBarType2 = 2;
		private const int CustomBarType8 = 8;
		private const int CustomBarType32 = 32;
		private const int CustomBarType128 = 128;
		private const int CustomBarType512 = 512;
		private const int CustomBarType2048 = 2048;
		private const int CustomBarType8192 = 8192;

		private RobotPoint startPoint;
		/// <summary>
		/// Only the untransformed branch of ConvertPoints reads these, to centre points on the
		/// section; the transform constructor leaves them at 0.
		/// </summary>
		private double sectionWidth;
		private double sectionHeight;
		/// <summary>
		/// Read by GetShapeCategory, whose code lookup only runs for eRobotRnfShapeCode.NF.
		/// </summary>
		private eRobotRnfShapeCode shapeCode;
		private VectorMath vectorMath;
		private ArrayHelper arrayHelper;
		private RobotReinfSettings settings;
		/// <summary>
		/// Null when the section constructor is used; whether it is null switches ConvertPoints and
		/// ConvertVector between the transform and the fixed axis rotation.
		/// </summary>
		private TransformDbl transform;

		public RobotBarConverter(RobotPoint _StartPnt, double _SectionB, double _SectionH, eRobotRnfShapeCode _Code,
			RobotReinfSettings _Settings)
		{
			// Section case: transform stays null, so points are centred with the section sizes and
			// their axes rotated.
			startPoint = _StartPnt;
			sectionWidth = _SectionB;
			sectionHeight = _SectionH;
			shapeCode = _Code;
			vectorMath = new VectorMath();
			arrayHelper = new ArrayHelper();
			settings = _Settings;
		}
		/// <summary>
		/// Constructor for the column case
		/// </summary>
		public RobotBarConverter(eRobotRnfShapeCode _Code, RobotReinfSettings _Settings, TransformDbl _Tran)
		{
			// Setting the transform is what makes every later point and vector conversion go
			// through it.
			transform = _Tran;
			shapeCode = _Code;
			vectorMath = new VectorMath();
			arrayHelper = new ArrayHelper();
			settings = _Settings;
		}
		//Straight bars
		public List<BarPath> ConvertBarsFromStart(BarDefinition bar)
		{
			// One BarPath per entry in bar.Positions, all sharing the bar's diameter, steel and
			// hooks but taking their own points from GetPoints(barIndex); an empty Positions list
			// gives an empty result.
			int barCounter = bar.Positions.Count;
			List<BarPath> BavedStraightBars = new List<BarPath>(barCounter);

			for (int barIndex = 0; barIndex < bar.Positions.Count; barIndex++)
			{
				BarPath cBarcode = new BarPath();

				cBarcode.Angle = 0.0;

				// Diameter and lap length are scaled by Unit; hook lengths and bend diameter below
				// are copied unscaled.
				cBarcode.Diameter = bar.GetDiameter() * Unit;
				cBarcode.LapLength = bar.GetLapLength() * Unit;
				// Direction here comes from BasisX; ConvertBarsFromEnd differs only in taking it
				// from BasisZ.
				double[] direction = bar.GetBasisX().ToArray();
				cBarcode.Direction = ConvertVector(direction);
				if ((int)bar.GetSteelType() == TransverseSteelType)
				{
					cBarcode.SteelName = settings.TranSteelName;
				}
				else
				{
					cBarcode.SteelName = settings.LongSteelName;
				}
				// Hook directions go through ConvertVector so they land in the same frame as the
				// converted points.
				cBarcode.StartHookDirection = ConvertVector(bar.StartHook.GetDirection().ToArray());
				cBarcode.EndHookDirection = ConvertVector(bar.EndHook.GetDirection().ToArray());
				double[] axis = bar.GetBasisX().ToArray();
				cBarcode.AxisDirection = ConvertVector(axis);

				// The int cast truncates the hook angle, e.g. 89.9 becomes 89.
				cBarcode.StartHookAngle = (int)bar.StartHook.GetAngle();
				cBarcode.StartHookLength = bar.StartHook.GetLength();

				cBarcode.EndHookAngle = (int)bar.EndHook.GetAngle();
				cBarcode.EndHookLength = bar.EndHook.GetLength();

				cBarcode.BendDiameter = bar.GetBendDiameter();
				// The mandrel diameter always mirrors the bend diameter.
				cBarcode.MandrelDiameter = cBarcode.BendDiameter;
				// The count comes from GetPointList but the coordinates from the flat GetPoints
				// array, so both must describe the same points.
				cBarcode.PointCount = bar.GetPointList(barIndex).Count;
				cBarcode.Points = ConvertPoints(bar.GetPoints(barIndex));
				// Clone gives OriginalPoints its own array, so later edits to Points, or the
				// RADIUS shift applied to OriginalPoints in ConvertShapedBar, do not reach the
				// other array.
				cBarcode.OriginalPointCount = cBarcode.PointCount;
				cBarcode.OriginalPoints = (double[])cBarcode.Points.Clone();
				BavedStraightBars.Add(cBarcode);
			}
			return BavedStraightBars;
		}
		public List<BarPath> ConvertBarsFromEnd(BarDefinition bar)
		{
			// Same record layout as ConvertBarsFromStart; only Direction changes, to BasisZ, while
			// AxisDirection still comes from BasisX.
			int barCounter = bar.Positions.Count;
			List<BarPath> BavedStraightBars = new List<BarPath>(barCounter);

			for (int barIndex = 0; barIndex < bar.Positions.Count; barIndex++)
			{
				BarPath cBarcode = new BarPath();

				cBarcode.Angle = 0.0;

				cBarcode.Diameter = bar.GetDiameter() * Unit;
				cBarcode.LapLength = bar.GetLapLength() * Unit;

				double[] direction = bar.GetBasisZ().ToArray();
				cBarcode.Direction = ConvertVector(direction);

				if ((int)bar.GetSteelType() == TransverseSteelType)
				{
					cBarcode.SteelName = settings.TranSteelName;
				}
				else
				{
					cBarcode.SteelName = settings.LongSteelName;
				}
				cBarcode.StartHookDirection = ConvertVector(bar.StartHook.GetDirection().ToArray());
				cBarcode.EndHookDirection = ConvertVector(bar.EndHook.GetDirection().ToArray());

				double[] axis = bar.GetBasisX().ToArray();
				cBarcode.AxisDirection = ConvertVector(axis);

				cBarcode.StartHookAngle = (int)bar.StartHook.GetAngle();
				cBarcode.StartHookLength = bar.StartHook.GetLength();

				cBarcode.EndHookAngle = (int)bar.EndHook.GetAngle();
				cBarcode.EndHookLength = bar.EndHook.GetLength();

				cBarcode.BendDiameter = bar.GetBendDiameter();
				cBarcode.MandrelDiameter = cBarcode.BendDiameter;
				cBarcode.PointCount = bar.GetPointList(barIndex).Count;
				cBarcode.Points = ConvertPoints(bar.GetPoints(barIndex));
				cBarcode.OriginalPointCount = cBarcode.PointCount;
				cBarcode.OriginalPoints = (double[])cBarcode.Points.Clone();
				BavedStraightBars.Add(cBarcode);
			}
			return BavedStraightBars;
		}
		/// <summary>
		/// Builds a single BarPath from the bar's first point list only, whatever the number of
		/// positions.
		/// </summary>
		public BarPath ConvertSingleBar(BarDefinition bar)
		{
			int barCounter = bar.Positions.Count;
			BarPath cBarcode = new BarPath();
			cBarcode.Angle = 0.0;
			cBarcode.Diameter = bar.GetDiameter() * Unit;
			cBarcode.LapLength = bar.GetLapLength() * Unit;
			if ((int)bar.GetBarSubType() == VerticalBarSubType)
				cBarcode.Direction = new double[] { 0, 1, 0 };
			else
				cBarcode.Direction = new double[] { 0, -1, 0 };

			if ((int)bar.GetSteelType() == TransverseSteelType)
			{
				cBarcode.SteelName = settings.TranSteelName;
			}
			else
			{
				cBarcode.SteelName = settings.LongSteelName;
			}
			cBarcode.StartHookDirection = ConvertVector(bar.StartHook.GetDirection().ToArray());
			cBarcode.EndHookDirection = ConvertVector(bar.EndHook.GetDirection().ToArray());

			double[] axis = bar.GetBasisX().ToArray();
			cBarcode.AxisDirection = ConvertVector(axis);

			cBarcode.StartHookAngle = (int)bar.StartHook.GetAngle();
			cBarcode.StartHookLength = bar.StartHook.GetLength();

			cBarcode.EndHookAngle = (int)bar.EndHook.GetAngle();
			cBarcode.EndHookLength = bar.EndHook.GetLength();

			cBarcode.BendDiameter = bar.GetBendDiameter();
			cBarcode.MandrelDiameter = cBarcode.BendDiameter;
			// Index 0 is used for both the count and the coordinates, so a bar with no point lists
			// fails here.
			cBarcode.PointCount = bar.GetPointList(0).Count;
			cBarcode.Points = ConvertPoints(bar.GetPoints(0));
			cBarcode.OriginalPointCount = cBarcode.PointCount;
			cBarcode.OriginalPoints = (double[])cBarcode.Points.Clone();
			cBarcode.Direction = ConvertVector(bar.GetBasisX().ToArray());
			return cBarcode;
		}
		//Straight bars - End
		public Boolean IsClosedShape(BarDefinition bar)
		{
			// The explicit cast throws InvalidCastException if the bar is not a RebarBar; only the
			// six listed shape codes count as closed.
			ushort x = ((RebarBar)bar).GetShapeCode();
			if ((x == 800) || (x == 8001)
				|| (x == 8002) || (x == 9930) || (x == 9931) || (x == 9932))
				return true;
			return false;
		}

		/// <summary>
		/// Fills one BarMarkData from the bar's first point list; when isTopBot is true, the first
		/// coordinate of every point is zeroed before conversion.
		/// </summary>
		public BarMarkData ConvertShapedBar(BarDefinition bar, Boolean isTopBot)
		{
			BarMarkData barMark = new BarMarkData();
			ShapeBuilder shapeBuilder = new ShapeBuilder(shapeCode);

			int barCounter = bar.Positions.Count;
			barMark.Angle = 0.0;
			barMark.Diameter = bar.GetDiameter() * Unit;

			if ((int)bar.GetSteelType() == TransverseSteelType)
			{
				barMark.SteelName = settings.TranSteelName;
			}
			else
			{
				barMark.SteelName = settings.LongSteelName;
			}
			barMark.StartHookDirection = ConvertVector(bar.StartHook.GetDirection().ToArray());
			barMark.EndHookDirection = ConvertVector(bar.EndHook.GetDirection().ToArray());

			double[] axis = bar.GetBasisX().ToArray();
			barMark.AxisDirection = ConvertVector(axis);

			barMark.StartHookAngle = (int)bar.StartHook.GetAngle();
			barMark.StartHookLength = bar.StartHook.GetLength();

			barMark.EndHookAngle = (int)bar.EndHook.GetAngle();
			barMark.EndHookLength = bar.EndHook.GetLength();

			barMark.BendDiameter = bar.GetBendDiameter();
			barMark.MandrelDiameter = barMark.BendDiameter;
			// Closed when the first and last entries of the point list compare equal; the repeated
			// closing point is then left out of PointCount, e.g. 5 entries with last equal to
			// first give 4.
			barMark.IsClosed = (bar.GetPointList(0)[0] == bar.GetPointList(0)[bar.GetPointList(0).Count - 1]);
			if (barMark.IsClosed)
				barMark.PointCount = bar.GetPointList(0).Count - 1;
			else
				barMark.PointCount = bar.GetPointList(0).Count;
			// Raw points are taken before conversion so the top/bottom flattening below works in
			// the bar's own coordinates.
			barMark.Points = bar.GetPoints(0);
			if (isTopBot == true)
			{
				// Point indices passed to arrayHelper count from 1 in this code, hence i + 1; each
				// point keeps its second and third coordinates and gets 0 as its first.
				int pCountE = barMark.Points.GetLength(0) / 3;
				for (int i = 0; i < pCountE; i++)
					arrayHelper.SetPoint(barMark.Points, i + 1, 0, arrayHelper.GetPointY(barMark.Points, i + 1), arrayHelper.GetPointZ(barMark.Points, i + 1));
			}
			// Conversion happens after flattening, so in the untransformed case the zeroed
			// coordinate ends up as the output z.
			barMark.Points = ConvertPoints(barMark.Points);
			barMark.OriginalPointCount = barMark.PointCount;
			barMark.OriginalPoints = (double[])barMark.Points.Clone();
			// Attributes are read by position: only a first attribute named RADIUS adds its value
			// to OriginalPoints[0], the first coordinate of the first converted point; Points is
			// left unshifted.
			if (bar.Attributes.Count > 0)
			{
				BarAttribute attribute = bar.Attributes[0];
				if (attribute.GetName() == "RADIUS")
				{
					barMark.OriginalPoints[0] += attribute.GetValue();
				}
			}
			// Only a second attribute named LAPSPLICE sets LapLength; otherwise this method leaves
			// LapLength unset.
			if (bar.Attributes.Count > 1)
			{
				BarAttribute attribute = bar.Attributes[1];
				if (attribute.GetName() == "LAPSPLICE")
				{
					barMark.LapLength = attribute.GetValue();
				}
			}
			return barMark;

		}

		public BarCategory GetShapeCategory(BarDefinition bar)
		{
			// Defaults to Straight, which is also returned for a null bar, for any shapeCode other
			// than NF and for any unlisted bar shape code.
			BarCategory category = BarCategory.Straight;

			if (bar != null)
			{
				switch (shapeCode)
				{
				case eRobotRnfShapeCode.NF:
					// Throws InvalidCastException if the bar is not a RebarBar.
					ushort x = ((RebarBar)bar).GetShapeCode();
					switch (x)
					{
					case 400:
					case 420:
					case 422:
					case 429:
						return BarCategory.Bend;
					case 500:
					case 520:
					case 521:
					case 522:
						return BarCategory.Straight;
					case 624:
						return BarCategory.Polyline;
					}
					break;
				}
			}
			return category;
		}
		/// <summary>
		/// Groups consecutive equal gaps between the sorted spacing points' X values; pullBack is
		/// always (0, 0, 1) and fewer than two points give an empty list.
		/// </summary>
		public List<SpacingGroup> GetSpacingGroups(BarDefinition bar, out double[] pullBack)
		{
			//Layer applied for bars between stirrups
			List<SpacingGroup> spacingGroups = new List<SpacingGroup>();
			pullBack = new double[3] { 0, 0, 1.0 };
			if (bar.GetSpacingPoints().Count > 1)
			{
				double temp;
				// Sorting changes the order stored in the bar itself, and every later
				// GetSpacingPoints call here relies on it.
				bar.SortSpacingPoints();
				SpacingGroup group = new SpacingGroup();
				group.Start = bar.GetSpacingPoints()[0].GetX() * Unit;
				group.Spacing = bar.GetSpacingPoints()[1].GetX() * Unit - group.Start;
				group.Length = group.Spacing;
				group.Count = 1;
				// Gaps within 0.001 of the current spacing extend the group; e.g. X = 0, 100, 200,
				// 350, 500 yields (start 0, spacing 100, length 200, count 2) then (start 200,
				// spacing 150, length 300, count 3).
				for (int i = 2; i < bar.GetSpacingPoints().Count; i++)
				{
					temp = (bar.GetSpacingPoints()[i].GetX() - bar.GetSpacingPoints()[i - 1].GetX()) * Unit;
					if (System.Math.Abs(temp - group.Spacing) < 0.001)
					{
						group.Length += group.Spacing;
						group.Count += 1;
					}
					else
					{
						spacingGroups.Add(group);
						group = new SpacingGroup();
						group.Start = bar.GetSpacingPoints()[i - 1].GetX() * Unit;
						group.Spacing = temp;
						group.Length = group.Spacing;
						group.Count = 1;
					}
				}
				// Only the final group gets this extra count before it is added.
				group.Count += 1;
				spacingGroups.Add(group);
			}
			return spacingGroups;
		}

		//Get spaced layers from the spaced panel
		public List<SpacingGroup> BuildSpacingLayout(BarDefinition bar, out double[] pullBack, out bool isHTypeGeom)
		{
			// Unlike GetSpacingGroups, pullBack here is the unit direction from the first to the
			// second spacing point, and gaps are measured after transforming the points into the
			// bar's basis.
			List<SpacingGroup> spacingGroups = new List<SpacingGroup>();
			pullBack = bar.GetBasisX().ToArray();
			isHTypeGeom = false;
			if (bar.GetSpacingPoints().Count > 1)
			{
				double[] firstPoint = bar.GetSpacingPoints()[0].ToArray();
				pullBack = GeometryMath.Subtract(bar.GetSpacingPoints()[1].ToArray(), firstPoint);
				pullBack = GeometryMath.Normalize(pullBack);

				//Check if the straight bar and the wall are in H-type geometry
				double[] Tran = bar.GetBasisX().ToArray();
				// A non-custom bar is flagged as H-type when the spacing direction differs from
				// the normalized BasisX by more than 0.001 in any component; custom types are
				// never flagged.
				Tran = GeometryMath.Normalize(Tran);
				bool isCustomType = false;
				if ((int)bar.GetBarType() == CustomBarType128
					|| (int)bar.GetBarType() == CustomBarType512
					|| (int)bar.GetBarType() == CustomBarType8
					|| (int)bar.GetBarType() == CustomBarType2048
					|| (int)bar.GetBarType() == CustomBarType2
					|| (int)bar.GetBarType() == CustomBarType8192
					|| (int)bar.GetBarType() == CustomBarType32)
				{
					isCustomType = true;
				}
				if (isCustomType == false)
				{
					if (Math.Abs(pullBack[0] - Tran[0]) > 0.001
						|| Math.Abs(pullBack[1] - Tran[1]) > 0.001
						|| Math.Abs(pullBack[2] - Tran[2]) > 0.001)
					{
						isHTypeGeom = true;
					}
				}
				// Only after the comparison is pullBack moved into the export frame and
				// renormalized.
				pullBack = GeometryMath.Normalize(ConvertVector(pullBack));

				{
					SpacingGroup group = new SpacingGroup();
					// The zero-origin transform built from the bar's three basis vectors makes the
					// first transformed coordinate the distance measured along the layout.
					TransformDbl localTransform = new TransformDbl();

					localTransform.Origin = new double[3];
					localTransform.BasisX = bar.GetBasisX().ToArray();
					localTransform.BasisY = bar.GetBasisY().ToArray();
					localTransform.BasisZ = bar.GetBasisZ().ToArray();
					double[] currentPoint = new double[3];
					double[] previousPoint = new double[3];
					// Group starts are distances from the first spacing point, with the first
					// group at 0 and later starts accumulated from the actual gaps.
					currentPoint = GeometryMath.TransformPoint(bar.GetSpacingPoints()[0].ToArray(), localTransform);
					group.Start = 0;
					double position = group.Start;
					previousPoint = GeometryMath.TransformPoint(bar.GetSpacingPoints()[1].ToArray(), localTransform);
					group.Spacing = Math.Abs(previousPoint[0] - currentPoint[0]);
					group.Length = group.Spacing;
					group.Count = 1;
					position += group.Spacing;
					// E.g. local positions 0, 150, 300, 500 give (start 0, spacing 150, length
					// 300, count 2) and then (start 300, spacing 200, length 200, count 2 after
					// the final increment).
					for (int i = 2; i < bar.GetSpacingPoints().Count; i++)
					{
						currentPoint = GeometryMath.TransformPoint(bar.GetSpacingPoints()[i].ToArray(), localTransform);
						previousPoint = GeometryMath.TransformPoint(bar.GetSpacingPoints()[i - 1].ToArray(), localTransform);
						double temp = Math.Abs(currentPoint[0] - previousPoint[0]);
						if (System.Math.Abs(temp - group.Spacing) < 0.001)
						{
							group.Length += Math.Abs(group.Spacing);
							group.Count += 1;
						}
						else
						{
							group.Spacing = Math.Abs(group.Spacing);
							spacingGroups.Add(group);
							group = new SpacingGroup();
							group.Start = position;
							group.Spacing = temp;
							group.Length = Math.Abs(group.Spacing);
							group.Count = 1;
						}
						position += temp;
					}
					group.Count += 1;
					spacingGroups.Add(group);
				}
			}
			else
			{
				// With fewer than two spacing points, one group of count 1 is built whose spacing
				// and length equal the bar diameter, and pullBack is the converted BasisX.
				SpacingGroup group = new SpacingGroup();
				group.Start = 0;
				group.Spacing = bar.GetDiameter();
				group.Length = bar.GetDiameter();
				group.Count = 1;
				spacingGroups.Add(group);
				pullBack = bar.GetBasisX().ToArray();
				pullBack = GeometryMath.Normalize(ConvertVector(pullBack));
			}
			return spacingGroups;
		}
		public void SplitBarsByType(ref List<BarDefinition> bars, out List<BarPath> straightBars, out List<BarMarkData> straightHooks, out List<List<SpacingGroup>> straightLayer)
		{
			// Custom bars are flattened and converted with GetSpacingGroups, whose pullBack is
			// discarded; every other bar adds all its positions via ConvertBarsFromEnd.
			straightBars = new List<BarPath>();
			straightHooks = new List<BarMarkData>();
			straightLayer = new List<List<SpacingGroup>>();

			int count1 = 0;
			foreach (BarDefinition bar in bars)
			{
				try
				{
					//Attach the crank geometry shape to the bar data
					if ((int)bar.GetBarType() == CustomBarType128 || (int)bar.GetBarType() == CustomBarType512
						|| (int)bar.GetBarType() == CustomBarType8 || (int)bar.GetBarType() == CustomBarType2048
						|| (int)bar.GetBarType() == CustomBarType2 || (int)bar.GetBarType() == CustomBarType8192
						|| (int)bar.GetBarType() == CustomBarType32)
					{
						// straightHooks and straightLayer gain one entry each for the same bar, so
						// their indices stay aligned.
						BarMarkData barMark = ConvertShapedBar(bar, true);
						double[] pullBack = new double[] { 0, 0, 0 };
						List<SpacingGroup> spacingGroups = new List<SpacingGroup>();
						spacingGroups = GetSpacingGroups(bar, out pullBack);
						straightHooks.Add(barMark);
						straightLayer.Add(spacingGroups);
					}
					else
					{
						List<BarPath> cBarcode = ConvertBarsFromEnd(bar);
						straightBars.AddRange(cBarcode);
					}
				}
				catch (Exception)
				{
					// A failing bar is reported with its index in the list and its shape code,
					// then skipped, so the outputs simply lack it.
					System.Windows.Forms.MessageBox.Show("Bar convertion problem: bar index = " + count1 + " ShapeCode = " + ((RebarBar)bar).GetShapeCode().ToString());
				}
				count1++;
			}
		}
		public void SplitBarsWithGroups(ref List<BarDefinition> bars, out List<BarPath> straightBars, out List<List<SpacingGroup>> straightLayers, out List<double[]> straightTips, out List<BarMarkData> customBars, out List<List<SpacingGroup>> customLayer, out List<double[]> customTips)
		{
			// Custom bars fill customBars, customLayer and customTips together; plain bars fill
			// straightBars, straightLayers and straightTips with one entry per bar, so each triple
			// stays index-aligned.
			straightBars = new List<BarPath>();
			customBars = new List<BarMarkData>();
			straightLayers = new List<List<SpacingGroup>>();
			customLayer = new List<List<SpacingGroup>>();
			straightTips = new List<double[]>();
			customTips = new List<double[]>();

			int count1 = 0;
			foreach (BarDefinition bar in bars)
			{
				try
				{
					//Attach the crank geometry shape to the bar data
					if ((int)bar.GetBarType() == CustomBarType128 || (int)bar.GetBarType() == CustomBarType512
						|| (int)bar.GetBarType() == CustomBarType8 || (int)bar.GetBarType() == CustomBarType2048
						|| (int)bar.GetBarType() == CustomBarType2 || (int)bar.GetBarType() == CustomBarType8192
						|| (int)bar.GetBarType() == CustomBarType32)
					{
						// No top/bottom flattening here, unlike SplitBarsByType.
						BarMarkData cBarcode = ConvertShapedBar(bar, false);
						double[] pullBack = new double[] { 0, 0, 0 };
						bool isHTypeGeom = false;
						List<SpacingGroup> cBarLayers = BuildSpacingLayout(bar, out pullBack, out isHTypeGeom);

						// The stored tip is the spacing direction reversed, e.g. (0, 1, 0) becomes
						// (0, -1, 0).
						pullBack[0] *= -1;
						pullBack[1] *= -1;
						pullBack[2] *= -1;

						customBars.Add(cBarcode);
						customLayer.Add(cBarLayers);
						customTips.Add(pullBack);
					}
					else
					{
						double[] pullBack = new double[] { 0, 0, 0 };
						// The H-type result of BuildSpacingLayout decides below whether the kept
						// bar is turned 180 degrees about z.
						List<BarPath> cBarcode = ConvertBarsFromStart(bar);
						List<SpacingGroup> spacingGroups = new List<SpacingGroup>();
						bool rotate180z = false;
						// A bar with no positions makes the RemoveRange call below throw; the
						// catch reports it and none of the three straight lists gains an entry.
						spacingGroups = BuildSpacingLayout(bar, out pullBack, out rotate180z);
						//Only the first bar is kept, the layers describe the others
						cBarcode.RemoveRange(1, cBarcode.Count - 1);
						//Rotate 180 degrees around z so that the final layers are correct
						if (rotate180z)
						{
							// Turning about z negates both hook angles and reverses both hook
							// directions; the edited entry then replaces the list's only element.
							BarPath temp = cBarcode[0];
							temp.StartHookAngle = -temp.StartHookAngle;
							temp.EndHookAngle = -temp.EndHookAngle;

							temp.StartHookDirection = ReverseDirection(temp.StartHookDirection);
							temp.EndHookDirection = ReverseDirection(temp.EndHookDirection);

							cBarcode.RemoveAt(0);
							cBarcode.Add(temp);
						}

						straightBars.AddRange(cBarcode);
						straightLayers.Add(spacingGroups);
						straightTips.Add(pullBack);
					}
				}
				catch (Exception)
				{
					// The bar index shown counts every bar in the input list, including ones that
					// converted without error.
					System.Windows.Forms.MessageBox.Show("Bar convertion problem: bar index = " + count1 + " ShapeCode = " + ((RebarBar)bar).GetShapeCode().ToString());
				}

				count1++;
			}
		}
		private double[] ReverseDirection(double[] vector)
		{
			// The result is unit length, e.g. (0, 2, 0) becomes (0, -1, 0).
			double[] temp = GeometryMath.Normalize(vector);
			temp[0] = -temp[0];
			temp[1] = -temp[1];
			temp[2] = -temp[2];
			return temp;
		}
		private double[] ConvertPoints(double[] points)
		{
			// Works on a clone, so the caller's array is not changed; points are read as flat x,
			// y, z triples.
			double[] converted = (double[])points.Clone();
			// Integer division: a 9-value array gives (9 + 1) / 3 = 3 points.
			int countP = (points.GetLength(0) + 1) / 3;
			double[] point = new double[3];
			for (int pc = 0; pc < countP; pc++)
			{
				// With a transform, each point goes through the shared three-value buffer and is
				// written back into the clone.
				if (transform != null)
				{
					point[0] = points[pc * 3];
					point[1] = points[pc * 3 + 1];
					point[2] = points[pc * 3 + 2];
					point = GeometryMath.TransformPoint(point, transform);
					converted[pc * 3] = point[0];
					converted[pc * 3 + 1] = point[1];
					converted[pc * 3 + 2] = point[2];
				}
				else
				{
					//Move back by half of the section
					converted[pc * 3] = Unit * (points[pc * 3 + 1] - 0.5 * sectionWidth);//convert yz to xy
					// Untransformed example with width 300 and height 500: point (1000, 150, 250)
					// becomes (0, 0, 1000).
					converted[pc * 3 + 1] = Unit * (points[pc * 3 + 2] - 0.5 * sectionHeight);//convert yz to xy
					converted[pc * 3 + 2] = Unit * points[pc * 3];//convert x to z
				}
			}
			return converted;
		}
		private double[] ConvertVector(double[] vector)
		{
			// Same axis rotation as ConvertPoints but with no centring, e.g. (1, 0, 0) becomes (0,
			// 0, 1).
			double[] converted = new double[3];
			if (transform != null)
			{
				converted = GeometryMath.TransformVector(vector, transform);
			}
			else
			{
				converted[0] = vector[1];
				converted[1] = vector[2];
				converted[2] = vector[0];
			}
			return converted;
		}
		private double[] TranslatePoints(double[] points, double[] offset)
		{
			// Returns a new array with the offset added to every point; an empty input gives an
			// empty array.
			int pCount = (points.GetLength(0) + 1) / 3;
			double[] translated = new double[pCount * 3];
			if (pCount > 0)
			{
				for (int i = 1; i <= pCount; i++)
				{
					double[] point = new double[3];
					arrayHelper.CopyPoint(point, 1, points, i);
					point = vectorMath.Add(point, offset);
					arrayHelper.SetPoint(translated, i, point[0], point[1], point[2]);
				}
			}
			return translated;
		}
		/// <summary>
		/// Returns false, with null arrays and a count of 0, when the bar has no segments;
		/// otherwise it returns true with the polyline in world coordinates and segmentStarts still
		/// in the 2D layout.
		/// </summary>
		private bool BuildSegmentPolyline(BarDefinition bar, int positionIndex, int originIndex, int startHookCount, int endHookCount, bool closeLoop, bool isRing, out double[] segmentStarts, out double[] polyline, out int pointCount)
		{
			segmentStarts = null;
			pointCount = 0;
			polyline = null;

			if (bar.Segments.Count > 0)
			{
				// Walks the segments in a 2D plane from the origin with heading +X, storing each
				// segment's start and end at point index i + 1.
				segmentStarts = new double[bar.Segments.Count * 3];
				double[] segmentEnds = new double[bar.Segments.Count * 3];
				double[] direction = new double[3] { 1, 0, 0 };
				double[] position = new double[3];
				for (int i = 0; i < bar.Segments.Count; i++)
				{
					// At a bend, the position moves half the bend radius sideways (negative side
					// for a positive angle), then back along that offset rotated by the bend
					// angle, so each straight run starts past the bend.
					if (i > 0)
					{
						double[] bendOffset = vectorMath.Perpendicular(direction);
						bendOffset = vectorMath.Normalize(bendOffset);
						if (bar.Segments[i].GetAngle() > 0)
						{
							bendOffset = vectorMath.Scale(bendOffset, -0.5 * bar.Segments[i].GetRadius());
						}
						else
						{
							bendOffset = vectorMath.Scale(bendOffset, 0.5 * bar.Segments[i].GetRadius());
						}
						position = vectorMath.Add(position, bendOffset);

						bendOffset = vectorMath.Scale(bendOffset, -1);
						bendOffset = vectorMath.Rotate(bendOffset, bar.Segments[i].GetAngle());
						position = vectorMath.Add(position, bendOffset);
					}
					// The heading turns by the segment's own angle before stepping forward by the
					// segment's length.
					direction = vectorMath.Rotate(direction, bar.Segments[i].GetAngle());
					arrayHelper.CopyPoint(segmentStarts, i + 1, position, 1);
					direction = vectorMath.Normalize(direction);
					direction = vectorMath.Scale(direction, bar.Segments[i].GetLength());
					position = vectorMath.Add(position, direction);
					arrayHelper.CopyPoint(segmentEnds, i + 1, position, 1);
				}
				// Segments + 1 points, less one for each hooked end; a start hook also moves the
				// origin index back by one.
				pointCount = bar.Segments.Count + 1;

				double[] tempPoint = new double[3];
				if (startHookCount != 0)
				{
					pointCount--;
					originIndex--;
				}
				if (endHookCount != 0)
				{
					pointCount--;
				}
				//Create point set
				polyline = new double[96 + pointCount * 2 * 3];
				double[] pointA = new double[3];
				double[] pointB = new double[3];
				double[] startVector = new double[3];
				double[] endVector = new double[3];
				double[] startLine = new double[3];
				double[] endLine = new double[3];
				double[] offset;
				bool special = false;
				double[] extraPoint = new double[3];
				int index = 1;
				for (int i = 0; i < bar.Segments.Count; i++)
				{
					// With a start hook, segment 0 is skipped; without one, its start point is
					// written first.
					if (i > 0 || startHookCount == 0)
					{
						if (i == 0 && startHookCount == 0)
						{
							arrayHelper.CopyPoint(polyline, index, segmentStarts, 1);
							index++;
						}
						if (i > 0)
						{
							// startLine runs through the previous segment's end back along that
							// segment, and endLine through the next segment's start along it;
							// their intersection gives the corner.
							arrayHelper.CopyPoint(pointA, 1, segmentStarts, i);
							arrayHelper.CopyPoint(pointB, 1, segmentEnds, i);
							startVector = vectorMath.Subtract(pointA, pointB);
							startLine = vectorMath.MakeLine(pointB, startVector);
							arrayHelper.CopyPoint(pointA, 1, segmentEnds, i + 1);
							arrayHelper.CopyPoint(pointB, 1, segmentStarts, i + 1);
							endVector = vectorMath.Subtract(pointA, pointB);
							endLine = vectorMath.MakeLine(pointB, endVector);

							BarSegment segment = bar.Segments[i];
							double bendAngle = Math.Abs(segment.GetAngle());
							// A two-segment ring whose angle is within 0.1 of 2π gets 0.1 added so
							// it clears the full-circle test, e.g. 6.25 becomes 6.35.
							if (isRing && bar.Segments.Count == 2)
							{
								BarSegment ringSegment = bar.Segments[i];
								if (System.Math.Abs(ringSegment.GetAngle() - 2 * Math.PI) < 0.1)
								{
									bendAngle += 0.1;
								}
							}
							// A full turn is drawn as 32 points around a centre half the radius
							// away from the segment start, perpendicular to the accumulated
							// heading; the loop then stops, so later segments are not written.
							if (bendAngle >= 2 * Math.PI - 0.0001)
							{
								//Create a full circle
								double startAngle = 0.0;
								// The accumulated heading is the sum of the angles of all earlier
								// segments.
								for (int k = 0; k < i; k++)
								{
									startAngle += bar.Segments[k].GetAngle();
								}

								double angleStep = bendAngle / 32.0;
								double centerAngle = startAngle + 0.5 * Math.PI;
								double halfRadius = 0.5 * bar.Segments[i].GetRadius();
								arrayHelper.CopyPoint(pointA, 1, segmentStarts, i);
								arrayHelper.CopyPoint(pointB, 1, pointA, 1);
								pointB[0] = pointB[0] + halfRadius * Math.Cos(centerAngle);
								pointB[1] = pointB[1] + halfRadius * Math.Sin(centerAngle);
								startVector = vectorMath.Subtract(pointB, pointA);
								//Tangent chord angle
								double tangentAngle = 0;
								double[] firstPoint = new double[3];
								double[] chord = new double[3];
								// If points were already written, the arc is widened by twice the
								// tangent angle between the first polyline point and the centre
								// and rotated from that first point.
								if (index > 1)
								{
									arrayHelper.CopyPoint(firstPoint, 1, polyline, 1);
									chord = vectorMath.Subtract(pointA, firstPoint);
									double chordLength = vectorMath.Length(chord);
									tangentAngle = System.Math.Atan(chordLength / halfRadius);
									startVector = vectorMath.Subtract(pointB, firstPoint);
									angleStep = (bendAngle + 2 * tangentAngle) / 32.0;
									centerAngle += tangentAngle;
									arrayHelper.CopyPoint(pointA, 1, segmentStarts, i);
									arrayHelper.CopyPoint(pointB, 1, pointA, 1);
									pointB[0] = pointB[0] + halfRadius * Math.Cos(centerAngle);
									pointB[1] = pointB[1] + halfRadius * Math.Sin(centerAngle);
									startVector = vectorMath.Subtract(pointB, firstPoint);
								}
								for (int k = 0; k < 32; k++)
								{
									startVector = vectorMath.Rotate(startVector, angleStep);
									pointA = vectorMath.Add(pointB, startVector);
									arrayHelper.CopyPoint(polyline, index, pointA, 1);
									index++;
								}
								// Thirty extra points on top of the count already reserved for
								// this segment and its end.
								pointCount += 30;
								break;
							}
							// Bends of at least π: away from a hooked end, two points are written,
							// half the bend diameter out along the previous and the next run; next
							// to a hooked end, one point is written, further out by an extra bar
							// diameter.
							if (bendAngle >= Math.PI - 0.0001 && bendAngle < 2 * Math.PI)
							{
								bool pointsWritten = false;
								if ((i > 1 && startHookCount > 0) || startHookCount == 0)
								{
									if ((i < bar.Segments.Count - 1 && endHookCount > 0) || endHookCount == 0)
									{
										//Write semicircle points
										offset = vectorMath.Normalize(startVector);
										offset = vectorMath.Scale(offset, 0.5 * bar.GetBendDiameter());
										arrayHelper.CopyPoint(tempPoint, 1, segmentEnds, i);
										tempPoint = vectorMath.Add(tempPoint, offset);
										arrayHelper.SetPoint(polyline, index, tempPoint[0], tempPoint[1], 0);
										// Inserting a point at or before the origin shifts
										// originIndex so it still names the same point.
										if (originIndex >= index - 1)
										{
											originIndex++;
										}
										pointCount += 1;
										index++;

										offset = vectorMath.Normalize(endVector);
										offset = vectorMath.Scale(offset, 0.5 * bar.GetBendDiameter());
										arrayHelper.CopyPoint(tempPoint, 1, segmentStarts, i + 1);
										tempPoint = vectorMath.Add(tempPoint, offset);
										arrayHelper.SetPoint(polyline, index, tempPoint[0], tempPoint[1], 0);

										pointsWritten = true;
									}
								}
								if (!pointsWritten)
								{
									// The segment count is divided as integers before rounding,
									// e.g. 5 segments give 2, so bends up to index 2 take the
									// offset from the next segment's start.
									if (i <= System.Math.Round((double)(bar.Segments.Count / 2)))
									{
										offset = vectorMath.Normalize(endVector);
										offset = vectorMath.Scale(offset, 0.5 * bar.GetBendDiameter() + bar.GetDiameter());
										arrayHelper.CopyPoint(tempPoint, 1, segmentStarts, i + 1);
										tempPoint = vectorMath.Add(tempPoint, offset);
										arrayHelper.SetPoint(polyline, index, tempPoint[0], tempPoint[1], 0);
									}
									else
									{
										offset = vectorMath.Normalize(startVector);
										offset = vectorMath.Scale(offset, 0.5 * bar.GetBendDiameter() + bar.GetDiameter());
										arrayHelper.CopyPoint(tempPoint, 1, segmentEnds, i);
										tempPoint = vectorMath.Add(tempPoint, offset);
										arrayHelper.SetPoint(polyline, index, tempPoint[0], tempPoint[1], 0);
									}
								}
							}
							else
							{
								bool pointWritten = false;
								// Within this angle window on an open shape, an interior bend gets
								// the same single offset point instead of a corner intersection.
								if (bendAngle >= 2.324778563656447 && bendAngle <= 2.3876104167282426 && closeLoop == false)
								{
									if (i != 1 || startHookCount != 0)
									{
										if (i != bar.Segments.Count - 1 || endHookCount != 0)
										{
											if (i <= System.Math.Round((double)(bar.Segments.Count / 2)))
											{
												offset = vectorMath.Normalize(endVector);
												offset = vectorMath.Scale(offset, 0.5 * bar.GetBendDiameter() + bar.GetDiameter());
												arrayHelper.CopyPoint(tempPoint, 1, segmentStarts, i + 1);
												tempPoint = vectorMath.Add(tempPoint, offset);
												arrayHelper.SetPoint(polyline, index, tempPoint[0], tempPoint[1], 0);
											}
											else
											{
												offset = vectorMath.Normalize(startVector);
												offset = vectorMath.Scale(offset, 0.5 * bar.GetBendDiameter() + bar.GetDiameter());
												arrayHelper.CopyPoint(tempPoint, 1, segmentEnds, i);
												tempPoint = vectorMath.Add(tempPoint, offset);
												arrayHelper.SetPoint(polyline, index, tempPoint[0], tempPoint[1], 0);
											}
											pointWritten = true;
										}
									}
								}
								if (!pointWritten)
								{
									// Default corner: the intersection of the two lines, written
									// with z set to 0.
									tempPoint = vectorMath.IntersectLines(startLine, endLine);
									arrayHelper.SetPoint(polyline, index, tempPoint[0], tempPoint[1], 0);

									//With a hook at the start, keep an extra point
									tempPoint = new double[3];
									// For bend 1 without a start hook, and with originIndex 0 or
									// 1, a separate point offset by half the bend diameter plus
									// half the bar diameter is kept and later used as the origin.
									if (bendAngle >= 2.324778563656447 && bendAngle <= 2.3876104167282426 && closeLoop == false
										&& i == 1 && startHookCount == 0)
									{
										if (originIndex == 0 || originIndex == 1)
										{
											special = true;
											if (i <= System.Math.Round((double)(bar.Segments.Count / 2)))
											{
												offset = vectorMath.Normalize(endVector);
												offset = vectorMath.Scale(offset, 0.5 * bar.GetBendDiameter() + 0.5 * bar.GetDiameter());
												arrayHelper.CopyPoint(tempPoint, 1, segmentStarts, i + 1);
												tempPoint = vectorMath.Add(tempPoint, offset);
												arrayHelper.SetPoint(extraPoint, 1, tempPoint[0], tempPoint[1], 0);
											}
											else
											{
												offset = vectorMath.Normalize(startVector);
												offset = vectorMath.Scale(offset, 0.5 * bar.GetBendDiameter() + 0.5 * bar.GetDiameter());
												arrayHelper.CopyPoint(tempPoint, 1, segmentEnds, i);
												tempPoint = vectorMath.Add(tempPoint, offset);
												arrayHelper.SetPoint(extraPoint, 1, tempPoint[0], tempPoint[1], 0);
											}
										}
									}
								}
							}
							// One index step per interior bend; the two-point semicircle case
							// takes its other step earlier.
							index++;
						}
						// The last segment's end is written only when there is no end hook.
						if (i == bar.Segments.Count - 1 && endHookCount == 0)
						{
							arrayHelper.CopyPoint(polyline, index, segmentEnds, i + 1);
							index++;
						}
					}
				}
				//Reset and extend point set
				double[][] points = new double[pointCount][];
				for (int k = 0; k < pointCount; k++)
				{
					points[k] = new double[3] { polyline[k * 3], polyline[k * 3 + 1], polyline[k * 3 + 2] };
				}
				double[] resized = new double[pointCount * 3];
				for (int k = 0; k < pointCount; k++)
				{
					arrayHelper.CopyPoint(resized, k + 1, points[k], 1);
				}
				points = null;
				polyline = resized;
				// For a closed loop, the first and last points both become the intersection of the
				// line through points 1 and 2 with the line through points 4 and 5.
				if (closeLoop)
				{
					arrayHelper.CopyPoint(pointA, 1, polyline, 1);
					arrayHelper.CopyPoint(pointB, 1, polyline, 2);
					startVector = vectorMath.Subtract(pointA, pointB);
					startLine = vectorMath.MakeLine(pointA, startVector);
					arrayHelper.CopyPoint(pointA, 1, polyline, 4);
					arrayHelper.CopyPoint(pointB, 1, polyline, 5);
					endVector = vectorMath.Subtract(pointA, pointB);
					endLine = vectorMath.MakeLine(pointA, endVector);
					tempPoint = new double[3];
					tempPoint = vectorMath.IntersectLines(startLine, endLine);
					arrayHelper.SetPoint(polyline, 1, tempPoint[0], tempPoint[1], 0);
					arrayHelper.SetPoint(polyline, pointCount, tempPoint[0], tempPoint[1], 0);
				}
				// Each 2D point (x, y) becomes x times the unit BasisY plus y times the unit
				// BasisZ, and its z is ignored; e.g. (2, 3) with bases (0, 1, 0) and (0, 0, 1)
				// gives (0, 2, 3).
				double[] basisY = new double[3] { bar.GetBasisY().GetX(), bar.GetBasisY().GetY(), bar.GetBasisY().GetZ() };
				basisY = vectorMath.Normalize(basisY);
				double[] basisZ = new double[3] { bar.GetBasisZ().GetX(), bar.GetBasisZ().GetY(), bar.GetBasisZ().GetZ() };
				basisZ = vectorMath.Normalize(basisZ);
				double[] scaledY = new double[3];
				double[] scaledZ = new double[3];
				for (int i = 0; i < pointCount; i++)
				{
					arrayHelper.CopyPoint(pointA, 1, polyline, i + 1);
					scaledY = vectorMath.Scale(basisY, pointA[0]);
					scaledZ = vectorMath.Scale(basisZ, pointA[1]);
					pointB = vectorMath.Add(scaledY, scaledZ);
					arrayHelper.CopyPoint(polyline, i + 1, pointB, 1);
				}
				// The extra point goes through the same mapping so it can serve as the origin.
				if (special)
				{
					arrayHelper.CopyPoint(pointA, 1, extraPoint, 1);
					scaledY = vectorMath.Scale(basisY, pointA[0]);
					scaledZ = vectorMath.Scale(basisZ, pointA[1]);
					pointB = vectorMath.Add(scaledY, scaledZ);
					arrayHelper.CopyPoint(extraPoint, 1, pointB, 1);
				}
				// originIndex is zero-based here, hence the + 1; the extra point overrides it when
				// set.
				double[] origin = new double[3];
				arrayHelper.CopyPoint(origin, 1, polyline, originIndex + 1);
				if (special)
				{
					arrayHelper.CopyPoint(origin, 1, extraPoint, 1);
				}
				// Subtracting the origin from every point puts the chosen origin point at (0, 0,
				// 0).
				origin[0] = -origin[0];
				origin[1] = -origin[1];
				origin[2] = -origin[2];
				tempPoint = new double[3];
				for (int i = 0; i < pointCount; i++)
				{
					tempPoint = arrayHelper.GetPoint(polyline, i + 1);
					tempPoint[0] += origin[0];
					tempPoint[1] += origin[1];
					tempPoint[2] += origin[2];
					arrayHelper.CopyPoint(polyline, i + 1, tempPoint, 1);
				}

				// Finally every point is moved by the bar position chosen by positionIndex, so the
				// origin point sits exactly at that position.
				double[] insertPoint = new double[3];
				insertPoint[0] = bar.Positions[positionIndex].GetX();
				insertPoint[1] = bar.Positions[positionIndex].GetY();
				insertPoint[2] = bar.Positions[positionIndex].GetZ();
				for (int i = 0; i < pointCount; i++)
				{
					arrayHelper.CopyPoint(pointA, 1, polyline, i + 1);
					pointB = vectorMath.Add(pointA, insertPoint);
					arrayHelper.CopyPoint(polyline, i + 1, pointB, 1);
				}
				return true;
			}
			return false;
		}
	}
}
