/*
 * Rebar properties: Name is 0, and each later value is a single bit from 1 to 32, with Weight
 * taking 8.
 */
using System.Windows.Forms;
using Autodesk.REX.Common;
using Rcad.Common;
using Autodesk.REX.Controls;
using DrasaRex;

namespace RebarProperties
{
    internal enum RebarProperty: int
    {
        Name = 0,
        Diameter = 1,
        Length = 2,
        Position = 4,
        Weight = 8,
        Color = 16,
        Grade = 32,
    }
}
