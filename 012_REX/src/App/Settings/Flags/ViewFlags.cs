/*
 * View state values as distinct bits: Visible 1, Hidden 2, Locked 4.
 */
using System;
using System.Windows.Forms;

namespace App.Settings.Flags
{
    internal enum ViewFlags
    {
        None,
        Visible,
        Hidden,
        Locked = 4,
    }
}
