/*
 * Implements the wall event interface as a managed sink that the COM object calls when geometry,
 * loads, reinforcement or results change. The event provider creates one helper per subscription,
 * sets a single delegate slot and the Advise cookie, and registers the helper. Each incoming
 * callback invokes its own slot if it is set and otherwise does nothing.
 */
namespace bwl {
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    sealed public class _IRCWallEvents_SinkHelper : _IRCWallEvents {
        
        /// <summary>
        /// The provider writes these public fields directly after construction. Normally only one
        /// of the four slots is non-null in a given helper.
        /// </summary>
        public _IRCWallEvents_GeometryModifiedEventHandler m_GeometryModifiedDelegate;
        
        public _IRCWallEvents_LoadsModifiedEventHandler m_LoadsModifiedDelegate;
        
        public _IRCWallEvents_ReinforcementModifiedEventHandler m_ReinforcementModifiedDelegate;
        
        public _IRCWallEvents_ResultsModifiedEventHandler m_ResultsModifiedDelegate;
        
        /// <summary>
        /// The cookie is stored by the provider right after Advise, and the provider passes it back
        /// to Unadvise when the matching handler is removed.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// A callback that arrives for an event this helper was not created for finds its slot null
        /// and returns without doing anything.
        /// </summary>
        public void GeometryModified() {
            if ((m_GeometryModifiedDelegate != null)) {
                m_GeometryModifiedDelegate();
            }
        }
        
        public void LoadsModified() {
            if ((m_LoadsModifiedDelegate != null)) {
                m_LoadsModifiedDelegate();
            }
        }
        
        public void ReinforcementModified() {
            if ((m_ReinforcementModifiedDelegate != null)) {
                m_ReinforcementModifiedDelegate();
            }
        }
        
        public void ResultsModified() {
            if ((m_ResultsModifiedDelegate != null)) {
                m_ResultsModifiedDelegate();
            }
        }
        
        /// <summary>
        /// The constructor is internal, so code outside the assembly cannot create a helper. Every
        /// field starts cleared until the provider fills in one delegate and the cookie.
        /// </summary>
        internal _IRCWallEvents_SinkHelper() {
            m_dwCookie = 0;
            m_GeometryModifiedDelegate = null;
            m_LoadsModifiedDelegate = null;
            m_ReinforcementModifiedDelegate = null;
            m_ResultsModifiedDelegate = null;
        }
    }
}
