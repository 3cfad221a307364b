using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RebarShapes3
{
	internal partial class RebarShapeCalculator : RebarPlacement2.RebarShapeGenerator
	{
		/// <summary>
		/// Signature of RebarCreated handlers; a handler receives one rebar after each successful
		/// per-entry placement in the Validate*, Check* and CheckHooked* loops.
		/// </summary>
		public delegate void RebarCreatedHandler(Autodesk.Revit.Elements.Rebar rebar);

		/// <summary>
		/// Backing delegate for RebarCreated; it is null while no handler is attached, which
		/// RaiseRebarCreated checks before invoking it.
		/// </summary>
		private RebarCreatedHandler rebarCreated;

		/// <summary>
		/// When true, each per-entry loop calls progress.Step once per entry, before the placement
		/// is attempted, so a failing entry still takes a step; the constructor sets it to false.
		/// </summary>
		private bool reportProgress;

		/// <summary>
		/// Fetched once from the extension in the constructor and used only when reportProgress is
		/// true.
		/// </summary>
		private Autodesk.REX.Common.IREXProgress progress;

		/// <summary>
		/// One int[] per AddRebarSpec or CollectPathShapes* call, holding the base generator's
		/// result for each group entry in entry order; the list index is the handle the primary
		/// Validate* methods take.
		/// </summary>
		private readonly List<int[]> rebarSpecGroups;

		/// <summary>
		/// Same layout as rebarSpecGroups but filled by AddPathRebarSpec and the CollectHookShapes*
		/// methods and read by the ValidateSecondary* methods; the two lists number their handles
		/// independently, so an index is only meaningful for the list that returned it.
		/// </summary>
		private readonly List<int[]> pathSpecGroups;

		/// <summary>
		/// Passed to GetRebarLength by Initialize; the constructor sets it to null.
		/// </summary>
		private Autodesk.Revit.Elements.Rebar rebar;

		/// <summary>
		/// Geometry group that every loop walks by index; a stored int[] is indexed by entry, so
		/// EntryCount must be the same when a group is added and when it is validated.
		/// </summary>
		private ElementAnalysis.ElementGroupAnalyzer elementGroup;

		public event RebarCreatedHandler RebarCreated
		{
			// Synchronized add and remove lock on the instance so concurrent subscriptions do not
			// lose a delegate; RaiseRebarCreated reads the field without taking this lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				rebarCreated += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				rebarCreated -= value;
			}
		}

		/// <summary>
		/// Returns the flag last set by SetReportProgress, false after construction.
		/// </summary>
		public bool LoadTypeLibrary()
		{
			return reportProgress;
		}

		/// <summary>
		/// Turns the per-entry progress.Step calls on or off for all later loops.
		/// </summary>
		public void SetReportProgress(bool a)
		{
			reportProgress = a;
		}

		/// <summary>
		/// Returns the group set by SetElementCollection, or null if none has been set.
		/// </summary>
		public ElementAnalysis.ElementGroupAnalyzer GetElementCollection()
		{
			return elementGroup;
		}

		/// <summary>
		/// Must be called before any Add*, Collect*, Validate*, Check* or CalculateBentLength call,
		/// since each of them dereferences elementGroup without a null check.
		/// </summary>
		public void SetElementCollection(ElementAnalysis.ElementGroupAnalyzer a)
		{
			elementGroup = a;
		}

		/// <summary>
		/// Starts with empty spec group lists, no element group, no rebar and progress reporting
		/// off.
		/// </summary>
		public RebarShapeCalculator(REX.Common.REXExtension Extension)
			: base(Extension)
		{
			rebar = null;
			reportProgress = false;
			rebarSpecGroups = new List<int[]>();
			pathSpecGroups = new List<int[]>();
			elementGroup = null;
			// The progress object is captured once here; the loops use this reference for every
			// later step.
			progress = Extension.System.SystemBase.Tools.Prograss;
		}

		public override void ResetLists()
		{
			if (rebarSpecGroups != null)
			{
				rebarSpecGroups.Clear();
			}
			if (pathSpecGroups != null)
			{
				pathSpecGroups.Clear();
			}
			base.ResetLists();
		}

		/// <summary>
		/// Returns what GetRebarLength gives for the rebar field.
		/// </summary>
		public double Initialize()
		{
			return GetRebarLength(rebar);
		}

		/// <summary>
		/// Estimates bar length from a flat coordinate array a, with x, y, z per point so a.Length
		/// is a multiple of 3. It sums the straight segments, then at each interior corner removes
		/// two tangent lengths and one diameter and adds a bend arc. If the group's first geometry
		/// is an arc, that total is replaced by arc sweep times radius, and whenever a first
		/// geometry exists the hook lengths for c and e are added. With a single point neither loop
		/// runs.
		/// </summary>
		public double CalculateBentLength(double[] a, Autodesk.Revit.Symbols.RebarBarType b, Autodesk.Revit.Symbols.RebarHookType c, Autodesk.Revit.Symbols.RebarHookType e)
		{
			double num = 0.0;
			double[] array = new double[3];
			double[] array2 = new double[3];
			double[] array3 = new double[3];
			// Diameter and the GetBarOffset value of bar type b feed both the corner correction
			// and the hook lengths.
			double num2 = GetBarDiameter(b);
			double num3 = GetBarOffset(b);
			// The body advances i by 2 and the header by 1, so i moves one point (3 doubles) per
			// pass and each pass adds the distance from point k to point k+1. For 3 points
			// (a.Length 9) it runs at i = 0 and i = 3, giving |p0p1| + |p1p2|.
			for (int i = 0; i < a.Length - 3; i++)
			{
				array[0] = a[i];
				i++;
				array[1] = a[i];
				i++;
				array[2] = a[i];
				array2[0] = a[i + 1];
				array2[1] = a[i + 2];
				array2[2] = a[i + 3];
				num += App.Geometry.GeometryMath.Distance(array, array2);
			}
			// Each pass reads three consecutive points: previous into array, corner into array3,
			// next into array2. For 3 points only i = 0 runs, with p1 as the corner.
			for (int i = 0; i < a.Length - 6; i++)
			{
				array[0] = a[i];
				i++;
				array[1] = a[i];
				i++;
				array[2] = a[i];
				i++;
				array3[0] = a[i];
				i++;
				array3[1] = a[i];
				i++;
				array3[2] = a[i];
				array2[0] = a[i + 1];
				array2[1] = a[i + 2];
				array2[2] = a[i + 3];
				// Unit vectors from the corner back along the incoming leg and forward along the
				// outgoing leg; their normalized sum is the corner's bisector.
				double[] array4 = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Subtract(array, array3));
				double[] array5 = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Subtract(array2, array3));
				double[] a2 = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Add(array4, array5));
				double a3 = App.Geometry.GeometryMath.Length(a2);
				double b2 = App.Geometry.GeometryMath.Length(array4);
				// Both lengths are 1 after normalizing, so this is the angle between the bisector
				// and one leg, which is half the angle between the two legs.
				double num4 = Math.Acos(App.Geometry.GeometryMath.Dot(a2, array4) / (a3 * b2));
				// Tangent length for a bend of radius (offset + diameter) / 2 is radius /
				// tan(half-angle); for a right-angle corner the half-angle is pi/4 and tan is 1,
				// so each tangent equals that radius.
				double a4 = (num3 + num2) / 2.0;
				double b3 = a4 / Math.Tan(num4);
				// Scaling a unit vector by b3 and taking its length yields |b3|, so these two
				// lines remove the tangent from each leg; the diameter is removed once more after
				// them.
				num -= App.Geometry.GeometryMath.Length(App.Geometry.GeometryMath.Scale(array4, b3));
				num -= App.Geometry.GeometryMath.Length(App.Geometry.GeometryMath.Scale(array5, b3));
				num -= num2;
				// The bend arc uses radius offset / 2 over the turning angle pi minus twice the
				// half-angle, and the 2*pi terms below cancel to radius times angle. Right angle
				// with offset 4 and diameter 1: subtract 2.5 + 2.5 + 1 = 6, add 2 * pi/2 = 3.14,
				// net -2.86.
				a4 = num3 / 2.0;
				num4 = Math.PI / 2.0 - num4;
				num += 2.0 * Math.PI * a4 * (2.0 * num4) / (2.0 * Math.PI);
				// Together with the header's ++ this moves the start forward one point, so the
				// corner of this pass becomes the previous point of the next.
				i -= 3;
			}
			// Arc handling and hooks depend only on the group's first geometry; when it is null
			// the total from the two loops is returned without hook lengths.
			REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetFirstGeometry();
			if (rEXElement != null)
			{
				if (rEXElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
				{
					REX.Common.Revit.Geometry.REXElementArc rEXElementArc = rEXElement as REX.Common.Revit.Geometry.REXElementArc;
					Autodesk.Revit.Geometry.XYZ xYZ = new Autodesk.Revit.Geometry.XYZ(a[0], a[1], a[2]);
					Autodesk.Revit.Geometry.XYZ xYZ2 = new Autodesk.Revit.Geometry.XYZ(a[a.Length - 3], a[a.Length - 2], a[a.Length - 1]);
					// X of the first point is its offset from the element start; X of the last
					// point minus GetFirstLength is its offset from the element end, negative when
					// the point lies before that length. Both are turned into angles by
					// ChordAngle.
					double x = xYZ.X;
					double x2 = xYZ2.X - elementGroup.GetFirstLength();
					Autodesk.Revit.Geometry.XYZ rvtCenterPoint = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rEXElement.rvtTransform);
					xYZ = App.Geometry.GeometryMath.TransformPoint(xYZ, rEXElement.rvtTransform);
					// Lifting the center to the first point's Z makes num5 the distance within the
					// plane of constant Z through that point.
					rvtCenterPoint.Z = xYZ.Z;
					double num5 = App.Geometry.GeometryMath.Distance(xYZ, rvtCenterPoint);
					double num6 = GetArcStartAngle(rEXElement);
					double num7 = GetArcEndAngle(rEXElement);
					num6 += ChordAngle(x, num5);
					num7 += ChordAngle(x2, num5);
					double val = 0.0;
					// Sweep from start to end angle; when start exceeds end the arc crosses angle
					// zero, so 2*pi is added. Start 6.109 (350 degrees) and end 0.175 (10 degrees)
					// give 0.175 + (6.283 - 6.109) = 0.349, i.e. 20 degrees.
					val = ((!(num6 > num7)) ? (num7 - num6) : (num7 + (2.0 * Math.PI - num6)));
					// Assignment, not addition: for an arc host the straight and corner totals
					// computed above are dropped and replaced by sweep times radius.
					num = val * num5;
				}
				// Added for both ends whether or not the first geometry is an arc; a null hook
				// type adds 0.
				num += CalculateHookLength(c, num3, num2);
				num += CalculateHookLength(e, num3, num2);
			}
			return num;
		}

		/// <summary>
		/// Takes a flat point array a and a flat vector array b, of which only the first vector is
		/// used, and builds one base spec per group entry in that entry's frame; returns the index
		/// of the new int[] in rebarSpecGroups.
		/// </summary>
		public override int AddRebarSpec(double[] a, double[] b, Autodesk.Revit.Symbols.RebarBarType c, Autodesk.Revit.Symbols.RebarHookType e, Autodesk.Revit.Symbols.RebarHookType h, RebarFields.RebarField i, RebarFields.RebarField m)
		{
			int[] array = new int[elementGroup.EntryCount];
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				// Both arrays are rebuilt on every pass, so each entry's transform is applied to
				// the local points and not to the previous entry's result.
				Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.ToXYZArray(a);
				Autodesk.Revit.Geometry.XYZArray xYZArray = App.Geometry.GeometryMath.ToXYZArray(b);
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(xYZArray[0], rvtTransform);
				// A SquareSide of exactly 0 sends the points to the polyline overload; any other
				// value sends a center, two angles and the side length to the other overload.
				if (!HasSquareSide(a2))
				{
					a2 = App.Geometry.GeometryMath.TransformPoints(a2, rvtTransform);
					// The call goes to base explicitly, so this class's own XYZArray override,
					// which would transform again and store a group of its own, is not entered.
					array[j] = base.AddRebarSpec(a2, b2, c, e, h, i, m);
					continue;
				}
				// Side and bounding box come from the local points; the center is the midpoint of
				// the box's two corner points, e.g. corners (0,0,0) and (4,2,0) give (2,1,0).
				double num = App.Geometry.GeometryMath.SquareSide(a2);
				Autodesk.Revit.Geometry.XYZArray a3 = App.Geometry.GeometryMath.BoundingBox(a2);
				Autodesk.Revit.Geometry.XYZ XYZ = new Autodesk.Revit.Geometry.XYZ(a3[0].X + (a3[1].X - a3[0].X) / 2.0, a3[0].Y + (a3[1].Y - a3[0].Y) / 2.0, a3[0].Z + (a3[1].Z - a3[0].Z) / 2.0);
				// Points and center are transformed before the angles are taken, so the start and
				// end angles are directions in the entry's frame from the center to the first and
				// last point.
				a2 = App.Geometry.GeometryMath.TransformPoints(a2, rvtTransform);
				XYZ = App.Geometry.GeometryMath.TransformPoint(XYZ, rvtTransform);
				double num2 = App.Geometry.GeometryMath.AngleOfDirection(XYZ, a2[0]);
				double num3 = App.Geometry.GeometryMath.AngleOfDirection(XYZ, a2[a2.Size - 1]);
				array[j] = base.AddRebarSpec(XYZ, num2, num3, num, b2, c, e, h, i, m);
			}
			// Appended after the loop, so the returned index is the new last position, 0 for the
			// first call after construction or ResetLists.
			rebarSpecGroups.Add(array);
			return rebarSpecGroups.Count - 1;
		}

		/// <summary>
		/// Same per-entry transform and square-side split as the flat-array AddRebarSpec, but with
		/// spec, hook and BarParameters objects and the base CollectPathShapesFromXyzWithLimit and
		/// CollectArcShapes calls. The group is stored in rebarSpecGroups, so its handle belongs to
		/// the primary Validate* methods.
		/// </summary>
		public override int CollectPathShapesWithLimit(double[] a, double[] b, RebarSpecs.RebarSpec c, RebarHooks.RebarHook e, RebarHooks.RebarHook h, RebarFields.RebarField i, RebarFields.RebarField m, RebarData2.BarParameters n)
		{
			int[] array = new int[elementGroup.EntryCount];
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.ToXYZArray(a);
				Autodesk.Revit.Geometry.XYZArray xYZArray = App.Geometry.GeometryMath.ToXYZArray(b);
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(xYZArray[0], rvtTransform);
				if (!HasSquareSide(a2))
				{
					a2 = App.Geometry.GeometryMath.TransformPoints(a2, rvtTransform);
					// Explicit base call, so this class's override below is not re-entered and no
					// second transform or group is made.
					array[j] = base.CollectPathShapesFromXyzWithLimit(a2, b2, c, e, h, i, m, n);
					continue;
				}
				double num = App.Geometry.GeometryMath.SquareSide(a2);
				Autodesk.Revit.Geometry.XYZArray a3 = App.Geometry.GeometryMath.BoundingBox(a2);
				Autodesk.Revit.Geometry.XYZ XYZ = new Autodesk.Revit.Geometry.XYZ(a3[0].X + (a3[1].X - a3[0].X) / 2.0, a3[0].Y + (a3[1].Y - a3[0].Y) / 2.0, a3[0].Z + (a3[1].Z - a3[0].Z) / 2.0);
				a2 = App.Geometry.GeometryMath.TransformPoints(a2, rvtTransform);
				XYZ = App.Geometry.GeometryMath.TransformPoint(XYZ, rvtTransform);
				double num2 = App.Geometry.GeometryMath.AngleOfDirection(XYZ, a2[0]);
				double num3 = App.Geometry.GeometryMath.AngleOfDirection(XYZ, a2[a2.Size - 1]);
				array[j] = base.CollectArcShapes(XYZ, num2, num3, num, b2, c, e, h, i, m, n);
			}
			rebarSpecGroups.Add(array);
			return rebarSpecGroups.Count - 1;
		}

		/// <summary>
		/// XYZArray form of AddRebarSpec with a single direction vector; a2 starts as a and is
		/// replaced by the transformed array, while the square branch reads side and bounding box
		/// from the local a.
		/// </summary>
		public override int AddRebarSpec(Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ b, Autodesk.Revit.Symbols.RebarBarType c, Autodesk.Revit.Symbols.RebarHookType e, Autodesk.Revit.Symbols.RebarHookType h, RebarFields.RebarField i, RebarFields.RebarField m)
		{
			int[] array = new int[elementGroup.EntryCount];
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Geometry.XYZArray a2 = a;
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(b, rvtTransform);
				if (!HasSquareSide(a2))
				{
					a2 = App.Geometry.GeometryMath.TransformPoints(a2, rvtTransform);
					array[j] = base.AddRebarSpec(a2, b2, c, e, h, i, m);
					continue;
				}
				double num = App.Geometry.GeometryMath.SquareSide(a2);
				Autodesk.Revit.Geometry.XYZArray a3 = App.Geometry.GeometryMath.BoundingBox(a2);
				Autodesk.Revit.Geometry.XYZ XYZ = new Autodesk.Revit.Geometry.XYZ(a3[0].X + (a3[1].X - a3[0].X) / 2.0, a3[0].Y + (a3[1].Y - a3[0].Y) / 2.0, a3[0].Z + (a3[1].Z - a3[0].Z) / 2.0);
				a2 = App.Geometry.GeometryMath.TransformPoints(a2, rvtTransform);
				XYZ = App.Geometry.GeometryMath.TransformPoint(XYZ, rvtTransform);
				double num2 = App.Geometry.GeometryMath.AngleOfDirection(XYZ, a2[0]);
				double num3 = App.Geometry.GeometryMath.AngleOfDirection(XYZ, a2[a.Size - 1]);
				array[j] = base.AddRebarSpec(XYZ, num2, num3, num, b2, c, e, h, i, m);
			}
			rebarSpecGroups.Add(array);
			return rebarSpecGroups.Count - 1;
		}

		/// <summary>
		/// XYZArray form of CollectPathShapesWithLimit; the result also goes into rebarSpecGroups.
		/// </summary>
		public override int CollectPathShapesFromXyzWithLimit(Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ b, RebarSpecs.RebarSpec c, RebarHooks.RebarHook e, RebarHooks.RebarHook h, RebarFields.RebarField i, RebarFields.RebarField m, RebarData2.BarParameters n)
		{
			int[] array = new int[elementGroup.EntryCount];
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Geometry.XYZArray a2 = a;
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(b, rvtTransform);
				if (!HasSquareSide(a2))
				{
					a2 = App.Geometry.GeometryMath.TransformPoints(a2, rvtTransform);
					array[j] = base.CollectPathShapesFromXyzWithLimit(a2, b2, c, e, h, i, m, n);
					continue;
				}
				double num = App.Geometry.GeometryMath.SquareSide(a2);
				Autodesk.Revit.Geometry.XYZArray a3 = App.Geometry.GeometryMath.BoundingBox(a2);
				Autodesk.Revit.Geometry.XYZ XYZ = new Autodesk.Revit.Geometry.XYZ(a3[0].X + (a3[1].X - a3[0].X) / 2.0, a3[0].Y + (a3[1].Y - a3[0].Y) / 2.0, a3[0].Z + (a3[1].Z - a3[0].Z) / 2.0);
				a2 = App.Geometry.GeometryMath.TransformPoints(a2, rvtTransform);
				XYZ = App.Geometry.GeometryMath.TransformPoint(XYZ, rvtTransform);
				double num2 = App.Geometry.GeometryMath.AngleOfDirection(XYZ, a2[0]);
				double num3 = App.Geometry.GeometryMath.AngleOfDirection(XYZ, a2[a.Size - 1]);
				array[j] = base.CollectArcShapes(XYZ, num2, num3, num, b2, c, e, h, i, m, n);
			}
			rebarSpecGroups.Add(array);
			return rebarSpecGroups.Count - 1;
		}

		/// <summary>
		/// Path specs have no square-side branch: the points are always transformed and passed as a
		/// polyline, and the group goes into pathSpecGroups for the ValidateSecondary* methods.
		/// </summary>
		public override int AddPathRebarSpec(double[] a, double[] b, Autodesk.Revit.Symbols.RebarBarType c, Autodesk.Revit.Symbols.RebarHookType e, Autodesk.Revit.Symbols.RebarHookType h, RebarFields.RebarField i, RebarFields.RebarField m)
		{
			int[] array = new int[elementGroup.EntryCount];
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.ToXYZArray(a);
				Autodesk.Revit.Geometry.XYZArray xYZArray = App.Geometry.GeometryMath.ToXYZArray(b);
				a2 = App.Geometry.GeometryMath.TransformPoints(a2, rvtTransform);
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(xYZArray[0], rvtTransform);
				array[j] = base.AddPathRebarSpec(a2, b2, c, e, h, i, m);
			}
			pathSpecGroups.Add(array);
			return pathSpecGroups.Count - 1;
		}

		/// <summary>
		/// Flat-array form with spec and hook objects; it calls the base XYZ method directly and
		/// stores the group in pathSpecGroups.
		/// </summary>
		public override int CollectHookShapesWithLimit(double[] a, double[] b, RebarSpecs.RebarSpec c, RebarHooks.RebarHook e, RebarHooks.RebarHook h, RebarFields.RebarField i, RebarFields.RebarField m, RebarData2.BarParameters n)
		{
			int[] array = new int[elementGroup.EntryCount];
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.ToXYZArray(a);
				Autodesk.Revit.Geometry.XYZArray xYZArray = App.Geometry.GeometryMath.ToXYZArray(b);
				a2 = App.Geometry.GeometryMath.TransformPoints(a2, rvtTransform);
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(xYZArray[0], rvtTransform);
				array[j] = base.CollectHookShapesFromXyzWithLimit(a2, b2, c, e, h, i, m, n);
			}
			pathSpecGroups.Add(array);
			return pathSpecGroups.Count - 1;
		}

		/// <summary>
		/// XYZArray form of AddPathRebarSpec; each entry gets the points and vector transformed by
		/// its own rvtTransform.
		/// </summary>
		public override int AddPathRebarSpec(Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ b, Autodesk.Revit.Symbols.RebarBarType c, Autodesk.Revit.Symbols.RebarHookType e, Autodesk.Revit.Symbols.RebarHookType h, RebarFields.RebarField i, RebarFields.RebarField m)
		{
			int[] array = new int[elementGroup.EntryCount];
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.TransformPoints(a, rvtTransform);
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(b, rvtTransform);
				array[j] = base.AddPathRebarSpec(a2, b2, c, e, h, i, m);
			}
			pathSpecGroups.Add(array);
			return pathSpecGroups.Count - 1;
		}

		/// <summary>
		/// XYZArray form of CollectHookShapesWithLimit, storing its group in pathSpecGroups.
		/// </summary>
		public override int CollectHookShapesFromXyzWithLimit(Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ b, RebarSpecs.RebarSpec c, RebarHooks.RebarHook e, RebarHooks.RebarHook h, RebarFields.RebarField i, RebarFields.RebarField m, RebarData2.BarParameters n)
		{
			int[] array = new int[elementGroup.EntryCount];
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.TransformPoints(a, rvtTransform);
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(b, rvtTransform);
				array[j] = base.CollectHookShapesFromXyzWithLimit(a2, b2, c, e, h, i, m, n);
			}
			pathSpecGroups.Add(array);
			return pathSpecGroups.Count - 1;
		}

		/// <summary>
		/// Consumes handle a from rebarSpecGroups: for each entry it places spec array[i] on that
		/// entry's familyInst, through the arc call with the entry's radius, transformed center and
		/// direction for arc entries, else the linear call. b, c and e pass through unchanged. The
		/// first failure returns false, leaving earlier entries placed and already notified; with
		/// EntryCount 0 the result is true.
		/// </summary>
		public bool ValidatePrimaryPath(int a, double b, double c, int e)
		{
			int[] array = rebarSpecGroups[a];
			for (int i = 0; i < elementGroup.EntryCount; i++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(i);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				if (reportProgress)
				{
					progress.Step();
				}
				if (rEXElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
				{
					REX.Common.Revit.Geometry.REXElementArc rEXElementArc = rEXElement as REX.Common.Revit.Geometry.REXElementArc;
					double num = rEXElementArc.radius;
					Autodesk.Revit.Geometry.XYZ a2 = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rvtTransform);
					// sideOrient true maps to AttributeField value 0, false to 1; the same mapping
					// is used in every loop below.
					AttributeFields.AttributeField dir = (AttributeFields.AttributeField)(rEXElementArc.sideOrient ? 0 : 1);
					if (!PlaceRebarArray(array[i], familyInst, a2, num, b, c, e, dir))
					{
						return false;
					}
				}
				else if (!PlaceLinearRebar(array[i], familyInst, b, c, e))
				{
					return false;
				}
				// Raised once per successful entry, right after its placement call.
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// Same loop as ValidatePrimaryPath but calls UpdateRotatedRebarShape for arc entries and
		/// UpdateRebarShape otherwise on the stored specs.
		/// </summary>
		public bool ValidatePrimaryPathWithLimit(int a, double b, double c, int e)
		{
			int[] array = rebarSpecGroups[a];
			for (int i = 0; i < elementGroup.EntryCount; i++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(i);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				if (reportProgress)
				{
					progress.Step();
				}
				if (rEXElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
				{
					REX.Common.Revit.Geometry.REXElementArc rEXElementArc = rEXElement as REX.Common.Revit.Geometry.REXElementArc;
					double num = rEXElementArc.radius;
					Autodesk.Revit.Geometry.XYZ a2 = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rvtTransform);
					AttributeFields.AttributeField dir = (AttributeFields.AttributeField)(rEXElementArc.sideOrient ? 0 : 1);
					if (!UpdateRotatedRebarShape(array[i], familyInst, a2, num, b, c, e, dir))
					{
						return false;
					}
				}
				else if (!UpdateRebarShape(array[i], familyInst, b, c, e))
				{
					return false;
				}
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// Like ValidatePrimaryPath, but h[i] replaces the entry's own familyInst as host when h
		/// has an element at index i; a shorter h falls back to the geometry's familyInst for the
		/// rest, and extra elements are ignored. A null h throws on h.Count.
		/// </summary>
		public bool ValidatePathWithElements(int a, double b, double c, int e, List<Autodesk.Revit.Element> h)
		{
			int[] array = rebarSpecGroups[a];
			for (int i = 0; i < elementGroup.EntryCount; i++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(i);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				if (h.Count > i)
				{
					familyInst = h[i];
				}
				if (reportProgress)
				{
					progress.Step();
				}
				if (rEXElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
				{
					REX.Common.Revit.Geometry.REXElementArc rEXElementArc = rEXElement as REX.Common.Revit.Geometry.REXElementArc;
					double num = rEXElementArc.radius;
					Autodesk.Revit.Geometry.XYZ xYZ = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rvtTransform);
					AttributeFields.AttributeField dir = (AttributeFields.AttributeField)(rEXElementArc.sideOrient ? 0 : 1);
					if (!PlaceRebarArray(array[i], familyInst, xYZ, num, b, c, e, dir))
					{
						return false;
					}
				}
				else if (!PlaceLinearRebar(array[i], familyInst, b, c, e))
				{
					return false;
				}
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// Host override from h as in ValidatePathWithElements, with the update calls of
		/// ValidatePrimaryPathWithLimit.
		/// </summary>
		public bool ValidatePathWithElementsAndLimit(int a, double b, double c, int e, List<Autodesk.Revit.Element> h)
		{
			int[] array = rebarSpecGroups[a];
			for (int i = 0; i < elementGroup.EntryCount; i++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(i);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				if (h.Count > i)
				{
					familyInst = h[i];
				}
				if (reportProgress)
				{
					progress.Step();
				}
				if (rEXElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
				{
					REX.Common.Revit.Geometry.REXElementArc rEXElementArc = rEXElement as REX.Common.Revit.Geometry.REXElementArc;
					double num = rEXElementArc.radius;
					Autodesk.Revit.Geometry.XYZ xYZ = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rvtTransform);
					AttributeFields.AttributeField dir = (AttributeFields.AttributeField)(rEXElementArc.sideOrient ? 0 : 1);
					if (!UpdateRotatedRebarShape(array[i], familyInst, xYZ, num, b, c, e, dir))
					{
						return false;
					}
				}
				else if (!UpdateRebarShape(array[i], familyInst, b, c, e))
				{
					return false;
				}
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// Reads handle a from pathSpecGroups and places with PlacePathRebarArray for arc entries
		/// and PlacePathRebar otherwise; failure and notification follow ValidatePrimaryPath.
		/// </summary>
		public bool ValidateSecondaryPath(int a, double b, double c, int e)
		{
			int[] array = pathSpecGroups[a];
			for (int i = 0; i < elementGroup.EntryCount; i++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(i);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				if (reportProgress)
				{
					progress.Step();
				}
				if (rEXElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
				{
					REX.Common.Revit.Geometry.REXElementArc rEXElementArc = rEXElement as REX.Common.Revit.Geometry.REXElementArc;
					double num = rEXElementArc.radius;
					Autodesk.Revit.Geometry.XYZ a2 = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rvtTransform);
					AttributeFields.AttributeField dir = (AttributeFields.AttributeField)(rEXElementArc.sideOrient ? 0 : 1);
					if (!PlacePathRebarArray(array[i], familyInst, a2, num, b, c, e, dir))
					{
						return false;
					}
				}
				else if (!PlacePathRebar(array[i], familyInst, b, c, e))
				{
					return false;
				}
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// pathSpecGroups counterpart of ValidatePrimaryPathWithLimit, calling
		/// UpdateRotatedFreeRebarShape and UpdateFreeRebarShape.
		/// </summary>
		public bool ValidateSecondaryPathWithLimit(int a, double b, double c, int e)
		{
			int[] array = pathSpecGroups[a];
			for (int i = 0; i < elementGroup.EntryCount; i++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(i);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				if (reportProgress)
				{
					progress.Step();
				}
				if (rEXElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
				{
					REX.Common.Revit.Geometry.REXElementArc rEXElementArc = rEXElement as REX.Common.Revit.Geometry.REXElementArc;
					double num = rEXElementArc.radius;
					Autodesk.Revit.Geometry.XYZ a2 = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rvtTransform);
					AttributeFields.AttributeField dir = (AttributeFields.AttributeField)(rEXElementArc.sideOrient ? 0 : 1);
					if (!UpdateRotatedFreeRebarShape(array[i], familyInst, a2, num, b, c, e, dir))
					{
						return false;
					}
				}
				else if (!UpdateFreeRebarShape(array[i], familyInst, b, c, e))
				{
					return false;
				}
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// ValidateSecondaryPath with the host override from h by index.
		/// </summary>
		public bool ValidateSecondaryPathWithElements(int a, double b, double c, int e, List<Autodesk.Revit.Element> h)
		{
			int[] array = pathSpecGroups[a];
			for (int i = 0; i < elementGroup.EntryCount; i++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(i);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				if (h.Count > i)
				{
					familyInst = h[i];
				}
				if (reportProgress)
				{
					progress.Step();
				}
				if (rEXElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
				{
					REX.Common.Revit.Geometry.REXElementArc rEXElementArc = rEXElement as REX.Common.Revit.Geometry.REXElementArc;
					double num = rEXElementArc.radius;
					Autodesk.Revit.Geometry.XYZ a2 = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rvtTransform);
					AttributeFields.AttributeField dir = (AttributeFields.AttributeField)(rEXElementArc.sideOrient ? 0 : 1);
					if (!PlacePathRebarArray(array[i], familyInst, a2, num, b, c, e, dir))
					{
						return false;
					}
				}
				else if (!PlacePathRebar(array[i], familyInst, b, c, e))
				{
					return false;
				}
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// ValidateSecondaryPathWithLimit with the host override from h by index.
		/// </summary>
		public bool ValidateSecondaryPathWithElementsAndLimit(int a, double b, double c, int e, List<Autodesk.Revit.Element> h)
		{
			int[] array = pathSpecGroups[a];
			for (int i = 0; i < elementGroup.EntryCount; i++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(i);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				if (h.Count > i)
				{
					familyInst = h[i];
				}
				if (reportProgress)
				{
					progress.Step();
				}
				if (rEXElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
				{
					REX.Common.Revit.Geometry.REXElementArc rEXElementArc = rEXElement as REX.Common.Revit.Geometry.REXElementArc;
					double num = rEXElementArc.radius;
					Autodesk.Revit.Geometry.XYZ a2 = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rvtTransform);
					AttributeFields.AttributeField dir = (AttributeFields.AttributeField)(rEXElementArc.sideOrient ? 0 : 1);
					if (!UpdateRotatedFreeRebarShape(array[i], familyInst, a2, num, b, c, e, dir))
					{
						return false;
					}
				}
				else if (!UpdateFreeRebarShape(array[i], familyInst, b, c, e))
				{
					return false;
				}
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// Converts a to points, uses only the first vector of b and places at once through
		/// CheckArcSegments, without storing a group.
		/// </summary>
		public bool CheckSegments(double[] a, double[] b, double c, Autodesk.Revit.Symbols.RebarBarType e, Autodesk.Revit.Symbols.RebarHookType h, Autodesk.Revit.Symbols.RebarHookType i, RebarFields.RebarField m, RebarFields.RebarField n)
		{
			Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.ToXYZArray(a);
			Autodesk.Revit.Geometry.XYZArray xYZArray = App.Geometry.GeometryMath.ToXYZArray(b);
			return CheckArcSegments(a2, xYZArray[0], c, e, h, i, m, n);
		}

		/// <summary>
		/// Same wrapper for CheckArcSegmentsWithLimit, passing the bar parameters p along.
		/// </summary>
		public bool CheckSegmentsWithLimit(double[] a, double[] b, double c, RebarSpecs.RebarSpec e, RebarHooks.RebarHook h, RebarHooks.RebarHook i, RebarFields.RebarField m, RebarFields.RebarField n, RebarData2.BarParameters p)
		{
			Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.ToXYZArray(a);
			Autodesk.Revit.Geometry.XYZArray xYZArray = App.Geometry.GeometryMath.ToXYZArray(b);
			return CheckArcSegmentsWithLimit(a2, xYZArray[0], c, e, h, i, m, n, p);
		}

		/// <summary>
		/// Same wrapper for CheckArcSegmentsWithElements, passing host list p along.
		/// </summary>
		public bool CheckSegmentsWithElements(double[] a, double[] b, double c, Autodesk.Revit.Symbols.RebarBarType e, Autodesk.Revit.Symbols.RebarHookType h, Autodesk.Revit.Symbols.RebarHookType i, RebarFields.RebarField m, RebarFields.RebarField n, List<Autodesk.Revit.Element> p)
		{
			Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.ToXYZArray(a);
			Autodesk.Revit.Geometry.XYZArray xYZArray = App.Geometry.GeometryMath.ToXYZArray(b);
			return CheckArcSegmentsWithElements(a2, xYZArray[0], c, e, h, i, m, n, p);
		}

		/// <summary>
		/// Same wrapper for CheckArcSegmentsWithElementsAndLimit.
		/// </summary>
		public bool CheckSegmentsWithElementsAndLimit(double[] a, double[] b, double c, RebarSpecs.RebarSpec e, RebarHooks.RebarHook h, RebarHooks.RebarHook i, RebarFields.RebarField m, RebarFields.RebarField n, List<Autodesk.Revit.Element> p, RebarData2.BarParameters r)
		{
			Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.ToXYZArray(a);
			Autodesk.Revit.Geometry.XYZArray xYZArray = App.Geometry.GeometryMath.ToXYZArray(b);
			return CheckArcSegmentsWithElementsAndLimit(a2, xYZArray[0], c, e, h, i, m, n, p, r);
		}

		/// <summary>
		/// Places rebar for every group entry straight from local points a and vector b, with c the
		/// local X where the entry starts, used to trim arcs. Fewer than two points returns false
		/// before any entry is touched. Arc entries get a hosted arc; others get a polyline or,
		/// when SquareSide is nonzero, a square given by center and side.
		/// </summary>
		public bool CheckArcSegments(Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ b, double c, Autodesk.Revit.Symbols.RebarBarType e, Autodesk.Revit.Symbols.RebarHookType h, Autodesk.Revit.Symbols.RebarHookType i, RebarFields.RebarField m, RebarFields.RebarField n)
		{
			if (a.Size < 2)
			{
				return false;
			}
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.TransformPoints(a, rvtTransform);
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(b, rvtTransform);
				if (reportProgress)
				{
					progress.Step();
				}
				if (rEXElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
				{
					REX.Common.Revit.Geometry.REXElementArc rEXElementArc = rEXElement as REX.Common.Revit.Geometry.REXElementArc;
					_ = rEXElementArc.radius;
					Autodesk.Revit.Geometry.XYZ a3 = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rvtTransform);
					AttributeFields.AttributeField dir = (AttributeFields.AttributeField)(rEXElementArc.sideOrient ? 0 : 1);
					double num = GetBarDiameter(e);
					// End points come from the untransformed a, so their X is measured along the
					// element's local axis. With a hook type at an end, OffsetByHalfDiameter moves
					// that end half a diameter toward the other end; the second call aims at the
					// already moved start.
					Autodesk.Revit.Geometry.XYZ ends = new Autodesk.Revit.Geometry.XYZ(a[0]);
					Autodesk.Revit.Geometry.XYZ endp = new Autodesk.Revit.Geometry.XYZ(a[a.Size - 1]);
					ends = OffsetByHalfDiameter(ends, endp, h, num);
					endp = OffsetByHalfDiameter(endp, ends, i, num);
					// With c = 0, GetLengthAt(j) = 10 and end X 9.5, num3 = -0.5, which ChordAngle
					// turns into a negative angle that reduces the end angle.
					double num2 = ends.X - c;
					double num3 = endp.X - (c + elementGroup.GetLengthAt(j));
					// The radius is the distance from the transformed start to the center lifted
					// to that start's Z, not the element's stored radius.
					ends = App.Geometry.GeometryMath.TransformPoint(ends, rvtTransform);
					a3.Z = ends.Z;
					double lengths = App.Geometry.GeometryMath.Distance(ends, a3);
					double num4 = GetArcStartAngle(rEXElement);
					double num5 = GetArcEndAngle(rEXElement);
					num4 += ChordAngle(num2, lengths);
					num5 += ChordAngle(num3, lengths);
					if (!PlaceHostedArcRebar(familyInst, a3, b2, lengths, num4, num5, dir, e, h, i, m, n))
					{
						return false;
					}
				}
				else if (!HasSquareSide(a2))
				{
					if (!PlaceHostedRebar(familyInst, a2, b2, e, h, i, m, n))
					{
						return false;
					}
				}
				else
				{
					// For a square the hosted call gets the bounding-box midpoint of the
					// transformed points and the side length instead of the points.
					double num6 = App.Geometry.GeometryMath.SquareSide(a2);
					Autodesk.Revit.Geometry.XYZArray a4 = App.Geometry.GeometryMath.BoundingBox(a2);
					Autodesk.Revit.Geometry.XYZ p = new Autodesk.Revit.Geometry.XYZ(a4[0].X + (a4[1].X - a4[0].X) / 2.0, a4[0].Y + (a4[1].Y - a4[0].Y) / 2.0, a4[0].Z + (a4[1].Z - a4[0].Z) / 2.0);
					if (!PlaceHostedRebar(familyInst, p, num6, b2, e, h, i, m, n))
					{
						return false;
					}
				}
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// Same as CheckArcSegments, but the diameter comes from the spec's GetDiameter, the ends
		/// from ComputeHookEnd, and placement from the Create* methods with bar parameters p.
		/// </summary>
		public bool CheckArcSegmentsWithLimit(Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ b, double c, RebarSpecs.RebarSpec e, RebarHooks.RebarHook h, RebarHooks.RebarHook i, RebarFields.RebarField m, RebarFields.RebarField n, RebarData2.BarParameters p)
		{
			if (a.Size < 2)
			{
				return false;
			}
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.TransformPoints(a, rvtTransform);
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(b, rvtTransform);
				if (reportProgress)
				{
					progress.Step();
				}
				if (rEXElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
				{
					REX.Common.Revit.Geometry.REXElementArc rEXElementArc = rEXElement as REX.Common.Revit.Geometry.REXElementArc;
					_ = rEXElementArc.radius;
					Autodesk.Revit.Geometry.XYZ a3 = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rvtTransform);
					AttributeFields.AttributeField dir = (AttributeFields.AttributeField)(rEXElementArc.sideOrient ? 0 : 1);
					double num = e.GetDiameter();
					Autodesk.Revit.Geometry.XYZ ends = new Autodesk.Revit.Geometry.XYZ(a[0]);
					Autodesk.Revit.Geometry.XYZ endp = new Autodesk.Revit.Geometry.XYZ(a[a.Size - 1]);
					ends = ComputeHookEnd(ends, endp, h, num);
					endp = ComputeHookEnd(endp, ends, i, num);
					double num2 = ends.X - c;
					double num3 = endp.X - (c + elementGroup.GetLengthAt(j));
					ends = App.Geometry.GeometryMath.TransformPoint(ends, rvtTransform);
					a3.Z = ends.Z;
					double lengths = App.Geometry.GeometryMath.Distance(ends, a3);
					double num4 = GetArcStartAngle(rEXElement);
					double num5 = GetArcEndAngle(rEXElement);
					num4 += ChordAngle(num2, lengths);
					num5 += ChordAngle(num3, lengths);
					if (!CreateArcRebar(familyInst, a3, b2, lengths, num4, num5, dir, e, h, i, m, n, p))
					{
						return false;
					}
				}
				else if (!HasSquareSide(a2))
				{
					if (!CreateSingleRebar(familyInst, a2, b2, e, h, i, m, n, p))
					{
						return false;
					}
				}
				else
				{
					double num6 = App.Geometry.GeometryMath.SquareSide(a2);
					Autodesk.Revit.Geometry.XYZArray a4 = App.Geometry.GeometryMath.BoundingBox(a2);
					Autodesk.Revit.Geometry.XYZ p2 = new Autodesk.Revit.Geometry.XYZ(a4[0].X + (a4[1].X - a4[0].X) / 2.0, a4[0].Y + (a4[1].Y - a4[0].Y) / 2.0, a4[0].Z + (a4[1].Z - a4[0].Z) / 2.0);
					if (!CreateSingleRebar(familyInst, p2, num6, b2, e, h, i, m, n, p))
					{
						return false;
					}
				}
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// CheckArcSegments with the host replaced by p[j] when p has an element at that index.
		/// </summary>
		public bool CheckArcSegmentsWithElements(Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ b, double c, Autodesk.Revit.Symbols.RebarBarType e, Autodesk.Revit.Symbols.RebarHookType h, Autodesk.Revit.Symbols.RebarHookType i, RebarFields.RebarField m, RebarFields.RebarField n, List<Autodesk.Revit.Element> p)
		{
			if (a.Size < 2)
			{
				return false;
			}
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				if (p.Count > j)
				{
					familyInst = p[j];
				}
				Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.TransformPoints(a, rvtTransform);
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(b, rvtTransform);
				if (reportProgress)
				{
					progress.Step();
				}
				if (rEXElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
				{
					REX.Common.Revit.Geometry.REXElementArc rEXElementArc = rEXElement as REX.Common.Revit.Geometry.REXElementArc;
					_ = rEXElementArc.radius;
					Autodesk.Revit.Geometry.XYZ a3 = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rvtTransform);
					AttributeFields.AttributeField dir = (AttributeFields.AttributeField)(rEXElementArc.sideOrient ? 0 : 1);
					double num = GetBarDiameter(e);
					Autodesk.Revit.Geometry.XYZ ends = new Autodesk.Revit.Geometry.XYZ(a[0]);
					Autodesk.Revit.Geometry.XYZ endp = new Autodesk.Revit.Geometry.XYZ(a[a.Size - 1]);
					ends = OffsetByHalfDiameter(ends, endp, h, num);
					endp = OffsetByHalfDiameter(endp, ends, i, num);
					double num2 = ends.X - c;
					double num3 = endp.X - (c + elementGroup.GetLengthAt(j));
					ends = App.Geometry.GeometryMath.TransformPoint(ends, rvtTransform);
					a3.Z = ends.Z;
					double lengths = App.Geometry.GeometryMath.Distance(ends, a3);
					double num4 = GetArcStartAngle(rEXElement);
					double num5 = GetArcEndAngle(rEXElement);
					num4 += ChordAngle(num2, lengths);
					num5 += ChordAngle(num3, lengths);
					if (!PlaceHostedArcRebar(familyInst, a3, b2, lengths, num4, num5, dir, e, h, i, m, n))
					{
						return false;
					}
				}
				else if (!HasSquareSide(a2))
				{
					if (!PlaceHostedRebar(familyInst, a2, b2, e, h, i, m, n))
					{
						return false;
					}
				}
				else
				{
					double num6 = App.Geometry.GeometryMath.SquareSide(a2);
					Autodesk.Revit.Geometry.XYZArray a4 = App.Geometry.GeometryMath.BoundingBox(a2);
					Autodesk.Revit.Geometry.XYZ p2 = new Autodesk.Revit.Geometry.XYZ(a4[0].X + (a4[1].X - a4[0].X) / 2.0, a4[0].Y + (a4[1].Y - a4[0].Y) / 2.0, a4[0].Z + (a4[1].Z - a4[0].Z) / 2.0);
					if (!PlaceHostedRebar(familyInst, p2, num6, b2, e, h, i, m, n))
					{
						return false;
					}
				}
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// CheckArcSegmentsWithLimit with the host replaced by p[j] when p has an element at that
		/// index; the bar parameters are r.
		/// </summary>
		public bool CheckArcSegmentsWithElementsAndLimit(Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ b, double c, RebarSpecs.RebarSpec e, RebarHooks.RebarHook h, RebarHooks.RebarHook i, RebarFields.RebarField m, RebarFields.RebarField n, List<Autodesk.Revit.Element> p, RebarData2.BarParameters r)
		{
			if (a.Size < 2)
			{
				return false;
			}
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				if (p.Count > j)
				{
					familyInst = p[j];
				}
				Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.TransformPoints(a, rvtTransform);
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(b, rvtTransform);
				if (reportProgress)
				{
					progress.Step();
				}
				if (rEXElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
				{
					REX.Common.Revit.Geometry.REXElementArc rEXElementArc = rEXElement as REX.Common.Revit.Geometry.REXElementArc;
					_ = rEXElementArc.radius;
					Autodesk.Revit.Geometry.XYZ a3 = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rvtTransform);
					AttributeFields.AttributeField dir = (AttributeFields.AttributeField)(rEXElementArc.sideOrient ? 0 : 1);
					double num = e.GetDiameter();
					Autodesk.Revit.Geometry.XYZ ends = new Autodesk.Revit.Geometry.XYZ(a[0]);
					Autodesk.Revit.Geometry.XYZ endp = new Autodesk.Revit.Geometry.XYZ(a[a.Size - 1]);
					ends = ComputeHookEnd(ends, endp, h, num);
					endp = ComputeHookEnd(endp, ends, i, num);
					double num2 = ends.X - c;
					double num3 = endp.X - (c + elementGroup.GetLengthAt(j));
					ends = App.Geometry.GeometryMath.TransformPoint(ends, rvtTransform);
					a3.Z = ends.Z;
					double lengths = App.Geometry.GeometryMath.Distance(ends, a3);
					double num4 = GetArcStartAngle(rEXElement);
					double num5 = GetArcEndAngle(rEXElement);
					num4 += ChordAngle(num2, lengths);
					num5 += ChordAngle(num3, lengths);
					if (!CreateArcRebar(familyInst, a3, b2, lengths, num4, num5, dir, e, h, i, m, n, r))
					{
						return false;
					}
				}
				else if (!HasSquareSide(a2))
				{
					if (!CreateSingleRebar(familyInst, a2, b2, e, h, i, m, n, r))
					{
						return false;
					}
				}
				else
				{
					double num6 = App.Geometry.GeometryMath.SquareSide(a2);
					Autodesk.Revit.Geometry.XYZArray a4 = App.Geometry.GeometryMath.BoundingBox(a2);
					Autodesk.Revit.Geometry.XYZ p2 = new Autodesk.Revit.Geometry.XYZ(a4[0].X + (a4[1].X - a4[0].X) / 2.0, a4[0].Y + (a4[1].Y - a4[0].Y) / 2.0, a4[0].Z + (a4[1].Z - a4[0].Z) / 2.0);
					if (!CreateSingleRebar(familyInst, p2, num6, b2, e, h, i, m, n, r))
					{
						return false;
					}
				}
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// Flat-array wrapper that uses only the first vector of b and places through
		/// CheckHookedArcs.
		/// </summary>
		public bool CheckHookedSegments(double[] a, double[] b, double c, double e, Autodesk.Revit.Symbols.RebarBarType h, Autodesk.Revit.Symbols.RebarBarType i, Autodesk.Revit.Symbols.RebarHookType m, Autodesk.Revit.Symbols.RebarHookType n, int p)
		{
			Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.ToXYZArray(a);
			Autodesk.Revit.Geometry.XYZArray xYZArray = App.Geometry.GeometryMath.ToXYZArray(b);
			return CheckHookedArcs(a2, xYZArray[0], c, e, h, i, m, n, p);
		}

		/// <summary>
		/// Flat-array wrapper for CheckHookedArcsWithElements, passing host list r along.
		/// </summary>
		public bool CheckHookedSegmentsWithElements(double[] a, double[] b, double c, double e, Autodesk.Revit.Symbols.RebarBarType h, Autodesk.Revit.Symbols.RebarBarType i, Autodesk.Revit.Symbols.RebarHookType m, Autodesk.Revit.Symbols.RebarHookType n, int p, List<Autodesk.Revit.Element> r)
		{
			Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.ToXYZArray(a);
			Autodesk.Revit.Geometry.XYZArray xYZArray = App.Geometry.GeometryMath.ToXYZArray(b);
			return CheckHookedArcsWithElements(a2, xYZArray[0], c, e, h, i, m, n, p, r);
		}

		/// <summary>
		/// Places area reinforcement for every entry from the transformed points and vector; unlike
		/// CheckArcSegments there is no arc or square branch, and c, e, bar types h and i, hook
		/// types m and n and p go to PlaceAreaReinforcement unchanged.
		/// </summary>
		public bool CheckHookedArcs(Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ b, double c, double e, Autodesk.Revit.Symbols.RebarBarType h, Autodesk.Revit.Symbols.RebarBarType i, Autodesk.Revit.Symbols.RebarHookType m, Autodesk.Revit.Symbols.RebarHookType n, int p)
		{
			if (a.Size < 2)
			{
				return false;
			}
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.TransformPoints(a, rvtTransform);
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(b, rvtTransform);
				if (reportProgress)
				{
					progress.Step();
				}
				if (!PlaceAreaReinforcement(familyInst, a2, b2, c, e, h, i, m, n, p))
				{
					return false;
				}
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// CheckHookedArcs with the host replaced by r[j] when r has an element at that index.
		/// </summary>
		public bool CheckHookedArcsWithElements(Autodesk.Revit.Geometry.XYZArray a, Autodesk.Revit.Geometry.XYZ b, double c, double e, Autodesk.Revit.Symbols.RebarBarType h, Autodesk.Revit.Symbols.RebarBarType i, Autodesk.Revit.Symbols.RebarHookType m, Autodesk.Revit.Symbols.RebarHookType n, int p, List<Autodesk.Revit.Element> r)
		{
			if (a.Size < 2)
			{
				return false;
			}
			for (int j = 0; j < elementGroup.EntryCount; j++)
			{
				REX.Common.Revit.Geometry.REXElement rEXElement = elementGroup.GetGeometry(j);
				REX.Common.Revit.Geometry.TransformRvt rvtTransform = rEXElement.rvtTransform;
				Autodesk.Revit.Element familyInst = rEXElement.familyInst;
				if (r.Count > j)
				{
					familyInst = r[j];
				}
				Autodesk.Revit.Geometry.XYZArray a2 = App.Geometry.GeometryMath.TransformPoints(a, rvtTransform);
				Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.TransformVector(b, rvtTransform);
				if (reportProgress)
				{
					progress.Step();
				}
				if (!PlaceAreaReinforcement(familyInst, a2, b2, c, e, h, i, m, n, p))
				{
					return false;
				}
				RaiseRebarCreated();
			}
			return true;
		}

		/// <summary>
		/// Sends handlers only the last element of GetRebars; nothing is raised when that
		/// collection is empty or no handler is attached.
		/// </summary>
		private void RaiseRebarCreated()
		{
			System.Collections.ObjectModel.ReadOnlyCollection<Autodesk.Revit.Elements.Rebar> elCollection = GetRebars();
			if (elCollection.Count > 0 && rebarCreated != null)
			{
				rebarCreated(elCollection[elCollection.Count - 1]);
			}
		}

		/// <summary>
		/// Moves point a by e/2 toward b when hook type c is not null and returns a new XYZ; with
		/// no hook a itself is returned. Example: a (0,0,0), b (10,0,0), e 1 gives (0.5,0,0).
		/// </summary>
		private Autodesk.Revit.Geometry.XYZ OffsetByHalfDiameter(Autodesk.Revit.Geometry.XYZ a, Autodesk.Revit.Geometry.XYZ b, Autodesk.Revit.Symbols.RebarHookType c, double e)
		{
			Autodesk.Revit.Geometry.XYZ b2 = App.Geometry.GeometryMath.Subtract(b, a);
			b2 = App.Geometry.GeometryMath.Normalize(b2);
			b2 = App.Geometry.GeometryMath.Scale(b2, e / 2.0);
			if (c != null)
			{
				Autodesk.Revit.Geometry.XYZ xYZ = new Autodesk.Revit.Geometry.XYZ(a);
				xYZ.X += b2.X;
				xYZ.Y += b2.Y;
				xYZ.Z += b2.Z;
				return xYZ;
			}
			return a;
		}

		/// <summary>
		/// Central angle of a chord of length a on a circle of radius b, 2 * asin(a / (2b)); a = 1,
		/// b = 1 gives 2 * asin(0.5) = pi/3. A zero radius gives 0, the sign follows a, and
		/// Math.Asin returns NaN when |a| exceeds 2b.
		/// </summary>
		private double ChordAngle(double a, double b)
		{
			double num = 0.0;
			if (b != 0.0)
			{
				num = a / 2.0 / b;
			}
			return Math.Asin(num) * 2.0;
		}

		/// <summary>
		/// Zero for a null hook type. Otherwise -b/2 + GetHookBendFactor * b/2 (the 2*pi factors
		/// cancel) + GetHookLengthFactor * c + c/2, with b the GetBarOffset value and c the
		/// diameter from CalculateBentLength. Example: b 4, c 1, bend factor pi/2, length factor 12
		/// gives -2 + 3.14 + 12 + 0.5 = 13.64.
		/// </summary>
		private double CalculateHookLength(Autodesk.Revit.Symbols.RebarHookType a, double b, double c)
		{
			double num = 0.0;
			if (a != null)
			{
				double num2 = GetHookBendFactor(a);
				num -= b / 2.0;
				num += num2 * 2.0 * Math.PI * (b / 2.0) / (2.0 * Math.PI);
				num += GetHookLengthFactor(a) * c;
				num += c / 2.0;
			}
			return num;
		}

		/// <summary>
		/// Any nonzero SquareSide, negative included, counts as square; exactly 0 selects the
		/// polyline branches of the Add, Collect and Check methods.
		/// </summary>
		private bool HasSquareSide(Autodesk.Revit.Geometry.XYZArray a)
		{
			double num = App.Geometry.GeometryMath.SquareSide(a);
			if (num != 0.0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Angle from the transformed center to the arc's start point, or to its end point when
		/// sideOrient is true; GetArcEndAngle returns the other, so the pair swaps together.
		/// Non-arc elements give 0.
		/// </summary>
		private double GetArcStartAngle(REX.Common.Revit.Geometry.REXElement a)
		{
			REX.Common.Revit.Geometry.REXElementArc rEXElementArc = a as REX.Common.Revit.Geometry.REXElementArc;
			if (rEXElementArc != null)
			{
				Autodesk.Revit.Geometry.XYZ a2 = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtStartPoint, rEXElementArc.rvtTransform);
				Autodesk.Revit.Geometry.XYZ b = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtEndPoint, rEXElementArc.rvtTransform);
				Autodesk.Revit.Geometry.XYZ p = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rEXElementArc.rvtTransform);
				double num = App.Geometry.GeometryMath.AngleOfDirection(p, a2);
				double num2 = App.Geometry.GeometryMath.AngleOfDirection(p, b);
				if (rEXElementArc.sideOrient)
				{
					return num2;
				}
				return num;
			}
			return 0.0;
		}

		/// <summary>
		/// Mirror of GetArcStartAngle: the end point's angle unless sideOrient is true, then the
		/// start point's; 0 for non-arc elements.
		/// </summary>
		private double GetArcEndAngle(REX.Common.Revit.Geometry.REXElement a)
		{
			REX.Common.Revit.Geometry.REXElementArc rEXElementArc = a as REX.Common.Revit.Geometry.REXElementArc;
			if (rEXElementArc != null)
			{
				Autodesk.Revit.Geometry.XYZ a2 = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtStartPoint, rEXElementArc.rvtTransform);
				Autodesk.Revit.Geometry.XYZ b = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtEndPoint, rEXElementArc.rvtTransform);
				Autodesk.Revit.Geometry.XYZ p = App.Geometry.GeometryMath.TransformPoint(rEXElementArc.rvtCenterPoint, rEXElementArc.rvtTransform);
				double num = App.Geometry.GeometryMath.AngleOfDirection(p, a2);
				double num2 = App.Geometry.GeometryMath.AngleOfDirection(p, b);
				if (rEXElementArc.sideOrient)
				{
					return num;
				}
				return num2;
			}
			return 0.0;
		}
	}
}
