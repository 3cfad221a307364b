/*
 * Result states with None at 0, so an unassigned field of this type reads as None.
 */
using System.Windows.Forms;
using Rcad.Common;
using REX.Common;
using REX.Common.Robot.Reinforcement;
using Autodesk.REX.Common;

namespace ResultStates
{
    internal enum ResultState: int
    {
        None = 0,
        Success = 1,
        Failure = 2,
    }
}
