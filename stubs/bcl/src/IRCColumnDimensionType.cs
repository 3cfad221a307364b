// Stands in for the analysis program's RC column interop library (bcl), which no folder holds:
// declared from its callers in the parts, with only the members they use.
namespace bcl
{
    /// <summary>
    /// Column dimensions the parts set and read.
    /// </summary>
    public enum IRCColumnDimensionType
    {
        V_DepthColumn = 1,
        V_DepthColumnMax,
        V_WidthColumn,
        V_RoundColumnDiameter,
        V_SubstructureHeight,
        V_LatteralProjectV1,
        V_LatteralProjectV2,
        V_LatteralProjectV3,
        V_LatteralProjectV4,
        V_HeigthApertureBefore,
        V_HeigthApertureAfter
    }
}
