/*
 * View modes numbered 1 to 4, where None is 1 rather than 0.
 */
using System.Windows.Forms;
using Autodesk.REX.Common;
using Rcad.Common;
using Autodesk.REX.Controls;

namespace ViewModes
{
    internal enum ViewMode: int
    {
        None = 1,
        Plan = 2,
        Front = 3,
        Side = 4,
    }
}
