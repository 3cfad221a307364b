/*
 * Builds a bar path from a stirrup outline. The constructor copies every parameter and the outline
 * into a ShapeData, then BuildOutline offsets each outline vertex by cover plus half the bar
 * diameter and stores the results in points. GetShapeData returns the struct by value, but its
 * arrays are still the builder's own.
 */
using System;
using System.Collections.Generic;
using PO2nudIuBfHYt8uCme;
using HY2ySplpOjDMg2VoRa;
using ShapeModel;

namespace RebarShapes
{
	internal class StirrupShapeBuilder
	{
		private ShapeData shapeData;

		public StirrupShapeBuilder(double[] _dblOutline, int _nPts, bool _blnIsClosed, double _dblDiam, string _strSteel, double _dblCover, double _dblBend, double _dblHookBend, int _intHookStartAngle, int _intHookEndAngle, int _Mat)
		{
			shapeData = new ShapeData();

			shapeData.outlinePointCount = _nPts;
			// The outline is copied, so later changes to the caller's array don't affect the
			// shape.
			shapeData.outline = new double[_dblOutline.Length];
			_dblOutline.CopyTo(shapeData.outline, 0);
			shapeData.steelGrade = _strSteel;
			shapeData.diameter = _dblDiam;
			shapeData.hookStartAngle = _intHookStartAngle;
			shapeData.hookEndAngle = _intHookEndAngle;
			shapeData.cover = _dblCover;
			shapeData.bendDiameter = _dblBend;
			shapeData.hookBendDiameter = _dblHookBend;
			shapeData.isClosed = _blnIsClosed;
			shapeData.materialIndex = _Mat;

			BuildOutline();
		}

		private static ArrayMath arrayMath = new ArrayMath();
		private static CurveMath curveMath = new CurveMath();

		private void BuildOutline()
		{
			double[] dblCurPt;
			double[] dblPrevPt = new double[3];
			double[] dblNextPt = new double[3];
			double[] dblBendPt;
			double dblCenter2RebarCenter;

			// The offset from outline to bar centre: e.g. cover 30 and diameter 12 give 36.
			dblCenter2RebarCenter = shapeData.cover + shapeData.diameter / 2.0;
			shapeData.pointCount = 0;
			// Sized as the outline array length plus three, one array larger than the outline
			// itself.
			shapeData.points = new double[(shapeData.outline.Length + 3)];
			// Vertices are indexed from 1 to outlinePointCount. For the first and last vertex, the
			// missing neighbour wraps around on a closed outline; on an open one it is derived
			// from the other neighbour.
			for (int t = 1; t <= shapeData.outlinePointCount; t++)
			{
				dblCurPt = arrayMath.GpLNFVtLx(shapeData.outline, t);
				if (t > 1)
				{
					dblPrevPt = curveMath.oHyxEgbBD(dblCurPt, arrayMath.GpLNFVtLx(shapeData.outline, t - 1));
				}
				if (t < shapeData.outlinePointCount)
				{
					dblNextPt = curveMath.oHyxEgbBD(dblCurPt, arrayMath.GpLNFVtLx(shapeData.outline, t + 1));
				}

				if (t == 1)
				{
					dblPrevPt = shapeData.isClosed ? curveMath.oHyxEgbBD(dblCurPt, arrayMath.GpLNFVtLx(shapeData.outline, shapeData.outlinePointCount)) : curveMath.fq(dblNextPt);
				}
				if (t == shapeData.outlinePointCount) 
				{
					dblNextPt = shapeData.isClosed ? curveMath.oHyxEgbBD(dblCurPt, arrayMath.GpLNFVtLx(shapeData.outline, 1)) : curveMath.nwA39HZSA(curveMath.fq(dblPrevPt), -1.0);
				}
				dblBendPt = curveMath.vIPjyG7eh(dblCurPt, dblPrevPt, dblNextPt, dblCenter2RebarCenter);
				shapeData.pointCount++;
				arrayMath.hg(shapeData.points, shapeData.pointCount, dblBendPt[0], dblBendPt[1], arrayMath.hh(shapeData.outline, t));
			}
			if (shapeData.isClosed)
			{
				// A closed outline gets one further point at the next index, built from point 1,
				// so the count exceeds the vertex count by one.
				arrayMath.oHyxEgbBD(shapeData.points, ++shapeData.pointCount, shapeData.points, 1);
			}
			// The points array is passed to arrayMath.hi with the final count and replaced by the
			// result.
			shapeData.points = arrayMath.hi(shapeData.points, shapeData.pointCount);

		}

		public ShapeData GetShapeData()
		{
			return shapeData;
		}
	}
}
