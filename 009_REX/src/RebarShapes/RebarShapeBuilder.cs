/*
 * Packs a set of arrays and scalars into a SlabCalculationData instance, keeps it in Path, and
 * hands it out through GetShapeData. The two shorter constructors chain into the longest one by
 * passing one array in two places. Every input array is copied into a new array, so later changes
 * to the caller's arrays do not reach Path. GetShapeData returns that same instance each time, so
 * changes made through it are seen by later callers.
 */
#pragma warning disable 1591

namespace RebarShapes
{
    using System;
    using System.Collections.Generic;

    using SlabCalculation;

    internal class RebarShapeBuilder
    {
        /// <summary>
        /// Holds the only state. It is built entirely by the constructor.
        /// </summary>
        SlabCalculationData Path;

        public RebarShapeBuilder(double[] _dPts, double[] _dDistributionDir, double[] _dHookDirStart, double[] _dHookDirEnd,
            int _nPts, int _hookStart, int _hookEnd, double _Diam, string _Steel, double _Bend, double _HookBend, int _Material)
        {
            this.Path = new SlabCalculationData();
            this.Path.BarXPositions = new double[_dPts.Length];
            // The same point array fills both the X and the Y position arrays. The counts come
            // from _nPts rather than from the array lengths, so they can differ from the lengths.
            // A null array throws when its Length is read.
            _dPts.CopyTo(this.Path.BarXPositions, 0);
            this.Path.BarXCount = _nPts;
            this.Path.BarYPositions = new double[_dPts.Length];
            _dPts.CopyTo(this.Path.BarYPositions, 0);
            this.Path.BarYCount = _nPts;
            this.Path.RebarAreas = new double[_dDistributionDir.Length];
            _dDistributionDir.CopyTo(this.Path.RebarAreas, 0);
            this.Path.RebarDiameters = new double[_dHookDirStart.Length];
            _dHookDirStart.CopyTo(this.Path.RebarDiameters, 0);
            this.Path.RebarSpacings = new double[_dHookDirEnd.Length];
            _dHookDirEnd.CopyTo(this.Path.RebarSpacings, 0);
            // The two hook integers are stored as the corner count and the corner index.
            this.Path.CornerCount = _hookStart;
            this.Path.CornerIndex = _hookEnd;

            this.Path.SlabWidth = _Diam;
            this.Path.SlabLabel = _Steel;
            this.Path.Moment = _Bend;
            this.Path.Shear = _HookBend;
            // Load factor is always 0. It does not come from any argument.
            this.Path.LoadFactor = 0;

            this.Path.LayerCount = _Material;
        }

        /// <summary>
        /// Passes _dHookDirStart twice, so the distribution array and the start array are copies of
        /// the same values.
        /// </summary>
        public RebarShapeBuilder(double[] _dPts, double[] _dHookDirStart, double[] _dHookDirEnd, int _nPts, int _hookStart, int _hookEnd, double _Diam, string _Steel, double _Bend, double _HookBend, int _Material)
            : this(_dPts, _dHookDirStart, _dHookDirStart, _dHookDirEnd, _nPts, _hookStart, _hookEnd, _Diam, _Steel, _Bend, _HookBend, _Material)
        {
        }

        /// <summary>
        /// Passes _dHookDir as both start and end. Combined with the next chain, one array then
        /// fills the areas, diameters and spacings.
        /// </summary>
        public RebarShapeBuilder(double[] _dPts, double[] _dHookDir, int _nPts, int _hookStart, int _hookEnd, double _Diam, string _Steel, double _Bend, double _HookBend, int _Material)
            : this(_dPts, _dHookDir, _dHookDir, _nPts, _hookStart, _hookEnd, _Diam, _Steel, _Bend, _HookBend, _Material)
        {
        }

        public SlabCalculationData GetShapeData()
        {
            return this.Path;
        }

    }
}
