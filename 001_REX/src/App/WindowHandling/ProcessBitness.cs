namespace App.WindowHandling
{
    /// <summary>
    /// Whether the process runs as a 32-bit or a 64-bit one.
    /// </summary>
    internal enum ProcessBitness
    {
        Unknown = 0,
        X86 = 1,
        X64 = 2,
    }
}
