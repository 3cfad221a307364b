/*
 * Load statuses 0 to 3 with Default at 0, so an unassigned field of this type reads as Default.
 */
using System.Windows.Forms;
using Rcad.Common;
using REX.Common;
using REX.Common.Robot.Reinforcement;
using Autodesk.REX.Common;

namespace LoadStatuses
{
    internal enum LoadStatus : int
    {
        Default = 0,
        Active = 1,
        Inactive = 2,
        Pending = 3,
    }
}
