namespace RebarShapes
{
    /// <summary>
    /// A bar shape waiting to be placed: the host-type data of RebarBarInfo plus the plug-in's own
    /// bar spec, hooks, hook fields and bar parameters, and whether it lies in the main layer.
    /// </summary>
    internal class RebarShape2 : RebarBars.RebarBarInfo
    {
        public RebarSpecs.RebarSpec[] Specs;
        public RebarHooks.RebarHook[] Hooks;
        public RebarFields.RebarField[] Fields;
        public RebarData2.BarParameters[] Parameters;
        public bool IsMainLayer;
    }
}
