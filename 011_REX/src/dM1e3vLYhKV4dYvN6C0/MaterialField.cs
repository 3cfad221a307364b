/*
 * Material column indices 0 to 3: Name, Diameter, Length, Position.
 */
using System.Windows.Forms;
using Rcad.Common;
using Autodesk.REX.Common;

namespace dM1e3vLYhKV4dYvN6C0
{
    internal enum MaterialField: int
    {
        Name = 0,
        Diameter = 1,
        Length = 2,
        Position = 3,
    }
}
