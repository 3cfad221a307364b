/*
 * Three states numbered from zero, so Idle is the default value.
 */
using System.Windows.Forms;

namespace App.States
{
    internal enum StateKind
    {
        Idle,
        Active,
        Done,
    }
}
