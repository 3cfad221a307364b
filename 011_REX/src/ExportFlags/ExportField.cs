/*
 * Export fields: Name is 0, and each later value is a single bit from 1 to 32.
 */
using System.Windows.Forms;
using Autodesk.REX.Common;
using Rcad.Common;
using Autodesk.REX.Controls;

namespace ExportFlags
{
    internal enum ExportField: int
    {
        Name = 0,
        Diameter = 1,
        Length = 2,
        Position = 4,
        Flag = 8,
        Color = 16,
        Grade = 32,
    }
}
