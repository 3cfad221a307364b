/*
 * Copies one bar's points, directions, hook flags, diameter, steel, bend values and material into
 * a BarShapes.TrajectoryState, each array into a fresh one so later edits by the caller do not
 * reach it. The shorter constructors reuse a direction array and chain into the full one.
 */
using System;
using System.Collections.Generic;

namespace BarBendingShapes
{
	internal class BarBendingData
    {
        BarShapes.TrajectoryState shapeData;

        public BarBendingData(double[] _dPts, double[] _dDistributionDir, double[] _dHookDirStart, double[] _dHookDirEnd, int _nPts, int _hookStart, int _hookEnd, double _Diam, string _Steel, double _Bend, double _HookBend, int _Material)
        {
            shapeData = new BarShapes.TrajectoryState();

            // Origin and Direction each get their own copy of the point array, and Iterations and
            // PointCount both hold _nPts.
            shapeData.Origin = new double[_dPts.Length];
            _dPts.CopyTo(shapeData.Origin, 0);
            shapeData.Iterations = _nPts;

            shapeData.Direction = new double[_dPts.Length];
            _dPts.CopyTo(shapeData.Direction, 0);
            shapeData.PointCount = _nPts;

            shapeData.Intersection = new double[_dDistributionDir.Length];
            _dDistributionDir.CopyTo(shapeData.Intersection, 0);

            shapeData.Normal = new double[_dHookDirStart.Length];
            _dHookDirStart.CopyTo(shapeData.Normal, 0);
            shapeData.Tangent = new double[_dHookDirEnd.Length];
            _dHookDirEnd.CopyTo(shapeData.Tangent, 0);

            shapeData.Revision = _hookStart;
            shapeData.EndHook = _hookEnd;
            shapeData.Magnitude = _Diam;
            shapeData.Label = _Steel;

            shapeData.Scale = _Bend;
            shapeData.Offset = _HookBend;

            // Threshold is always zero here, and no constructor argument reaches it.
            shapeData.Threshold = 0;
            shapeData.Phase = _Material;
        }

        /// <summary>
        /// The hook start direction also serves as the distribution direction.
        /// </summary>
        public BarBendingData(double[] _dPts, double[] _dHookDirStart, double[] _dHookDirEnd, int _nPts, int _hookStart, int _hookEnd, double _Diam, string _Steel, double _Bend, double _HookBend, int _Material)
            : this(_dPts, _dHookDirStart, _dHookDirStart, _dHookDirEnd, _nPts, _hookStart, _hookEnd, _Diam, _Steel, _Bend, _HookBend, _Material)
        { }

        /// <summary>
        /// One hook direction is passed on for both ends, so all three direction arrays end up as
        /// copies of _dHookDir.
        /// </summary>
        public BarBendingData(double[] _dPts, double[] _dHookDir, int _nPts, int _hookStart, int _hookEnd, double _Diam, string _Steel, double _Bend, double _HookBend, int _Material)
            : this(_dPts, _dHookDir, _dHookDir, _nPts, _hookStart, _hookEnd, _Diam, _Steel, _Bend, _HookBend, _Material)
        { }

        /// <summary>
        /// Returns the stored instance itself, so every caller shares it.
        /// </summary>
        public BarShapes.TrajectoryState GetShapeData()
        {
            return shapeData;
        }
    }
}
