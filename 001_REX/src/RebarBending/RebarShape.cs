/*
 * Stores a bar's points, direction vectors, hook indices, diameter, steel label, bend values and
 * material in one RunState; shorter constructors reuse a single direction array, and GetShape
 * returns the stored state.
 */
using NumericBuffers;

namespace RebarBending
{
	internal class RebarShape
	{
		private RunState state;

		public RebarShape(double[] _dPts, double[] _dDistributionDir, double[] _dHookDirStart, double[] _dHookDirEnd, int _nPts, int _hookStart, int _hookEnd, double _Diam, string _Steel, double _Bend, double _HookBend, int _Material)
		{
			state = default(RunState);
			// Input arrays are copied, so later edits to the caller's arrays don't reach the
			// state.
			state.SampleValues = new double[_dPts.Length];
			_dPts.CopyTo(state.SampleValues, index: 0);
			state.SampleCount = _nPts;
			// The points are copied again into separate storage; both counts take _nPts rather
			// than the array length.
			state.WeightValues = new double[_dPts.Length];
			_dPts.CopyTo(state.WeightValues, index: 0);
			state.WeightCount = _nPts;
			state.GradientBuffer = new double[_dDistributionDir.Length];
			_dDistributionDir.CopyTo(state.GradientBuffer, index: 0);
			state.ForwardBuffer = new double[_dHookDirStart.Length];
			_dHookDirStart.CopyTo(state.ForwardBuffer, index: 0);
			state.BackwardBuffer = new double[_dHookDirEnd.Length];
			_dHookDirEnd.CopyTo(state.BackwardBuffer, index: 0);
			state.IterationLimit = _hookStart;
			state.ChannelIndex = _hookEnd;
			state.MinimumValue = _Diam;
			state.LabelText = _Steel;
			state.DecayRate = _Bend;
			state.Tolerance = _HookBend;
			// Set from no parameter; always starts at zero.
			state.LearningRate = 0.0;
			state.StepCount = _Material;
		}

		public RebarShape(double[] _dPts, double[] _dHookDirStart, double[] _dHookDirEnd, int _nPts, int _hookStart, int _hookEnd, double _Diam, string _Steel, double _Bend, double _HookBend, int _Material)
			: this(_dPts, _dHookDirStart, _dHookDirStart, _dHookDirEnd, _nPts, _hookStart, _hookEnd, _Diam, _Steel, _Bend, _HookBend, _Material)
		{
		}

		public RebarShape(double[] _dPts, double[] _dHookDir, int _nPts, int _hookStart, int _hookEnd, double _Diam, string _Steel, double _Bend, double _HookBend, int _Material)
			: this(_dPts, _dHookDir, _dHookDir, _nPts, _hookStart, _hookEnd, _Diam, _Steel, _Bend, _HookBend, _Material)
		{
		}

		public RunState GetShape()
		{
			return state;
		}
	}
}
