// Stands in for the analysis program's RC column interop library (bcl), which no folder holds:
// declared from its callers in the parts, with only the members they use.
namespace bcl
{
    /// <summary>
    /// Column section shapes the parts set and compare.
    /// </summary>
    public enum IRCColumnSectionType
    {
        V_RC_COLUMN_SECTION_RECTANGULAR_WITH_SUBSTRUCTURE = 1,
        V_RC_COLUMN_SECTION_T,
        V_RC_COLUMN_SECTION_APERTURE,
        V_RC_COLUMN_SECTION_U
    }
}
