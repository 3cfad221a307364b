/*
 * Selection states: None is 0, Selected is 1 and Partial is 2.
 */
using System.Windows.Forms;
using Rcad.Common;
using REX.Common;
using REX.Common.Robot.Reinforcement;
using Autodesk.REX.Common;

namespace Selection
{
    internal enum SelectionState: int
    {
        None = 0,
        Selected = 1,
        Partial = 2,
    }
}
