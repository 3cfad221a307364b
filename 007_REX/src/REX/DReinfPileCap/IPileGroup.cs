using REX.Common.Revit.Geometry;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// The piles under a pile cap, each analysed into its geometry.
    /// </summary>
    internal interface IPileGroup
    {
        int PileCount();
        REXElement GetPile(int index);
        ParamSection GetSection(int index, REXSectionTypeCut cut);
    }
}
