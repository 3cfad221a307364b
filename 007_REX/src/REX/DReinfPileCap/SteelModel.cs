namespace REX.DReinfPileCap
{
    /// <summary>
    /// The steel the bars of a host are made of, as a host set keeps it per host.
    /// </summary>
    internal class SteelModel
    {
        public MaterialData Material;
    }
}
