namespace KFm8UgPwAWveVvNC2Au
{
    /// <summary>Kind of elements a rebar processor is made for: beams, columns, footings.</summary>
    internal enum ProcessOptions
    {
        Default,
        REX,
        kpextfe7A
    }
}
