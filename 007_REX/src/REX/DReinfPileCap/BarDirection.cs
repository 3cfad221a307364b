namespace REX.DReinfPileCap
{
    /// <summary>
    /// Axis along which a bar group is distributed (the bars themselves run across it).
    /// </summary>
    internal enum BarDirection
    {
        X = 0,
        AlongX = X,
        Y = 1,
        AlongY = Y
    }
}
