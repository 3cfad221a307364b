namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// Opening geometry handed to the detailing program drawing, in the opening's own frame (X and
    /// Y along its sides, Z up), in metres.
    /// </summary>
    public struct sSlabOpeningGeomParam
    {
        public eSlabOpeningShape Shape;

        /// <summary>The four corners as x, y, z triples (the square around a round opening).</summary>
        public double[] OpeningPoints;

        /// <summary>Centre of a round opening (x, y, z).</summary>
        public double[] OpeningCenter;

        public double OpeningRadius;

        /// <summary>Thickness of the (bearing part of the) slab.</summary>
        public double SlabHeight;

        /// <summary>Level of the slab top.</summary>
        public double Zcoord;
    }
}
