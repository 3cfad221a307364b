/*
 * Status values ordered Ok, Warning, Error, with Unknown last at three.
 */
using System.Windows.Forms;

namespace App.Status.Codes
{
    internal enum StatusCode
    {
        Ok,
        Warning,
        Error,
        Unknown,
    }
}
