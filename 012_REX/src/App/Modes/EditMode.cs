/*
 * Two-valued access mode enum; Read is zero, so it is the default value.
 */
using REX.API;

namespace App.Modes
{
    internal enum EditMode
    {
        Read,
        Write,
    }
}
