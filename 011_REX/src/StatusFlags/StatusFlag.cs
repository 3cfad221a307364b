/*
 * Status flags with Unset at 0, so an unassigned field of this type reads as Unset.
 */
using System.Windows.Forms;
using Autodesk.REX.Common;
using REX.Common;
using REX.Common.Robot.Reinforcement;
using Rcad.Common;

namespace StatusFlags
{
    internal enum StatusFlag : int
    {
        Unset = 0,
        Active = 1,
        Inactive = 2,
    }
}
