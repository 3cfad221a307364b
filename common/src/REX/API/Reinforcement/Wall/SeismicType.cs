namespace REX.API.Reinforcement.Wall
{
    /// <summary>
    /// Kind of seismic reinforcement.
    /// </summary>
    public enum SeismicType
    {
        Standard,
        TypeI
    }
}
