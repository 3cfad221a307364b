namespace JSSmhXUa9twkufSWZcE
{
    /// <summary>
    /// What the bar layout is made for: bars created in the CAD host document (Revit), or paths
    /// handed to the detailing program's drawing (eWtqxZGld).
    /// </summary>
    internal enum sLsF2hUOnXHduLFlVFu
    {
        Revit = 0,
        eWtqxZGld = 1
    }
}
