/*
 * Two visibility states numbered from 1; no member has the value 0.
 */
using System.Xml.Serialization;

namespace Visibility
{
    internal enum VisibilityState: int
    {
        Visible = 1,
        Hidden = 2,
    }
}
