/*
 * Three display modes numbered from 1, so default(DisplayMode), which is 0, names no member.
 */
using System.Windows.Forms;
using Rcad.Common;
using REX.Common;
using REX.Common.Robot.Reinforcement;
using Autodesk.REX.Common;

namespace DisplayModes
{
    internal enum DisplayMode: int
    {
        Primary = 1,
        Secondary = 2,
        Tertiary = 3,
    }
}
