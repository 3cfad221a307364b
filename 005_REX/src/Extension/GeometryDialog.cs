namespace Extension
{
    /// <summary>
    /// The geometry page, in its CAD host or stand-alone form: filled from the data (SetDialog)
    /// and read back into it (SetData).
    /// </summary>
    internal interface GeometryDialog
    {
        void SetDialog();
        void SetData();
    }
}
