namespace REX.DReinfPileCap
{
    /// <summary>
    /// Who asks a host set for its geometry: the extension's own run.
    /// </summary>
    internal enum GeometryWorkerRoute
    {
        MainApp
    }
}
