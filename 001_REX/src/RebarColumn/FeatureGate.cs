namespace RebarColumn
{
    /// <summary>
    /// Whether the CAD host can take the reinforcement of this module: the document must offer
    /// rebar bar types and standard hook types.
    /// </summary>
    internal abstract class FeatureGate
    {
        public abstract bool IsAvailable();
    }
}
