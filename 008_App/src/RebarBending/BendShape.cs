/*
 * Packs bar, hook and bend values into one Curves.CurveParameters object, copying each input array
 * so later changes by the caller do not reach the stored data. The two shorter constructors chain
 * into the full one by reusing a direction array for several slots. GetShapeData then hands out
 * that filled object.
 */
using System;

namespace RebarBending
{
    internal class BendShape
    {
        /// <summary>
        /// Filled by the constructor chain and returned by reference from GetShapeData, so edits
        /// made through the returned object show in later calls.
        /// </summary>
        private Curves.CurveParameters shapeData;

        #region Metodos
        #region Atributos
        public BendShape(double[] _dPts, double[] _dDistributionDir, double[] _dHookDirStart, double[] _dHookDirEnd, int _nPts, int _hookStart, int _hookEnd, double _Diam, string _Steel, double _Bend, double _HookBend, int _Material)
        {
            shapeData = new Curves.CurveParameters();

            // Points
            shapeData.Xs = new double[_dPts.Length];
            // A null _dPts throws on .Length above before anything is copied.
            _dPts.CopyTo(shapeData.Xs, 0);
            // The count comes from _nPts, not from the array length, so the two can differ.
            shapeData.XCount = _nPts;

            // Ys receives its own copy of the same point array that Xs holds.
            shapeData.Ys = new double[_dPts.Length];
            _dPts.CopyTo(shapeData.Ys, 0);
            shapeData.YCount = _nPts;

            shapeData.Weights = new double[_dDistributionDir.Length];
            _dDistributionDir.CopyTo(shapeData.Weights, 0);

            // Hook
            shapeData.Coefficients = new double[_dHookDirStart.Length];
            _dHookDirStart.CopyTo(shapeData.Coefficients, 0);

            shapeData.Knots = new double[_dHookDirEnd.Length];
            _dHookDirEnd.CopyTo(shapeData.Knots, 0);

            shapeData.Order = _hookStart;
            shapeData.Steps = _hookEnd;

            // Otros atributos
            shapeData.MinValue = _Diam;

            shapeData.Label = _Steel;
            shapeData.Scale = _Bend;
            shapeData.Offset = _HookBend;

            // Tolerance is always zero here, whatever the inputs.
            shapeData.Tolerance = 0;

            shapeData.Iterations = _Material;

        }

        /// <summary>
        /// Passes _dHookDirStart twice, so the start hook direction is also stored as the
        /// distribution direction in Weights.
        /// </summary>
        public BendShape(double[] _dPts, double[] _dHookDirStart, double[] _dHookDirEnd, int _nPts, int _hookStart, int _hookEnd, double _Diam, string _Steel, double _Bend, double _HookBend, int _Material)
            : this(_dPts, _dHookDirStart, _dHookDirStart, _dHookDirEnd, _nPts, _hookStart, _hookEnd, _Diam, _Steel, _Bend, _HookBend, _Material)
        {
        }

        /// <summary>
        /// Passes _dHookDir as both hook directions; the next overload then reuses it for Weights
        /// too, so one array is copied three times.
        /// </summary>
        public BendShape(double[] _dPts, double[] _dHookDir, int _nPts, int _hookStart, int _hookEnd, double _Diam, string _Steel, double _Bend, double _HookBend, int _Material)
            : this(_dPts, _dHookDir, _dHookDir, _nPts, _hookStart, _hookEnd, _Diam, _Steel, _Bend, _HookBend, _Material)
        {
        }

        static BendShape()
        {
        }
        #endregion

        #region Funciones
        /// <summary>
        /// Returns the stored object itself, not a copy.
        /// </summary>
        public Curves.CurveParameters GetShapeData()
        {
            return shapeData;
        } 
        #endregion
        #endregion

    }
}
