using System.Runtime.InteropServices;

namespace DrasaRex {
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComEventInterface(typeof(DiSelrozoAutoCADEvents), typeof(DiSelrozoAutoCADEvents_EventProvider))]
    [ComVisible(false)]
    public interface DiSelrozoAutoCADEvents_Event {
    }
}
