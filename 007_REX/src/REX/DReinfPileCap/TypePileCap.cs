namespace REX.DReinfPileCap
{
    /// <summary>
    /// Kind of pile cap found from its outline and pile grid; it decides which bar groups apply.
    /// </summary>
    public enum TypePileCap
    {
        Null,
        RectangleAllReinf,
        RectangleOnlyMesh,
        RectangleCrossAut,
        TriangleAllReinf,
        TriangleOnlyMesh
    }
}
