namespace DrasaRex
{
    internal sealed partial class DiSelrozoAutoCADEvents_EventProvider
    {
        /// <summary>
        /// Cleanup that Dispose runs: every sink still advised on the connection point is
        /// unadvised and the list is dropped. A provider whose Init never ran has nothing to undo.
        /// </summary>
        private void Finalize()
        {
            if (m_ConnectionPoint == null || m_aEventSinkHelpers == null) return;
            foreach (DiSelrozoAutoCADEvents_SinkHelper sink in m_aEventSinkHelpers)
                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
            m_aEventSinkHelpers = null;
            m_ConnectionPoint = null;
        }
    }
}
