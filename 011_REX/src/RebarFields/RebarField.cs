/*
 * Rebar column indices 0 to 3: Name, Diameter, Length, Position.
 */
using System.Windows.Forms;

namespace RebarFields
{
    internal enum RebarField: int
    {
        Name = 0,
        Diameter = 1,
        Length = 2,
        Position = 3,
    }
}
