// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    /// <summary>
    /// Type of a bar. The converters test the same seven shaped types under four spellings, in
    /// the order of the values the section converter casts (128, 512, 8, 2048, 2, 8192, 32).
    /// </summary>
    public enum IRCBarType
    {
        asIRCBar = 1,
        asIRCStirrup = 4,
        I_RCBT_TRANSVERSAL = 4,
        BarTypeCircle = 16,
        L = 128,
        PathReinBar = 128,
        SINGLEStirrup = 128,
        U = 512,
        IndependentTag = 512,
        TIEStirrup = 512,
        UT = 8,
        LineStirrup = 8,
        OUTQuadrupleStirrup = 8,
        POLYLINE = 8,
        UB = 2048,
        FilledRegion = 2048,
        QuadrupleStirrup = 2048,
        ST = 2,
        AnnotationSymbol = 2,
        DoubleStirrup = 2,
        BEND = 2,
        SB = 8192,
        PathReinMesh = 8192,
        OUTDoubleStirrup = 8192,
        Menu1 = 32,
        RevitLinearRebar = 32,
        TripleStirrup = 32,
        LINEAR = 32
    }
}
