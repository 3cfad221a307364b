/*
 * Wraps a COM connection-point container so that event sinks can be attached: the constructor
 * keeps the container, Init looks up one connection point by a fixed GUID and starts an empty
 * sink-helper list, and Dispose runs the finalization logic directly.
 */
#pragma warning disable CS1591

namespace DrasaRex
{
    internal sealed partial class DiSelrozoAutoCADEvents_EventProvider : DrasaRex.DiSelrozoAutoCADEvents_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            System.Guid _uuid = new System.Guid(new byte[] { 129, 95, 216, 219, 38, 50, 219, 64, 157, 9, 4, 16, 65, 128, 220, 54 });
            // Init relies on the container stored by the constructor; FindConnectionPoint fills
            // tmp with the point for that GUID.
            m_ConnectionPointContainer.FindConnectionPoint(ref _uuid, out tmp);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint) (tmp));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public DiSelrozoAutoCADEvents_EventProvider(object obj0)
        {
            // The cast throws InvalidCastException if obj0 does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) (obj0));
        }
        public void Dispose()
        {
            Finalize();
            // Suppressing finalization after Finalize has run keeps the garbage collector from
            // running that cleanup a second time.
            System.GC.SuppressFinalize(this);
        }
    }
}
