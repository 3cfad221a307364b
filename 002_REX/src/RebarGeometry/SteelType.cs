namespace RebarGeometry
{
    /// <summary>
    /// Steel material of a bar, as the bend settings keep it. The kinds I, B and D are made from
    /// the plain kind, each a finer kind of the one before; a copy is made through the kind's own
    /// constructor.
    /// </summary>
    internal class SteelType
    {
        public SteelType()
        {
        }

        public SteelType(SteelType steel)
        {
        }
    }

    internal class SteelTypeI : SteelType
    {
        public SteelTypeI()
        {
        }

        public SteelTypeI(SteelTypeI steel) : base(steel)
        {
        }
    }

    internal class SteelTypeB : SteelTypeI
    {
        public SteelTypeB()
        {
        }

        public SteelTypeB(SteelTypeB steel) : base(steel)
        {
        }
    }

    internal class SteelTypeD : SteelTypeB
    {
        public SteelTypeD()
        {
        }

        public SteelTypeD(SteelTypeD steel) : base(steel)
        {
        }
    }
}
