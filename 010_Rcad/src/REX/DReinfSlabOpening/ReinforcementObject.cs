namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// One straight bar of the drawing, in the opening's frame: its points as x, y, z triples and the
    /// data of its bar kind.
    /// </summary>
    public struct BarPoint
    {
        public int PointCount;
        public double[] Points;
        public int SectionPointCount;
        public double[] SectionPoints;
        public int BarIndex;
        public string Steel;
        public double Diameter;
        public double BendDiameter;
        public double HookBendDiameter;
        public int HookStart;
        public int HookEnd;
        public double Cover;
        public double Length;

        /// <summary>Direction from the bar's axis to the slab face it lies at (x, y, z).</summary>
        public double[] Direction;
        public double[] StartDirection;
        public double[] EndDirection;
    }

    /// <summary>
    /// The bent bar (stirrup) along one side of the opening: its outline and its points in section,
    /// with the data of its bar kind.
    /// </summary>
    public struct CurveSpec
    {
        public int PointCount;
        public double[] Points;
        public double[] SectionPoints;
        public int BarIndex;
        public string Steel;
        public double Diameter;
        public double Cover;
        public double BendDiameter;
        public double HookBendDiameter;
        public int HookStart;
        public int HookEnd;
        public bool IsClosed;
        public bool IsRectangular;

        /// <summary>Width the bar takes up across its outline (meshing of bent bars).</summary>
        public double Width;

        /// <summary>Extension of the bar past an inner bend.</summary>
        public double InnerOffset;

        /// <summary>Extension of the bar past its ends.</summary>
        public double EndOffset;

        /// <summary>How the bar starts and ends: 0 free, otherwise joined to the next bar.</summary>
        public int StartCondition;
        public int EndCondition;
    }

    /// <summary>
    /// A distribution zone of stirrups along one side: where it starts, how long it is, the spacing
    /// and the number of bars.
    /// </summary>
    public struct ReinforcementLayer
    {
        public double Start;
        public double Length;
        public double Spacing;
        public int Count;
    }

    /// <summary>
    /// All the bars around one opening for the drawing. Arrays are indexed by side (0 bottom,
    /// 1 right, 2 top, 3 left) or by corner (0 bottom left, 1 bottom right, 2 top right, 3 top
    /// left); a side or corner without bars has a null entry.
    /// </summary>
    public struct ReinforcementObject
    {
        /// <summary>Upper bars along the sides.</summary>
        public BarPoint[][] MainBars;

        /// <summary>Lower bars along the sides.</summary>
        public BarPoint[][] NeutralBars;

        /// <summary>Upper diagonal bars at the corners.</summary>
        public BarPoint[][] CornerBars;

        /// <summary>Lower diagonal bars at the corners.</summary>
        public BarPoint[][] LowerCornerBars;

        /// <summary>Stirrups along the sides.</summary>
        public CurveSpec[] Stirrups;

        /// <summary>The stirrups' distribution zones per side.</summary>
        public ReinforcementLayer[][] Zones;

        /// <summary>Direction along which each side's stirrups are distributed (x, y, z).</summary>
        public double[][] ZoneDirections;
    }
}
