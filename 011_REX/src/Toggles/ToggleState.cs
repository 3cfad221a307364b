/*
 * Two toggle states numbered from 1; no member has the value 0.
 */
using System.Windows.Forms;
using Autodesk.REX.Common;
using Rcad.Common;
using Autodesk.REX.Controls;
using DrasaRex;

namespace Toggles
{
    internal enum ToggleState: int
    {
        Enabled = 1,
        Disabled = 2,
    }
}
