/*
 * Computes and validates reinforcing bar layouts over the host elements held by the RebarProcessor
 * assigned to Elements. The Add methods make one base-class call per element, after moving the
 * input points and normal through that element's rvtTransform. They store the per-element results
 * as an int array and return that array's position in shapeResults or curveResults. The Check
 * methods take that position back and run a base check per element, branching on whether the
 * element is an arc, while the Validate and spacing methods run the same per-element loop directly
 * from points. Every loop steps the progress tool when ReportProgress is set, raises
 * RebarGenerated after each element that passes, and stops at the first element that fails.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Symbols;
using REX.Common;
using REX.Common.Revit.Geometry;
using aLhRkBPcBg8KjvEHj8y;
using Dw4dZePXRJxkc4IZBbr;
using MrByhDcAwkaPSROYu6o;
using RebarGeometry;
using s;
using ac;
using SgpYFIExWLvXqQRiRhc;
using YMUp6HPUTBNiUJ7S23k;

namespace RebarShapes
{
	internal partial class RebarCalculator : RebarLengthBase
	{
		/// <summary>
		/// Starts with no elements and empty result lists. Elements must be assigned before calling
		/// any Add, Check, Validate or ComputeBentShapeLength method, because each of them
		/// dereferences this.elements. The progress tool is read from the extension once here and
		/// reused by every loop.
		/// </summary>
		public RebarCalculator(REXExtension Extension) : base(Extension)
		{
			this.rebar = null;
			this.reportProgress = false;
			this.shapeResults = new List<int[]>();
			this.curveResults = new List<int[]>();
			this.elements = null;
			this.progress = Extension.System.SystemBase.Tools.Prograss;
		}

		public event RebarCalculator.ProgressHandler RebarGenerated
		{
			// MethodImplOptions.Synchronized locks on this instance, so concurrent subscribe and
			// unsubscribe calls cannot lose a handler from the combined delegate. The event itself
			// is invoked only from RaiseRebarGenerated.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.rebarGenerated += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.rebarGenerated -= value;
			}
		}

		/// <summary>
		/// When true, each per-element loop calls progress.Step once per element, before that
		/// element's check runs, and also for the element whose check then fails. A caller sizing a
		/// progress bar should therefore allow up to one step per element for each call.
		/// </summary>
		public bool ReportProgress
		{
			get
			{
				return this.reportProgress;
			}
			set
			{
				this.reportProgress = value;
			}
		}

		/// <summary>
		/// Every looping method reads its element count from s0sPuKOyc5 and each element from hh(i)
		/// on this object. Replacing it between an Add call and the matching Check call can leave
		/// the stored per-element arrays out of step with the elements.
		/// </summary>
		public RebarProcessor Elements
		{
			get
			{
				return this.elements;
			}
			set
			{
				this.elements = value;
			}
		}

		/// <summary>
		/// Each list is cleared before the base state, so every index previously returned by an Add
		/// method stops being valid; using one afterwards makes the Check methods index an empty
		/// list and throw ArgumentOutOfRangeException.
		/// </summary>
		public override void ClearResults()
		{
			if (this.shapeResults != null)
			{
				this.shapeResults.Clear();
			}
			if (this.curveResults != null)
			{
				this.curveResults.Clear();
			}
			base.ClearResults();
		}

		public double GetRebarLength()
		{
			return base.vt(this.rebar);
		}

		/// <summary>
		/// points is a flat list of x, y, z triples, so its length should be a multiple of 3. The
		/// result is built in stages: segment terms are summed, a correction is applied at each
		/// interior corner, and then an arc override and hook terms are added when hg() returns an
		/// element. For example, 9 values give 3 points, 2 segment terms and 1 corner correction,
		/// while 6 values give 1 segment term and no corner.
		/// </summary>
		public double ComputeBentShapeLength(double[] points, RebarBarType barType, RebarHookType startHook, RebarHookType endHook)
		{
			double result = 0.0;
			double[] start = new double[3];
			double[] end = new double[3];
			double[] corner = new double[3];
			double fullDiameter = this.jfoSg2we8(barType);
			double num = base.vq(barType);
			// Walks consecutive point pairs and adds e5duFHfRX of each pair. The bound Length - 3
			// stops at the last pair, so index i + 5 never passes the end of the array.
			for (int i = 0; i < points.Length - 3; i += 3)
			{
				start[0] = points[i];
				start[1] = points[i + 1];
				start[2] = points[i + 2];
				end[0] = points[i + 3];
				end[1] = points[i + 4];
				end[2] = points[i + 5];
				result += RebarGeometry2.e5duFHfRX(start, end);
			}
			// Each pass uses three consecutive points with the middle one as the corner. The bound
			// Length - 6 keeps index j + 8 inside the array, so a path of only two points skips
			// this loop entirely.
			for (int j = 0; j < points.Length - 6; j += 3)
			{
				start[0] = points[j];
				start[1] = points[j + 1];
				start[2] = points[j + 2];
				corner[0] = points[j + 3];
				corner[1] = points[j + 4];
				corner[2] = points[j + 5];
				end[0] = points[j + 6];
				end[1] = points[j + 7];
				end[2] = points[j + 8];
				double[] toStart = RebarGeometry2.psJaAh7GH(RebarGeometry2.fElsOkiwM(start, corner));
				double[] toEnd = RebarGeometry2.psJaAh7GH(RebarGeometry2.fElsOkiwM(end, corner));
				double[] bisector = RebarGeometry2.psJaAh7GH(RebarGeometry2.fsNd3sj09(toStart, toEnd));
				double num4 = RebarGeometry2.sn(bisector);
				double num5 = RebarGeometry2.sn(toStart);
				// num6 is Math.Acos of IRbORosN8 divided by the product of the two sn values.
				// Math.Acos yields radians in [0, π], and it returns NaN when the ratio falls
				// outside [-1, 1].
				double num6 = Math.Acos(RebarGeometry2.IRbORosN8(bisector, toStart) / (num4 * num5));
				// dV is half the sum of num (from vq) and fullDiameter. Dividing it by tan(num6)
				// gives the amount num7 that scales both corner vectors in the two subtractions
				// below.
				double dV = (num + fullDiameter) / 2.0;
				double num7 = dV / Math.Tan(num6);
				result -= RebarGeometry2.sn(RebarGeometry2.Zt8Ui5iF7(toStart, num7));
				result -= RebarGeometry2.sn(RebarGeometry2.Zt8Ui5iF7(toEnd, num7));
				// After the two scaled vector terms are removed, one fullDiameter is also
				// subtracted for each corner.
				result -= fullDiameter;
				double radius = num / 2.0;
				// num6 is replaced by its complement before the arc term. In that term the 2π
				// factors cancel, leaving radius × 2 × num6, which is num × num6. For example, num
				// = 0.1 and a complement of π/4 add 0.1 × 0.7854 ≈ 0.0785.
				num6 = 1.5707963267948966 - num6;
				result += 6.283185307179586 * radius * (2.0 * num6) / 6.283185307179586;
			}
			// When hg() returns null, both the arc override and the hook allowances are skipped,
			// so the result is just the segment and corner sum.
			REXElement rexelement = this.elements.hg();
			if (rexelement != null)
			{
				// For an arc element the straight-line result computed above is thrown away:
				// result is overwritten with sweep × radius and not added to.
				if (rexelement.typeCurveObj == REXCurveType.IS_ARC)
				{
					REXElementArc rexelementArc = rexelement as REXElementArc;
					XYZ on = new XYZ(points[0], points[1], points[2]);
					XYZ xyz = new XYZ(points[3], points[4], points[5]);
					double x = on.X;
					// The end abscissa is reduced by hk() while the start abscissa is used as is;
					// these two X values feed ChordAngle below.
					double x2 = xyz.X - this.elements.hk();
					XYZ rvtCenterPoint = rexelementArc.rvtCenterPoint;
					on = RebarGeometry2.ss(on, rexelement.rvtTransform);
					// The center's Z is forced to the transformed start point's Z so that
					// oSW27XKOD is measured within the plane of that point.
					rvtCenterPoint.Z = on.Z;
					double dMinRad = RebarGeometry2.oSW27XKOD(on, rvtCenterPoint);
					double num8 = this.GetStartAngle(rexelement);
					double num9 = this.GetEndAngle(rexelement);
					// Each end angle is widened by the angle of a chord whose length is that end's
					// X value on a circle of radius dMinRad.
					num8 += this.ChordAngle(x, dMinRad);
					num9 += this.ChordAngle(x2, dMinRad);
					double num10 = 0.0;
					// When the start angle is past the end angle, the sweep wraps through 2π. For
					// example, start 5.5 and end 0.5 give 0.5 + (6.2832 − 5.5) ≈ 1.2832 rad, not
					// −5.0.
					if (num8 > num9)
					{
						num10 = num9 + (6.283185307179586 - num8);
					}
					else
					{
						num10 = num9 - num8;
					}
					result = num10 * dMinRad;
				}
				// Hooks are added after the arc override, so their allowance survives in both the
				// arc and the non-arc cases; a null hook adds 0.
				result += this.GetHookLength(startHook, num, fullDiameter);
				result += this.GetHookLength(endHook, num, fullDiameter);
			}
			return result;
		}

		/// <summary>
		/// Produces one base result per element and keeps them together. The returned value is the
		/// position of that int array in shapeResults, and only the CheckShapeClearance family
		/// accepts it.
		/// </summary>
		public override int AddShapeResults(double[] points, double[] normals, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions)
		{
			int[] array = new int[this.elements.s0sPuKOyc5()];
			for (int i = 0; i < this.elements.s0sPuKOyc5(); i++)
			{
				// The flat arrays are converted again on every pass, so each element's transform
				// is applied to the caller's coordinates rather than to coordinates already moved
				// for an earlier element.
				XYZArray xyzarray = RebarGeometry2.tl(points);
				XYZArray xyzarray2 = RebarGeometry2.tl(normals);
				REXElement rexelement = this.elements.hh(i);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				XYZ xyz = RebarGeometry2.S0y19nIuu(xyzarray2[0], rvtTransform);
				// The arc test uses the untransformed points. When SCSPHpKtp7 is non-zero, the
				// same value is passed on as arcSweep.
				if (!this.IsArc(xyzarray))
				{
					xyzarray = RebarGeometry2.sq(xyzarray, rvtTransform);
					array[i] = base.AddShapeResults(xyzarray, xyz, barType, startHook, endHook, startOptions, endOptions);
				}
				else
				{
					double arcSweep = RebarGeometry2.SCSPHpKtp7(xyzarray);
					XYZArray midPt = RebarGeometry2.VZbPcVcvr3(xyzarray);
					// The center is the average of the two points returned by VZbPcVcvr3. For
					// example, (0,0,0) and (2,4,0) give (1,2,0).
					XYZ arcCenter = new XYZ(midPt[0].X + (midPt[1].X - midPt[0].X) / 2.0, midPt[0].Y + (midPt[1].Y - midPt[0].Y) / 2.0, midPt[0].Z + (midPt[1].Z - midPt[0].Z) / 2.0);
					// The center is computed in the input frame and then moved with cGfAoM5f5.
					// Start and end angles are then taken from the moved center to the moved first
					// and last points, so both angles are in the same frame.
					xyzarray = RebarGeometry2.sq(xyzarray, rvtTransform);
					arcCenter = RebarGeometry2.cGfAoM5f5(arcCenter, rvtTransform);
					double startAngle = RebarGeometry2.IXWPE6KDEO(arcCenter, xyzarray[0]);
					double endAngle = RebarGeometry2.IXWPE6KDEO(arcCenter, xyzarray[xyzarray.Size - 1]);
					array[i] = base.AddShapeResults(arcCenter, startAngle, endAngle, arcSweep, xyz, barType, startHook, endHook, startOptions, endOptions);
				}
			}
			// The slot for element i holds that element's base result, so array length equals the
			// element count at this moment.
			this.shapeResults.Add(array);
			return this.shapeResults.Count - 1;
		}

		/// <summary>
		/// Follows the same per-element flow as the double[] AddShapeResults, but passes barSpec,
		/// the hook objects and bendSettings to the WithContext base overloads instead of a bar
		/// type and hook types.
		/// </summary>
		public override int AddShapeResultsWithContext(double[] points, double[] normals, RebarBarSpec barSpec, dLhlLNcap7M8Ksy6jyS startHook, dLhlLNcap7M8Ksy6jyS endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions, BendSettings bendSettings)
		{
			int[] array = new int[this.elements.s0sPuKOyc5()];
			for (int i = 0; i < this.elements.s0sPuKOyc5(); i++)
			{
				XYZArray xyzarray = RebarGeometry2.tl(points);
				XYZArray xyzarray2 = RebarGeometry2.tl(normals);
				REXElement rexelement = this.elements.hh(i);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				XYZ xyz = RebarGeometry2.S0y19nIuu(xyzarray2[0], rvtTransform);
				if (!this.IsArc(xyzarray))
				{
					xyzarray = RebarGeometry2.sq(xyzarray, rvtTransform);
					array[i] = base.AddShapeResultsWithContext(xyzarray, xyz, barSpec, startHook, endHook, startOptions, endOptions, bendSettings);
				}
				else
				{
					double arcSweep = RebarGeometry2.SCSPHpKtp7(xyzarray);
					XYZArray midPt = RebarGeometry2.VZbPcVcvr3(xyzarray);
					XYZ arcCenter = new XYZ(midPt[0].X + (midPt[1].X - midPt[0].X) / 2.0, midPt[0].Y + (midPt[1].Y - midPt[0].Y) / 2.0, midPt[0].Z + (midPt[1].Z - midPt[0].Z) / 2.0);
					xyzarray = RebarGeometry2.sq(xyzarray, rvtTransform);
					arcCenter = RebarGeometry2.cGfAoM5f5(arcCenter, rvtTransform);
					double startAngle = RebarGeometry2.IXWPE6KDEO(arcCenter, xyzarray[0]);
					double endAngle = RebarGeometry2.IXWPE6KDEO(arcCenter, xyzarray[xyzarray.Size - 1]);
					array[i] = base.AddShapeResultsWithContext(arcCenter, startAngle, endAngle, arcSweep, xyz, barSpec, startHook, endHook, startOptions, endOptions, bendSettings);
				}
			}
			this.shapeResults.Add(array);
			return this.shapeResults.Count - 1;
		}

		/// <summary>
		/// The caller's XYZArray is used directly for every element instead of being rebuilt from
		/// doubles. Only the first normal handling differs: a single normal is passed in rather
		/// than taken from a normals array.
		/// </summary>
		public override int AddShapeResults(XYZArray points, XYZ normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions)
		{
			int[] array = new int[this.elements.s0sPuKOyc5()];
			for (int i = 0; i < this.elements.s0sPuKOyc5(); i++)
			{
				REXElement rexelement = this.elements.hh(i);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				XYZArray xyzarray = points;
				XYZ xyz = RebarGeometry2.S0y19nIuu(normal, rvtTransform);
				if (!this.IsArc(xyzarray))
				{
					xyzarray = RebarGeometry2.sq(xyzarray, rvtTransform);
					array[i] = base.AddShapeResults(xyzarray, xyz, barType, startHook, endHook, startOptions, endOptions);
				}
				else
				{
					double arcSweep = RebarGeometry2.SCSPHpKtp7(xyzarray);
					XYZArray midPt = RebarGeometry2.VZbPcVcvr3(xyzarray);
					XYZ arcCenter = new XYZ(midPt[0].X + (midPt[1].X - midPt[0].X) / 2.0, midPt[0].Y + (midPt[1].Y - midPt[0].Y) / 2.0, midPt[0].Z + (midPt[1].Z - midPt[0].Z) / 2.0);
					xyzarray = RebarGeometry2.sq(xyzarray, rvtTransform);
					arcCenter = RebarGeometry2.cGfAoM5f5(arcCenter, rvtTransform);
					double startAngle = RebarGeometry2.IXWPE6KDEO(arcCenter, xyzarray[0]);
					// The last index is taken from the original points size, which is the same
					// array length the transformed array was produced from.
					double endAngle = RebarGeometry2.IXWPE6KDEO(arcCenter, xyzarray[points.Size - 1]);
					array[i] = base.AddShapeResults(arcCenter, startAngle, endAngle, arcSweep, xyz, barType, startHook, endHook, startOptions, endOptions);
				}
			}
			this.shapeResults.Add(array);
			return this.shapeResults.Count - 1;
		}

		/// <summary>
		/// Same as the XYZArray AddShapeResults, but routed to the WithContext base overloads with
		/// barSpec and bendSettings.
		/// </summary>
		public override int AddShapeResultsWithContext(XYZArray points, XYZ normal, RebarBarSpec barSpec, dLhlLNcap7M8Ksy6jyS startHook, dLhlLNcap7M8Ksy6jyS endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions, BendSettings bendSettings)
		{
			int[] array = new int[this.elements.s0sPuKOyc5()];
			for (int i = 0; i < this.elements.s0sPuKOyc5(); i++)
			{
				REXElement rexelement = this.elements.hh(i);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				XYZArray xyzarray = points;
				XYZ xyz = RebarGeometry2.S0y19nIuu(normal, rvtTransform);
				if (!this.IsArc(xyzarray))
				{
					xyzarray = RebarGeometry2.sq(xyzarray, rvtTransform);
					array[i] = base.AddShapeResultsWithContext(xyzarray, xyz, barSpec, startHook, endHook, startOptions, endOptions, bendSettings);
				}
				else
				{
					double arcSweep = RebarGeometry2.SCSPHpKtp7(xyzarray);
					XYZArray midPt = RebarGeometry2.VZbPcVcvr3(xyzarray);
					XYZ arcCenter = new XYZ(midPt[0].X + (midPt[1].X - midPt[0].X) / 2.0, midPt[0].Y + (midPt[1].Y - midPt[0].Y) / 2.0, midPt[0].Z + (midPt[1].Z - midPt[0].Z) / 2.0);
					xyzarray = RebarGeometry2.sq(xyzarray, rvtTransform);
					arcCenter = RebarGeometry2.cGfAoM5f5(arcCenter, rvtTransform);
					double startAngle = RebarGeometry2.IXWPE6KDEO(arcCenter, xyzarray[0]);
					double endAngle = RebarGeometry2.IXWPE6KDEO(arcCenter, xyzarray[points.Size - 1]);
					array[i] = base.AddShapeResultsWithContext(arcCenter, startAngle, endAngle, arcSweep, xyz, barSpec, startHook, endHook, startOptions, endOptions, bendSettings);
				}
			}
			this.shapeResults.Add(array);
			return this.shapeResults.Count - 1;
		}

		/// <summary>
		/// Curve results have no arc branch: every element's transformed points and normal go
		/// straight to base.AddCurveResults.
		/// </summary>
		public override int AddCurveResults(double[] points, double[] normals, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions)
		{
			int[] array = new int[this.elements.s0sPuKOyc5()];
			for (int i = 0; i < this.elements.s0sPuKOyc5(); i++)
			{
				REXElement rexelement = this.elements.hh(i);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				XYZArray xyzarray = RebarGeometry2.tl(points);
				XYZArray xyzarray2 = RebarGeometry2.tl(normals);
				xyzarray = RebarGeometry2.sq(xyzarray, rvtTransform);
				XYZ f = RebarGeometry2.S0y19nIuu(xyzarray2[0], rvtTransform);
				array[i] = base.AddCurveResults(xyzarray, f, barType, startHook, endHook, startOptions, endOptions);
			}
			// curveResults is kept separate from shapeResults, so an index returned here is only
			// meaningful to the CheckCurveClearance family.
			this.curveResults.Add(array);
			return this.curveResults.Count - 1;
		}

		public override int AddCurveResultsWithContext(double[] points, double[] normals, RebarBarSpec barSpec, dLhlLNcap7M8Ksy6jyS startHook, dLhlLNcap7M8Ksy6jyS endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions, BendSettings bendSettings)
		{
			int[] array = new int[this.elements.s0sPuKOyc5()];
			for (int i = 0; i < this.elements.s0sPuKOyc5(); i++)
			{
				REXElement rexelement = this.elements.hh(i);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				XYZArray xyzarray = RebarGeometry2.tl(points);
				XYZArray xyzarray2 = RebarGeometry2.tl(normals);
				xyzarray = RebarGeometry2.sq(xyzarray, rvtTransform);
				XYZ f = RebarGeometry2.S0y19nIuu(xyzarray2[0], rvtTransform);
				array[i] = base.AddCurveResultsWithContext(xyzarray, f, barSpec, startHook, endHook, startOptions, endOptions, bendSettings);
			}
			this.curveResults.Add(array);
			return this.curveResults.Count - 1;
		}

		/// <summary>
		/// Transforms the caller's array once per element with that element's transform and stores
		/// one base result per element in curveResults.
		/// </summary>
		public override int AddCurveResults(XYZArray points, XYZ normal, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions)
		{
			int[] array = new int[this.elements.s0sPuKOyc5()];
			for (int i = 0; i < this.elements.s0sPuKOyc5(); i++)
			{
				REXElement rexelement = this.elements.hh(i);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				XYZArray curv = RebarGeometry2.sq(points, rvtTransform);
				XYZ f2 = RebarGeometry2.S0y19nIuu(normal, rvtTransform);
				array[i] = base.AddCurveResults(curv, f2, barType, startHook, endHook, startOptions, endOptions);
			}
			this.curveResults.Add(array);
			return this.curveResults.Count - 1;
		}

		/// <summary>
		/// Same as the XYZArray AddCurveResults, routed to the WithContext base overload with
		/// barSpec and bendSettings.
		/// </summary>
		public override int AddCurveResultsWithContext(XYZArray points, XYZ normal, RebarBarSpec barSpec, dLhlLNcap7M8Ksy6jyS startHook, dLhlLNcap7M8Ksy6jyS endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions, BendSettings bendSettings)
		{
			int[] array = new int[this.elements.s0sPuKOyc5()];
			for (int i = 0; i < this.elements.s0sPuKOyc5(); i++)
			{
				REXElement rexelement = this.elements.hh(i);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				XYZArray curv = RebarGeometry2.sq(points, rvtTransform);
				XYZ f2 = RebarGeometry2.S0y19nIuu(normal, rvtTransform);
				array[i] = base.AddCurveResultsWithContext(curv, f2, barSpec, startHook, endHook, startOptions, endOptions, bendSettings);
			}
			this.curveResults.Add(array);
			return this.curveResults.Count - 1;
		}

		/// <summary>
		/// resultIndex must come from an AddShapeResults call made since the last ClearResults. The
		/// stored array has one slot per element counted at that time, so the element count must
		/// not have grown, or array[j] throws.
		/// </summary>
		public bool CheckShapeClearance(int resultIndex, double offset, double spacing, int count)
		{
			int[] array = this.shapeResults[resultIndex];
			for (int j = 0; j < this.elements.s0sPuKOyc5(); j++)
			{
				REXElement rexelement = this.elements.hh(j);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element familyInst = rexelement.familyInst;
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				// Arc hosts are checked against their radius and transformed center. sideOrient
				// true maps to BendSide.Left and false to BendSide.Right. All other hosts use the
				// straight-element check.
				if (rexelement.typeCurveObj == REXCurveType.IS_ARC)
				{
					REXElementArc curv = rexelement as REXElementArc;
					double radius = curv.radius;
					XYZ localCenterPoint = RebarGeometry2.cGfAoM5f5(curv.rvtCenterPoint, rvtTransform);
					BendSide sideOrientation = curv.sideOrient ? BendSide.Left : BendSide.Right;
					// The first failing element ends the loop with false. Later elements are not
					// visited, and nothing done by base calls for earlier elements is undone.
					if (!base.v63k66c1GK(array[j], familyInst, localCenterPoint, radius, offset, spacing, count, sideOrientation))
					{
						return false;
					}
				}
				else if (!base.i03kN2iLDG(array[j], familyInst, offset, spacing, count))
				{
					return false;
				}
				// Raised only after the element's check succeeds, so subscribers see one
				// notification per passing element.
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// Identical loop to CheckShapeClearance, but with the jCpkh0DZkp and bh6kHYXD43 base
		/// checks in place of v63k66c1GK and i03kN2iLDG.
		/// </summary>
		public bool CheckShapeClearanceVariant(int resultIndex, double offset, double spacing, int count)
		{
			int[] array = this.shapeResults[resultIndex];
			for (int j = 0; j < this.elements.s0sPuKOyc5(); j++)
			{
				REXElement rexelement = this.elements.hh(j);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element familyInst = rexelement.familyInst;
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				if (rexelement.typeCurveObj == REXCurveType.IS_ARC)
				{
					REXElementArc curv = rexelement as REXElementArc;
					double radius = curv.radius;
					XYZ localCenterPoint = RebarGeometry2.cGfAoM5f5(curv.rvtCenterPoint, rvtTransform);
					BendSide sideOrientation = curv.sideOrient ? BendSide.Left : BendSide.Right;
					if (!base.jCpkh0DZkp(array[j], familyInst, localCenterPoint, radius, offset, spacing, count, sideOrientation))
					{
						return false;
					}
				}
				else if (!base.bh6kHYXD43(array[j], familyInst, offset, spacing, count))
				{
					return false;
				}
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// hostElements overrides, position by position, the element passed to the base check,
		/// while the transform, curve type and arc data still come from the REXElement. The list
		/// must be non-null, and a list shorter than the element count falls back to familyInst for
		/// the remaining positions.
		/// </summary>
		public bool CheckShapeClearanceWithElements(int resultIndex, double offset, double spacing, int count, List<Element> hostElements)
		{
			int[] array = this.shapeResults[resultIndex];
			for (int j = 0; j < this.elements.s0sPuKOyc5(); j++)
			{
				REXElement rexelement = this.elements.hh(j);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element element = rexelement.familyInst;
				if (hostElements.Count > j)
				{
					element = hostElements[j];
				}
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				if (rexelement.typeCurveObj == REXCurveType.IS_ARC)
				{
					REXElementArc curv = rexelement as REXElementArc;
					double radius = curv.radius;
					XYZ localCenterPoint = RebarGeometry2.cGfAoM5f5(curv.rvtCenterPoint, rvtTransform);
					BendSide sideOrientation = curv.sideOrient ? BendSide.Left : BendSide.Right;
					if (!base.v63k66c1GK(array[j], element, localCenterPoint, radius, offset, spacing, count, sideOrientation))
					{
						return false;
					}
				}
				else if (!base.i03kN2iLDG(array[j], element, offset, spacing, count))
				{
					return false;
				}
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// Combines the host override of CheckShapeClearanceWithElements with the jCpkh0DZkp and
		/// bh6kHYXD43 checks of the variant.
		/// </summary>
		public bool CheckShapeClearanceVariantWithElements(int resultIndex, double offset, double spacing, int count, List<Element> hostElements)
		{
			int[] array = this.shapeResults[resultIndex];
			for (int j = 0; j < this.elements.s0sPuKOyc5(); j++)
			{
				REXElement rexelement = this.elements.hh(j);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element element = rexelement.familyInst;
				if (hostElements.Count > j)
				{
					element = hostElements[j];
				}
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				if (rexelement.typeCurveObj == REXCurveType.IS_ARC)
				{
					REXElementArc curv = rexelement as REXElementArc;
					double radius = curv.radius;
					XYZ localCenterPoint = RebarGeometry2.cGfAoM5f5(curv.rvtCenterPoint, rvtTransform);
					BendSide sideOrientation = curv.sideOrient ? BendSide.Left : BendSide.Right;
					if (!base.jCpkh0DZkp(array[j], element, localCenterPoint, radius, offset, spacing, count, sideOrientation))
					{
						return false;
					}
				}
				else if (!base.bh6kHYXD43(array[j], element, offset, spacing, count))
				{
					return false;
				}
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// Reads its per-element results from curveResults, so resultIndex must come from an
		/// AddCurveResults call. It pairs rq8kyXEOcU for arc hosts with hMikKRiGep for the others.
		/// </summary>
		public bool CheckCurveClearance(int resultIndex, double offset, double spacing, int count)
		{
			int[] array = this.curveResults[resultIndex];
			for (int j = 0; j < this.elements.s0sPuKOyc5(); j++)
			{
				REXElement rexelement = this.elements.hh(j);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element familyInst = rexelement.familyInst;
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				if (rexelement.typeCurveObj == REXCurveType.IS_ARC)
				{
					REXElementArc curv = rexelement as REXElementArc;
					double radius = curv.radius;
					XYZ localCenterPoint = RebarGeometry2.cGfAoM5f5(curv.rvtCenterPoint, rvtTransform);
					BendSide sideOrientation = curv.sideOrient ? BendSide.Left : BendSide.Right;
					if (!base.rq8kyXEOcU(array[j], familyInst, localCenterPoint, radius, offset, spacing, count, sideOrientation))
					{
						return false;
					}
				}
				else if (!base.hMikKRiGep(array[j], familyInst, offset, spacing, count))
				{
					return false;
				}
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// Curve counterpart of the shape variant, using PqMkZdd5D0 for arc hosts and bLfkDDCSw8
		/// otherwise.
		/// </summary>
		public bool CheckCurveClearanceVariant(int resultIndex, double offset, double spacing, int count)
		{
			int[] array = this.curveResults[resultIndex];
			for (int j = 0; j < this.elements.s0sPuKOyc5(); j++)
			{
				REXElement rexelement = this.elements.hh(j);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element familyInst = rexelement.familyInst;
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				if (rexelement.typeCurveObj == REXCurveType.IS_ARC)
				{
					REXElementArc curv = rexelement as REXElementArc;
					double radius = curv.radius;
					XYZ localCenterPoint = RebarGeometry2.cGfAoM5f5(curv.rvtCenterPoint, rvtTransform);
					BendSide sideOrientation = curv.sideOrient ? BendSide.Left : BendSide.Right;
					if (!base.PqMkZdd5D0(array[j], familyInst, localCenterPoint, radius, offset, spacing, count, sideOrientation))
					{
						return false;
					}
				}
				else if (!base.bLfkDDCSw8(array[j], familyInst, offset, spacing, count))
				{
					return false;
				}
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// Curve check with the per-position hostElements override described for
		/// CheckShapeClearanceWithElements.
		/// </summary>
		public bool CheckCurveClearanceWithElements(int resultIndex, double offset, double spacing, int count, List<Element> hostElements)
		{
			int[] array = this.curveResults[resultIndex];
			for (int j = 0; j < this.elements.s0sPuKOyc5(); j++)
			{
				REXElement rexelement = this.elements.hh(j);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element element = rexelement.familyInst;
				if (hostElements.Count > j)
				{
					element = hostElements[j];
				}
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				if (rexelement.typeCurveObj == REXCurveType.IS_ARC)
				{
					REXElementArc curv = rexelement as REXElementArc;
					double radius = curv.radius;
					XYZ localCenterPoint = RebarGeometry2.cGfAoM5f5(curv.rvtCenterPoint, rvtTransform);
					BendSide sideOrientation = curv.sideOrient ? BendSide.Left : BendSide.Right;
					if (!base.rq8kyXEOcU(array[j], element, localCenterPoint, radius, offset, spacing, count, sideOrientation))
					{
						return false;
					}
				}
				else if (!base.hMikKRiGep(array[j], element, offset, spacing, count))
				{
					return false;
				}
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// Curve variant check with the per-position hostElements override.
		/// </summary>
		public bool CheckCurveClearanceVariantWithElements(int resultIndex, double offset, double spacing, int count, List<Element> hostElements)
		{
			int[] array = this.curveResults[resultIndex];
			for (int j = 0; j < this.elements.s0sPuKOyc5(); j++)
			{
				REXElement rexelement = this.elements.hh(j);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element element = rexelement.familyInst;
				if (hostElements.Count > j)
				{
					element = hostElements[j];
				}
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				if (rexelement.typeCurveObj == REXCurveType.IS_ARC)
				{
					REXElementArc curv = rexelement as REXElementArc;
					double radius = curv.radius;
					XYZ localCenterPoint = RebarGeometry2.cGfAoM5f5(curv.rvtCenterPoint, rvtTransform);
					BendSide sideOrientation = curv.sideOrient ? BendSide.Left : BendSide.Right;
					if (!base.PqMkZdd5D0(array[j], element, localCenterPoint, radius, offset, spacing, count, sideOrientation))
					{
						return false;
					}
				}
				else if (!base.bLfkDDCSw8(array[j], element, offset, spacing, count))
				{
					return false;
				}
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// Thin wrapper: converts the flat arrays with tl and passes on only the first converted
		/// normal, so any further normals are ignored.
		/// </summary>
		public bool CheckPathClearance(double[] points, double[] normals, double startOffset, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions)
		{
			XYZArray curvs = RebarGeometry2.tl(points);
			XYZArray xyzarray = RebarGeometry2.tl(normals);
			return this.ValidatePath(curvs, xyzarray[0], startOffset, barType, startHook, endHook, startOptions, endOptions);
		}

		/// <summary>
		/// Same wrapper for ValidatePathWithOptions; the first converted normal is the only one
		/// used.
		/// </summary>
		public bool CheckPathClearanceWithOptions(double[] points, double[] normals, double startOffset, RebarBarSpec barSpec, dLhlLNcap7M8Ksy6jyS startHook, dLhlLNcap7M8Ksy6jyS endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions, BendSettings bendSettings)
		{
			XYZArray f = RebarGeometry2.tl(points);
			XYZArray xyzarray = RebarGeometry2.tl(normals);
			return this.ValidatePathWithOptions(f, xyzarray[0], startOffset, barSpec, startHook, endHook, startOptions, endOptions, bendSettings);
		}

		/// <summary>
		/// Same wrapper for ValidatePathWithElements, forwarding hostElements unchanged.
		/// </summary>
		public bool CheckPathClearanceWithElements(double[] points, double[] normals, double startOffset, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions, List<Element> hostElements)
		{
			XYZArray f = RebarGeometry2.tl(points);
			XYZArray xyzarray = RebarGeometry2.tl(normals);
			return this.ValidatePathWithElements(f, xyzarray[0], startOffset, barType, startHook, endHook, startOptions, endOptions, hostElements);
		}

		/// <summary>
		/// Same wrapper for ValidatePathWithElementsAndOptions, forwarding hostElements and
		/// bendSettings.
		/// </summary>
		public bool CheckPathClearanceWithElementsAndOptions(double[] points, double[] normals, double startOffset, RebarBarSpec barSpec, dLhlLNcap7M8Ksy6jyS startHook, dLhlLNcap7M8Ksy6jyS endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions, List<Element> hostElements, BendSettings bendSettings)
		{
			XYZArray f = RebarGeometry2.tl(points);
			XYZArray xyzarray = RebarGeometry2.tl(normals);
			return this.ValidatePathWithElementsAndOptions(f, xyzarray[0], startOffset, barSpec, startHook, endHook, startOptions, endOptions, hostElements, bendSettings);
		}

		/// <summary>
		/// Checks the path against every element and chooses one of three base calls per element:
		/// one when the host is an arc, one when the path itself is straight, and one when the path
		/// is an arc. It returns true only if every element passes.
		/// </summary>
		public bool ValidatePath(XYZArray points, XYZ normal, double startOffset, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions)
		{
			// Fewer than two points is rejected before any element is visited, so no progress step
			// or event happens.
			if (points.Size < 2)
			{
				return false;
			}
			for (int i = 0; i < this.elements.s0sPuKOyc5(); i++)
			{
				REXElement rexelement = this.elements.hh(i);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element familyInst = rexelement.familyInst;
				// The path and normal are transformed afresh for each element from the caller's
				// untransformed inputs.
				XYZArray xyzarray = RebarGeometry2.sq(points, rvtTransform);
				XYZ xyz = RebarGeometry2.S0y19nIuu(normal, rvtTransform);
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				// For arc hosts, the hook offsets and X offsets below are computed from the
				// untransformed points; only the adjusted start point is transformed afterwards.
				if (rexelement.typeCurveObj == REXCurveType.IS_ARC)
				{
					REXElementArc curv = rexelement as REXElementArc;
					XYZ localCenterPoint = RebarGeometry2.cGfAoM5f5(curv.rvtCenterPoint, rvtTransform);
					BendSide sideOrientation = curv.sideOrient ? BendSide.Left : BendSide.Right;
					double num = this.jfoSg2we8(barType);
					XYZ xyz2 = new XYZ(points[0]);
					XYZ xyz3 = new XYZ(points[points.Size - 1]);
					// The order matters: the start is moved first, and the end is then offset away
					// from the already moved start rather than from the original one.
					xyz2 = this.OffsetForHook(xyz2, xyz3, startHook, num);
					xyz3 = this.OffsetForHook(xyz3, xyz2, endHook, num);
					// Both values are X distances from startOffset, and the end is also shifted by
					// oe1RHGkN7(i). For example, start X 0.5 with startOffset 0.2 gives 0.3.
					double num2 = xyz2.X - startOffset;
					double num3 = xyz3.X - (startOffset + this.elements.oe1RHGkN7(i));
					xyz2 = RebarGeometry2.cGfAoM5f5(xyz2, rvtTransform);
					// Flattening the center onto the start point's Z keeps the radius from
					// oSW27XKOD within that point's plane.
					localCenterPoint.Z = xyz2.Z;
					double minimalBendRadius = RebarGeometry2.oSW27XKOD(xyz2, localCenterPoint);
					double num4 = this.GetStartAngle(rexelement);
					double num5 = this.GetEndAngle(rexelement);
					// ChordAngle turns each X offset into an extra angle on that radius. With the
					// 0.3 example and radius 3, this is 2·asin(0.05) ≈ 0.1000 rad.
					num4 += this.ChordAngle(num2, minimalBendRadius);
					num5 += this.ChordAngle(num3, minimalBendRadius);
					if (!base.kvtkoFVNap(familyInst, localCenterPoint, xyz, minimalBendRadius, num4, num5, sideOrientation, barType, startHook, endHook, startOptions, endOptions))
					{
						return false;
					}
				}
				else if (!this.IsArc(xyzarray))
				{
					if (!base.ND8kwBXtr6(familyInst, xyzarray, xyz, barType, startHook, endHook, startOptions, endOptions))
					{
						return false;
					}
				}
				else
				{
					// An arc path is checked by its sweep and the center computed as the average
					// of VZbPcVcvr3's two points, using the transformed points from this element.
					double arcSweep = RebarGeometry2.SCSPHpKtp7(xyzarray);
					XYZArray midPt = RebarGeometry2.VZbPcVcvr3(xyzarray);
					XYZ value = new XYZ(midPt[0].X + (midPt[1].X - midPt[0].X) / 2.0, midPt[0].Y + (midPt[1].Y - midPt[0].Y) / 2.0, midPt[0].Z + (midPt[1].Z - midPt[0].Z) / 2.0);
					if (!base.ND8kwBXtr6(familyInst, value, arcSweep, xyz, barType, startHook, endHook, startOptions, endOptions))
					{
						return false;
					}
				}
				// Raised after each element that passes, as in the clearance checks.
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// Same three-way branching as ValidatePath, but it uses barSpec, the hook objects and
		/// bendSettings throughout.
		/// </summary>
		public bool ValidatePathWithOptions(XYZArray points, XYZ normal, double startOffset, RebarBarSpec barSpec, dLhlLNcap7M8Ksy6jyS startHook, dLhlLNcap7M8Ksy6jyS endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions, BendSettings bendSettings)
		{
			if (points.Size < 2)
			{
				return false;
			}
			for (int i = 0; i < this.elements.s0sPuKOyc5(); i++)
			{
				REXElement rexelement = this.elements.hh(i);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element familyInst = rexelement.familyInst;
				XYZArray xyzarray = RebarGeometry2.sq(points, rvtTransform);
				XYZ xyz = RebarGeometry2.S0y19nIuu(normal, rvtTransform);
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				if (rexelement.typeCurveObj == REXCurveType.IS_ARC)
				{
					REXElementArc curv = rexelement as REXElementArc;
					XYZ localCenterPoint = RebarGeometry2.cGfAoM5f5(curv.rvtCenterPoint, rvtTransform);
					BendSide sideOrientation = curv.sideOrient ? BendSide.Left : BendSide.Right;
					// The value passed to the hook offset comes from barSpec.is2BNqv4t(), and the
					// endpoints go through gk in the same start-then-end order as in ValidatePath.
					double num = barSpec.is2BNqv4t();
					XYZ xyz2 = new XYZ(points[0]);
					XYZ xyz3 = new XYZ(points[points.Size - 1]);
					xyz2 = this.gk(xyz2, xyz3, startHook, num);
					xyz3 = this.gk(xyz3, xyz2, endHook, num);
					double num2 = xyz2.X - startOffset;
					double num3 = xyz3.X - (startOffset + this.elements.oe1RHGkN7(i));
					xyz2 = RebarGeometry2.cGfAoM5f5(xyz2, rvtTransform);
					localCenterPoint.Z = xyz2.Z;
					double minimalBendRadius = RebarGeometry2.oSW27XKOD(xyz2, localCenterPoint);
					double num4 = this.GetStartAngle(rexelement);
					double num5 = this.GetEndAngle(rexelement);
					num4 += this.ChordAngle(num2, minimalBendRadius);
					num5 += this.ChordAngle(num3, minimalBendRadius);
					if (!base.cbekL4TuRp(familyInst, localCenterPoint, xyz, minimalBendRadius, num4, num5, sideOrientation, barSpec, startHook, endHook, startOptions, endOptions, bendSettings))
					{
						return false;
					}
				}
				else if (!this.IsArc(xyzarray))
				{
					if (!base.__n747cafc10aac2fcf437ca41f(familyInst, xyzarray, xyz, barSpec, startHook, endHook, startOptions, endOptions, bendSettings))
					{
						return false;
					}
				}
				else
				{
					double arcSweep = RebarGeometry2.SCSPHpKtp7(xyzarray);
					XYZArray midPt = RebarGeometry2.VZbPcVcvr3(xyzarray);
					XYZ value = new XYZ(midPt[0].X + (midPt[1].X - midPt[0].X) / 2.0, midPt[0].Y + (midPt[1].Y - midPt[0].Y) / 2.0, midPt[0].Z + (midPt[1].Z - midPt[0].Z) / 2.0);
					if (!base.__n747cafc10aac2fcf437ca41f(familyInst, value, arcSweep, xyz, barSpec, startHook, endHook, startOptions, endOptions, bendSettings))
					{
						return false;
					}
				}
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// ValidatePath with the per-position hostElements override; the list must be non-null.
		/// </summary>
		public bool ValidatePathWithElements(XYZArray points, XYZ normal, double startOffset, RebarBarType barType, RebarHookType startHook, RebarHookType endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions, List<Element> hostElements)
		{
			if (points.Size < 2)
			{
				return false;
			}
			for (int i = 0; i < this.elements.s0sPuKOyc5(); i++)
			{
				REXElement rexelement = this.elements.hh(i);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element element = rexelement.familyInst;
				if (hostElements.Count > i)
				{
					element = hostElements[i];
				}
				XYZArray xyzarray = RebarGeometry2.sq(points, rvtTransform);
				XYZ xyz = RebarGeometry2.S0y19nIuu(normal, rvtTransform);
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				if (rexelement.typeCurveObj == REXCurveType.IS_ARC)
				{
					REXElementArc curv = rexelement as REXElementArc;
					XYZ localCenterPoint = RebarGeometry2.cGfAoM5f5(curv.rvtCenterPoint, rvtTransform);
					BendSide sideOrientation = curv.sideOrient ? BendSide.Left : BendSide.Right;
					double num = this.jfoSg2we8(barType);
					XYZ xyz2 = new XYZ(points[0]);
					XYZ xyz3 = new XYZ(points[points.Size - 1]);
					xyz2 = this.OffsetForHook(xyz2, xyz3, startHook, num);
					xyz3 = this.OffsetForHook(xyz3, xyz2, endHook, num);
					double num2 = xyz2.X - startOffset;
					double num3 = xyz3.X - (startOffset + this.elements.oe1RHGkN7(i));
					xyz2 = RebarGeometry2.cGfAoM5f5(xyz2, rvtTransform);
					localCenterPoint.Z = xyz2.Z;
					double minimalBendRadius = RebarGeometry2.oSW27XKOD(xyz2, localCenterPoint);
					double num4 = this.GetStartAngle(rexelement);
					double num5 = this.GetEndAngle(rexelement);
					num4 += this.ChordAngle(num2, minimalBendRadius);
					num5 += this.ChordAngle(num3, minimalBendRadius);
					if (!base.kvtkoFVNap(element, localCenterPoint, xyz, minimalBendRadius, num4, num5, sideOrientation, barType, startHook, endHook, startOptions, endOptions))
					{
						return false;
					}
				}
				else if (!this.IsArc(xyzarray))
				{
					if (!base.ND8kwBXtr6(element, xyzarray, xyz, barType, startHook, endHook, startOptions, endOptions))
					{
						return false;
					}
				}
				else
				{
					double arcSweep = RebarGeometry2.SCSPHpKtp7(xyzarray);
					XYZArray midPt = RebarGeometry2.VZbPcVcvr3(xyzarray);
					XYZ value = new XYZ(midPt[0].X + (midPt[1].X - midPt[0].X) / 2.0, midPt[0].Y + (midPt[1].Y - midPt[0].Y) / 2.0, midPt[0].Z + (midPt[1].Z - midPt[0].Z) / 2.0);
					if (!base.ND8kwBXtr6(element, value, arcSweep, xyz, barType, startHook, endHook, startOptions, endOptions))
					{
						return false;
					}
				}
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// ValidatePathWithOptions with the per-position hostElements override; the list must be
		/// non-null.
		/// </summary>
		public bool ValidatePathWithElementsAndOptions(XYZArray points, XYZ normal, double startOffset, RebarBarSpec barSpec, dLhlLNcap7M8Ksy6jyS startHook, dLhlLNcap7M8Ksy6jyS endHook, RebarLayoutOptions startOptions, RebarLayoutOptions endOptions, List<Element> hostElements, BendSettings bendSettings)
		{
			if (points.Size < 2)
			{
				return false;
			}
			for (int i = 0; i < this.elements.s0sPuKOyc5(); i++)
			{
				REXElement rexelement = this.elements.hh(i);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element element = rexelement.familyInst;
				if (hostElements.Count > i)
				{
					element = hostElements[i];
				}
				XYZArray xyzarray = RebarGeometry2.sq(points, rvtTransform);
				XYZ xyz = RebarGeometry2.S0y19nIuu(normal, rvtTransform);
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				if (rexelement.typeCurveObj == REXCurveType.IS_ARC)
				{
					REXElementArc curv = rexelement as REXElementArc;
					XYZ localCenterPoint = RebarGeometry2.cGfAoM5f5(curv.rvtCenterPoint, rvtTransform);
					BendSide sideOrientation = curv.sideOrient ? BendSide.Left : BendSide.Right;
					double num = barSpec.is2BNqv4t();
					XYZ xyz2 = new XYZ(points[0]);
					XYZ xyz3 = new XYZ(points[points.Size - 1]);
					xyz2 = this.gk(xyz2, xyz3, startHook, num);
					xyz3 = this.gk(xyz3, xyz2, endHook, num);
					double num2 = xyz2.X - startOffset;
					double num3 = xyz3.X - (startOffset + this.elements.oe1RHGkN7(i));
					xyz2 = RebarGeometry2.cGfAoM5f5(xyz2, rvtTransform);
					localCenterPoint.Z = xyz2.Z;
					double minimalBendRadius = RebarGeometry2.oSW27XKOD(xyz2, localCenterPoint);
					double num4 = this.GetStartAngle(rexelement);
					double num5 = this.GetEndAngle(rexelement);
					num4 += this.ChordAngle(num2, minimalBendRadius);
					num5 += this.ChordAngle(num3, minimalBendRadius);
					if (!base.cbekL4TuRp(element, localCenterPoint, xyz, minimalBendRadius, num4, num5, sideOrientation, barSpec, startHook, endHook, startOptions, endOptions, bendSettings))
					{
						return false;
					}
				}
				else if (!this.IsArc(xyzarray))
				{
					if (!base.__n747cafc10aac2fcf437ca41f(element, xyzarray, xyz, barSpec, startHook, endHook, startOptions, endOptions, bendSettings))
					{
						return false;
					}
				}
				else
				{
					double arcSweep = RebarGeometry2.SCSPHpKtp7(xyzarray);
					XYZArray midPt = RebarGeometry2.VZbPcVcvr3(xyzarray);
					XYZ value = new XYZ(midPt[0].X + (midPt[1].X - midPt[0].X) / 2.0, midPt[0].Y + (midPt[1].Y - midPt[0].Y) / 2.0, midPt[0].Z + (midPt[1].Z - midPt[0].Z) / 2.0);
					if (!base.__n747cafc10aac2fcf437ca41f(element, value, arcSweep, xyz, barSpec, startHook, endHook, startOptions, endOptions, bendSettings))
					{
						return false;
					}
				}
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// Converts the flat arrays and uses only the first normal before delegating to
		/// ValidateSpacing.
		/// </summary>
		public bool CheckSpacingPath(double[] points, double[] normals, double spacing, double distance, RebarBarType mainBarType, RebarBarType secondBarType, RebarHookType startHook, RebarHookType endHook, int count)
		{
			XYZArray curv = RebarGeometry2.tl(points);
			XYZArray xyzarray = RebarGeometry2.tl(normals);
			return this.ValidateSpacing(curv, xyzarray[0], spacing, distance, mainBarType, secondBarType, startHook, endHook, count);
		}

		/// <summary>
		/// Same as CheckSpacingPath, forwarding hostElements.
		/// </summary>
		public bool CheckSpacingPathWithElements(double[] points, double[] normals, double spacing, double distance, RebarBarType mainBarType, RebarBarType secondBarType, RebarHookType startHook, RebarHookType endHook, int count, List<Element> hostElements)
		{
			XYZArray curv = RebarGeometry2.tl(points);
			XYZArray xyzarray = RebarGeometry2.tl(normals);
			return this.ValidateSpacingWithElements(curv, xyzarray[0], spacing, distance, mainBarType, secondBarType, startHook, endHook, count, hostElements);
		}

		/// <summary>
		/// A single base check, F91kjOyNI0, runs per element on the transformed path and normal
		/// with both bar types; there is no arc branch here. The first failure returns false.
		/// </summary>
		public bool ValidateSpacing(XYZArray points, XYZ normal, double spacing, double distance, RebarBarType mainBarType, RebarBarType secondBarType, RebarHookType startHook, RebarHookType endHook, int count)
		{
			if (points.Size < 2)
			{
				return false;
			}
			for (int j = 0; j < this.elements.s0sPuKOyc5(); j++)
			{
				REXElement rexelement = this.elements.hh(j);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element familyInst = rexelement.familyInst;
				XYZArray curv = RebarGeometry2.sq(points, rvtTransform);
				XYZ direction = RebarGeometry2.S0y19nIuu(normal, rvtTransform);
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				if (!base.F91kjOyNI0(familyInst, curv, direction, spacing, distance, mainBarType, secondBarType, startHook, endHook, count))
				{
					return false;
				}
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// ValidateSpacing with the per-position hostElements override.
		/// </summary>
		public bool ValidateSpacingWithElements(XYZArray points, XYZ normal, double spacing, double distance, RebarBarType mainBarType, RebarBarType secondBarType, RebarHookType startHook, RebarHookType endHook, int count, List<Element> hostElements)
		{
			if (points.Size < 2)
			{
				return false;
			}
			for (int j = 0; j < this.elements.s0sPuKOyc5(); j++)
			{
				REXElement rexelement = this.elements.hh(j);
				TransformRvt rvtTransform = rexelement.rvtTransform;
				Element element = rexelement.familyInst;
				if (hostElements.Count > j)
				{
					element = hostElements[j];
				}
				XYZArray curv = RebarGeometry2.sq(points, rvtTransform);
				XYZ direction = RebarGeometry2.S0y19nIuu(normal, rvtTransform);
				if (this.reportProgress)
				{
					this.progress.Step();
				}
				if (!base.F91kjOyNI0(element, curv, direction, spacing, distance, mainBarType, secondBarType, startHook, endHook, count))
				{
					return false;
				}
				this.RaiseRebarGenerated();
			}
			return true;
		}

		/// <summary>
		/// Hands subscribers the last item of the cWIPsWXxrR collection. Nothing is raised when the
		/// collection is empty or no handler is attached, and if no new item was appended since the
		/// last call, the same item is passed again.
		/// </summary>
		private void RaiseRebarGenerated()
		{
			ReadOnlyCollection<Rebar> readOnlyCollection = this.cWIPsWXxrR();
			if (readOnlyCollection.Count > 0 && this.rebarGenerated != null)
			{
				this.rebarGenerated(readOnlyCollection[readOnlyCollection.Count - 1]);
			}
		}

		/// <summary>
		/// Builds a vector from the DAKhnsFZ2, isIwk6sTQ and rM8R08iHc chain between e and b,
		/// scaled with i / 2. The vector is added to a copy of b only when a hook is given;
		/// otherwise b itself is returned unchanged.
		/// </summary>
		private XYZ OffsetForHook(XYZ b, XYZ e, RebarHookType h, double i)
		{
			XYZ xyz = RebarGeometry2.DAKhnsFZ2(e, b);
			xyz = RebarGeometry2.isIwk6sTQ(xyz);
			xyz = RebarGeometry2.rM8R08iHc(xyz, i / 2.0);
			// With a null hook the endpoint stays put, so a path without hooks keeps its original
			// X values for the chord angles.
			if (h != null)
			{
				XYZ result = new XYZ(b);
				result.X += xyz.X;
				result.Y += xyz.Y;
				result.Z += xyz.Z;
				return result;
			}
			return b;
		}

		/// <summary>
		/// Returns the angle subtended by a chord of length b on a circle of radius e, 2·asin(b /
		/// 2e). For example, b = 1 and e = 1 give 2·asin(0.5) ≈ 1.0472 rad.
		/// </summary>
		private double ChordAngle(double b, double e)
		{
			double num = 0.0;
			// A zero radius gives ratio 0 and therefore angle 0 instead of a division by zero. A
			// chord longer than the diameter makes Math.Asin return NaN.
			if (e != 0.0)
			{
				num = b / 2.0 / e;
			}
			double num2 = Math.Asin(num);
			return num2 * 2.0;
		}

		/// <summary>
		/// A null hook contributes 0. Otherwise the total is xhXHAqhti(b)·e/2 − e/2 + vs(b)·h +
		/// h/2. For example, xhXHAqhti = 1.5708 and e = 0.1 contribute 0.0785 − 0.05 = 0.0285
		/// before the h terms.
		/// </summary>
		private double GetHookLength(RebarHookType b, double e, double h)
		{
			double num = 0.0;
			if (b != null)
			{
				double num2 = this.xhXHAqhti(b);
				num -= e / 2.0;
				// The π and 2π factors cancel, leaving xhXHAqhti(b) × e/2.
				num += num2 * 2.0 * 3.141592653589793 * (e / 2.0) / 6.283185307179586;
				num += base.vs(b) * h;
				num += h / 2.0;
			}
			return num;
		}

		/// <summary>
		/// Any non-zero value from SCSPHpKtp7 counts as an arc, including negative values and tiny
		/// floating-point remainders.
		/// </summary>
		private bool IsArc(XYZArray b)
		{
			double num = RebarGeometry2.SCSPHpKtp7(b);
			return num != 0.0;
		}

		/// <summary>
		/// Returns the angle from the transformed center to one transformed endpoint, or 0 for
		/// non-arc elements. sideOrient true selects the end point's angle, so the arc is traversed
		/// from its stored end.
		/// </summary>
		private double GetStartAngle(REXElement b)
		{
			REXElementArc rexelementArc = b as REXElementArc;
			if (rexelementArc != null)
			{
				XYZ a = RebarGeometry2.cGfAoM5f5(rexelementArc.rvtStartPoint, rexelementArc.rvtTransform);
				XYZ xyz = RebarGeometry2.cGfAoM5f5(rexelementArc.rvtEndPoint, rexelementArc.rvtTransform);
				XYZ center = RebarGeometry2.cGfAoM5f5(rexelementArc.rvtCenterPoint, rexelementArc.rvtTransform);
				double num = RebarGeometry2.IXWPE6KDEO(center, a);
				double num2 = RebarGeometry2.IXWPE6KDEO(center, xyz);
				if (rexelementArc.sideOrient)
				{
					return num2;
				}
				return num;
			}
			return 0.0;
		}

		/// <summary>
		/// The mirror of GetStartAngle: sideOrient true selects the stored start point's angle.
		/// Together the two methods always return the two endpoint angles in opposite order from
		/// each other.
		/// </summary>
		private double GetEndAngle(REXElement b)
		{
			REXElementArc rexelementArc = b as REXElementArc;
			if (rexelementArc != null)
			{
				XYZ a = RebarGeometry2.cGfAoM5f5(rexelementArc.rvtStartPoint, rexelementArc.rvtTransform);
				XYZ xyz = RebarGeometry2.cGfAoM5f5(rexelementArc.rvtEndPoint, rexelementArc.rvtTransform);
				XYZ center = RebarGeometry2.cGfAoM5f5(rexelementArc.rvtCenterPoint, rexelementArc.rvtTransform);
				double num = RebarGeometry2.IXWPE6KDEO(center, a);
				double num2 = RebarGeometry2.IXWPE6KDEO(center, xyz);
				if (rexelementArc.sideOrient)
				{
					return num;
				}
				return num2;
			}
			return 0.0;
		}

		/// <summary>
		/// Backing delegate for RebarGenerated; it is null until a handler is added.
		/// </summary>
		private RebarCalculator.ProgressHandler rebarGenerated;

		private bool reportProgress;

		/// <summary>
		/// Stepped only while reportProgress is true.
		/// </summary>
		private IREXProgress progress;

		/// <summary>
		/// Each entry holds one base result per element, in element order, and its list index is
		/// the value AddShapeResults returned.
		/// </summary>
		private List<int[]> shapeResults;

		/// <summary>
		/// Same layout as shapeResults, filled by the AddCurveResults overloads and read by the
		/// CheckCurveClearance family.
		/// </summary>
		private List<int[]> curveResults;

		private Rebar rebar;

		/// <summary>
		/// Supplies the element count and the per-element transform, host and curve data for every
		/// loop. It is null until Elements is set.
		/// </summary>
		private RebarProcessor elements;
	}
}
