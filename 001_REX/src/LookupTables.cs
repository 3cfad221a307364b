using System.Collections.Generic;
using System.Runtime.InteropServices;

internal class LookupTables
{
    /// <summary>
    /// Each static table stays null until some code assigns it, so callers must not read it before
    /// then.
    /// </summary>
    internal static Dictionary<string, int> NameIndex;

    internal static Dictionary<string, int> CodeIndex;

    internal static Dictionary<string, int> TokenIndex;

    /// <summary>
    /// These empty structs still take exactly the number of bytes given by Size.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 128)]
    private struct ExplicitBlock128
    {
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 16)]
    private struct ExplicitBlock16
    {
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 20)]
    private struct ExplicitBlock20
    {
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 456)]
    private struct ExplicitBlock456
    {
    }
}
