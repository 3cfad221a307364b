/*
 * Mutable data holder for a computation's dimensions, weights, values, indices and mode settings.
 */
namespace App.Models {
    internal class ComputationState {
        public App.Geometry2.Dimensions[] DimensionSet;
        public int Revision;
        public double[] Weights;
        public double[] Values;
        public Toggles.ToggleState Mode;
        public RunStates.RunState Strategy;
        public Visibility.VisibilityState Policy;
        public System.Collections.Generic.List<int> Indices;

        /// <summary>
        /// Starts enabled, idle and visible. The arrays stay null until assigned, but Indices
        /// starts as an empty list, never null.
        /// </summary>
        public ComputationState() {
            Mode = Toggles.ToggleState.Enabled;
            Strategy = RunStates.RunState.Idle;
            Policy = Visibility.VisibilityState.Visible;
            Values = null;
            Weights = null;
            DimensionSet = null;
            Indices = new System.Collections.Generic.List<int>();
        }
    }
}
