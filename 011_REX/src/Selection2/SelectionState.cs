/*
 * Holds a numeric value and a list of selected indices, starting at zero and empty.
 */
using System.Collections.Generic;

namespace Selection2
{
    internal class SelectionState
    {
        public double Value;
        public List<int> SelectedIndices;
        public SelectionState()
        {
            this.Value = 0;
            this.SelectedIndices = new List<int>();
        }
    }
}
