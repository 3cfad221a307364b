/*
 * A hidden COM class implementing DiSelrozoAutoCADEvents. Only this assembly can construct it, and
 * the constructor zeroes the public m_dwCookie field.
 */
using System.Runtime.InteropServices;

namespace DrasaRex
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DiSelrozoAutoCADEvents_SinkHelper : DiSelrozoAutoCADEvents
    {
        public int m_dwCookie;

        internal DiSelrozoAutoCADEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
