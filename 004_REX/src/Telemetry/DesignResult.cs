namespace Telemetry
{
    /// <summary>
    /// What the section designer produced: the main bars with their distributions, the stirrup
    /// with its distribution up the pier, and the dowels. The node lists hold outlines handed in
    /// from outside.
    /// </summary>
    internal class DesignResult
    {
        public int MainBarCount;

        public BarDefinition[] MainBars;

        public int[] MainBarSteel;

        public ControlPoint[][] MainBarZones;

        public double[][] MainBarDirections;

        public NodeData Stirrup;

        public int StirrupSteel;

        public int StirrupCount;

        public double[] StirrupDirection;

        public ControlPoint[] StirrupZones;

        public int DowelCount;

        public BarDefinition[] Dowels;

        public int DowelSteel;

        public int NodeCount;

        public NodeData[] Nodes;

        public ControlPoint[][] NodeZones;

        public double[][] NodeDirections;
    }
}
