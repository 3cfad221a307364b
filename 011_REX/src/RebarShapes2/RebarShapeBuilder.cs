/*
 * Turns a rebar outline into bar-centre positions. The constructor copies the flat outline
 * coordinates and the bar settings into a RebarLayoutData record, then runs ComputePositions,
 * which offsets each outline node by the cover plus half the bar diameter and stores the result in
 * the same record. GetShapeData returns that record itself, so callers see and can change the
 * builder's data. The two geometry helpers are static, made once and shared by all instances.
 */
namespace RebarShapes2
{
	using System;
	internal class RebarShapeBuilder
	{
		#region [ ===== VARIABLES ===== ]
		private RebarLayouts.RebarLayoutData shapeData;
		private static VectorArrays.VectorArrayMath vectorMath;
		private static VectorGeometry.VectorMath geometry;
		#endregion

		// ============================== PUBLIC ================================ 

		#region [ ===== PUBLIC FUNCTIONS ===== ]
		public RebarShapeBuilder(double[] _dblOutline, int _nPts, bool _blnIsClosed, double _dblDiam, string _strSteel, double _dblCover, double _dblBend, double _dblHookBend, int _intHookStartAngle, int _intHookEndAngle, int _Mat)
		{
			shapeData = new RebarLayouts.RebarLayoutData();
			// Index holds the point count and serves as the last 1-based point number in
			// ComputePositions; Offsets gets its own copy, so later changes to the caller's array
			// do not reach the record.
			shapeData.Index = _nPts;
			shapeData.Offsets = new double[_dblOutline.Length];
			_dblOutline.CopyTo(shapeData.Offsets, 0);
			shapeData.Label = _strSteel;
			shapeData.Ratio = _dblDiam;
			shapeData.Sections = _intHookStartAngle;
			shapeData.Rows = _intHookEndAngle;
			// The record's field names differ from the arguments: Depth holds the cover, Cover the
			// bend value and Spacing the hook bend.
			shapeData.Depth = _dblCover;
			shapeData.Cover = _dblBend;
			shapeData.Spacing = _dblHookBend;
			shapeData.IsClosed = _blnIsClosed;
			shapeData.Flags = _Mat;
			ComputePositions();
		}

		static RebarShapeBuilder()
		{
			vectorMath = new VectorArrays.VectorArrayMath();
			geometry = new VectorGeometry.VectorMath();
		}

		public RebarLayouts.RebarLayoutData GetShapeData()
		{
			return shapeData;
		}
		#endregion

		// ============================== PRIVATE ================================ 

		#region [ ===== PRIVATE METHODS ===== ]
		private void ComputePositions()
		{
			double[] prevDir = new double[3];
			double[] nextDir = new double[3];
			double[] point;
			double[] offsetPoint;
			// Distance from the outline to the bar axis, for example cover 30 and diameter 12 give
			// 30 + 12 / 2 = 36.
			double offset = shapeData.Depth + shapeData.Ratio / 2.0;
			shapeData.Count = 0;
			// Leaves room for one three-value point more than the outline holds, for the closing
			// copy; the buffer is trimmed at the end.
			shapeData.Positions = new double[shapeData.Offsets.Length + 3];
			// all nodes
			for (int i = 1; i <= shapeData.Index; i++)
			{
				point = vectorMath.GetPoint(shapeData.Offsets, i);
				// Both directions run toward the current node, one from the previous node and one
				// from the next.
				if (i > 1) prevDir = geometry.Subtract(point, vectorMath.GetPoint(shapeData.Offsets, i - 1));
				// This runs before the first-node branch, so for an open shape Perpendicular2D
				// gets the current first edge.
				if (i < shapeData.Index) nextDir = geometry.Subtract(point, vectorMath.GetPoint(shapeData.Offsets, i + 1));
				// 1st node
				if (i == 1)
				{
					// A closed shape wraps to the last node; an open one has no edge before node
					// 1, so the perpendicular of the first edge is used instead.
					prevDir = (shapeData.IsClosed) ? geometry.Subtract(point, vectorMath.GetPoint(shapeData.Offsets, shapeData.Index)) : geometry.Perpendicular2D(nextDir);
				}
				// last node
				if (i == shapeData.Index)
				{
					// A closed shape wraps to node 1; an open one uses the negated perpendicular
					// of the last edge.
					nextDir = (shapeData.IsClosed) ? geometry.Subtract(point, vectorMath.GetPoint(shapeData.Offsets, 1)) : geometry.Scale(geometry.Perpendicular2D(prevDir), -1);
				}
				offsetPoint = geometry.IntersectOffsetLines(point, prevDir, nextDir, offset);
				shapeData.Count = shapeData.Count + 1;
				// Only X and Y come from the offset; Z is kept from the original node.
				vectorMath.SetPoint(shapeData.Positions, shapeData.Count, offsetPoint[0], offsetPoint[1], vectorMath.GetPointZ(shapeData.Offsets, i));
			}
			if (shapeData.IsClosed)
			{
				// A closed shape repeats its first position at the end, so 4 nodes give 5
				// positions.
				vectorMath.CopyPoint(shapeData.Positions, ++shapeData.Count, shapeData.Positions, 1);
			}
			// Trims the buffer to exactly Count points.
			shapeData.Positions = vectorMath.ClonePoints(shapeData.Positions, shapeData.Count);
		}
		#endregion
	}
}
