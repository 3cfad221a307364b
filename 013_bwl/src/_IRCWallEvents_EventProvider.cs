/*
 * Connects managed delegates to the wall's COM connection point, doing so lazily. The constructor
 * keeps only the container, and the first add_ call runs Init to find the connection point and
 * start the helper list. Every add_ call advises a new sink helper that carries just that one
 * handler, so each registered delegate has its own COM subscription and cookie. The remove_
 * methods unadvise the first helper whose matching delegate equals the handler. When the last
 * helper goes, the connection point is released and both fields are reset to null, so a later add_
 * runs Init again. All add and remove calls lock on the provider instance.
 */
namespace bwl {
    using System;
    using System.Runtime.InteropServices;
    
    
    sealed internal partial class _IRCWallEvents_EventProvider : _IRCWallEvents_Event, IDisposable {
        
        /// <summary>
        /// Set once in the constructor and never cleared. Init uses it every time it has to find
        /// the connection point again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per active subscription, in the order they were added. It is null
        /// before the first add_ call and after the last remove_ call.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected. The add_ methods test this field, not the list, to decide
        /// whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Init is called only under the lock and only while m_ConnectionPoint is null. It replaces
        /// any previous helper list with an empty one.
        /// </summary>
        private void Init() {
            // The interface ID passed to FindConnectionPoint is built from a fixed 16-byte array.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(new byte[] {
                    181, 
                    33, 
                    29, 
                    159, 
                    24, 
                    160, 
                    212, 
                    72, 
                    167, 
                    248, 
                    247, 
                    205, 
                    97, 
                    157, 
                    121, 
                    171});
            // FindConnectionPoint takes the IID by ref and returns the connection point through an
            // out parameter. If the container has no matching point, the call fails here and
            // leaves both fields unchanged.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one handler to GeometryModified. A handler added twice gets two helpers and
        /// two cookies, and so it is called twice per event.
        /// </summary>
        public void add_GeometryModified(_IRCWallEvents_GeometryModifiedEventHandler handler) {
            // The lock keeps Init, Advise and the list update together, so concurrent subscribers
            // cannot both run Init or corrupt the list.
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // A new sink helper starts with every delegate null, so the three unrelated
                // callbacks do nothing for this subscription.
                _IRCWallEvents_SinkHelper _IRCWallEvents_sinkHelper = new _IRCWallEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise registers the helper with the COM object and returns the cookie that
                // Unadvise needs later. The helper is added to the list only after Advise
                // succeeds, so a failed Advise leaves the list unchanged.
                m_ConnectionPoint.Advise(_IRCWallEvents_sinkHelper, out pdwCookie);
                _IRCWallEvents_sinkHelper.m_dwCookie = pdwCookie;
                _IRCWallEvents_sinkHelper.m_GeometryModifiedDelegate = handler;
                m_aEventSinkHelpers.Add(_IRCWallEvents_sinkHelper);
            }
        }
        
        /// <summary>
        /// Looks for the first helper whose GeometryModified delegate equals the handler. Delegate
        /// equality compares target and method, so a new delegate over the same method and object
        /// still matches.
        /// </summary>
        public void remove_GeometryModified(_IRCWallEvents_GeometryModifiedEventHandler handler) {
            lock (this) {
                // A null list means nothing is subscribed, so removing in that state does nothing.
                // Removing a handler that was never added also leaves everything unchanged.
                if ((m_aEventSinkHelpers != null)) {
                    int helperNum = m_aEventSinkHelpers.Count;
                    int helperCount = 0;
                    for (
                      ; (helperCount < helperNum); 
                      helperCount = (helperCount + 1)) {
                        // Helpers created for the other events hold null in this field, and the
                        // null check skips them.
                        _IRCWallEvents_SinkHelper sinkHelper = ((_IRCWallEvents_SinkHelper)(m_aEventSinkHelpers[helperCount]));
                        if (((sinkHelper.m_GeometryModifiedDelegate != null) 
                                    && (sinkHelper.m_GeometryModifiedDelegate.Equals(handler) == true))) {
                            // The helper leaves the list before Unadvise is called. The break that
                            // follows ends the loop, so the index shift caused by RemoveAt never
                            // affects a later iteration.
                            m_aEventSinkHelpers.RemoveAt(helperCount);
                            // The cookie saved at Advise tells the COM object which of several
                            // sinks to disconnect.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // helperNum is the count from before the removal, so a value of 1
                            // means the list is now empty. For example, with two helpers
                            // subscribed, the first removal leaves the connection in place and the
                            // second one releases it.
                            if ((helperNum <= 1)) {
                                // Releasing the runtime callable wrapper for the connection point
                                // and nulling both fields returns the provider to its initial
                                // state. The next add_ call then runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only one helper is removed per call. A handler subscribed twice
                            // therefore needs two remove calls.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// This works the same way as add_GeometryModified, but the handler is stored in the
        /// helper's LoadsModified slot.
        /// </summary>
        public void add_LoadsModified(_IRCWallEvents_LoadsModifiedEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IRCWallEvents_SinkHelper _IRCWallEvents_sinkHelper = new _IRCWallEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(_IRCWallEvents_sinkHelper, out pdwCookie);
                _IRCWallEvents_sinkHelper.m_dwCookie = pdwCookie;
                _IRCWallEvents_sinkHelper.m_LoadsModifiedDelegate = handler;
                m_aEventSinkHelpers.Add(_IRCWallEvents_sinkHelper);
            }
        }
        
        /// <summary>
        /// This follows the same matching and teardown rules as remove_GeometryModified, but it
        /// inspects only LoadsModified delegates.
        /// </summary>
        public void remove_LoadsModified(_IRCWallEvents_LoadsModifiedEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int helperNum = m_aEventSinkHelpers.Count;
                    int helperCount = 0;
                    for (
                      ; (helperCount < helperNum); 
                      helperCount = (helperCount + 1)) {
                        _IRCWallEvents_SinkHelper sinkHelper = ((_IRCWallEvents_SinkHelper)(m_aEventSinkHelpers[helperCount]));
                        if (((sinkHelper.m_LoadsModifiedDelegate != null) 
                                    && (sinkHelper.m_LoadsModifiedDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(helperCount);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperNum <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// This works like the other add_ methods, with the handler stored in the
        /// ReinforcementModified slot. All event types share one helper list, so the count covers
        /// every subscription.
        /// </summary>
        public void add_ReinforcementModified(_IRCWallEvents_ReinforcementModifiedEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IRCWallEvents_SinkHelper _IRCWallEvents_sinkHelper = new _IRCWallEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(_IRCWallEvents_sinkHelper, out pdwCookie);
                _IRCWallEvents_sinkHelper.m_dwCookie = pdwCookie;
                _IRCWallEvents_sinkHelper.m_ReinforcementModifiedDelegate = handler;
                m_aEventSinkHelpers.Add(_IRCWallEvents_sinkHelper);
            }
        }
        
        /// <summary>
        /// The count in helperNum covers helpers for all four events. The connection point is
        /// therefore released only when the last subscription of any kind is removed.
        /// </summary>
        public void remove_ReinforcementModified(_IRCWallEvents_ReinforcementModifiedEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int helperNum = m_aEventSinkHelpers.Count;
                    int helperCount = 0;
                    for (
                      ; (helperCount < helperNum); 
                      helperCount = (helperCount + 1)) {
                        _IRCWallEvents_SinkHelper sinkHelper = ((_IRCWallEvents_SinkHelper)(m_aEventSinkHelpers[helperCount]));
                        if (((sinkHelper.m_ReinforcementModifiedDelegate != null) 
                                    && (sinkHelper.m_ReinforcementModifiedDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(helperCount);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperNum <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// This works like the other add_ methods, with the handler stored in the ResultsModified
        /// slot.
        /// </summary>
        public void add_ResultsModified(_IRCWallEvents_ResultsModifiedEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IRCWallEvents_SinkHelper _IRCWallEvents_sinkHelper = new _IRCWallEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(_IRCWallEvents_sinkHelper, out pdwCookie);
                _IRCWallEvents_sinkHelper.m_dwCookie = pdwCookie;
                _IRCWallEvents_sinkHelper.m_ResultsModifiedDelegate = handler;
                m_aEventSinkHelpers.Add(_IRCWallEvents_sinkHelper);
            }
        }
        
        /// <summary>
        /// This follows the same first-match removal and last-helper teardown as the other remove_
        /// methods, but only for ResultsModified delegates.
        /// </summary>
        public void remove_ResultsModified(_IRCWallEvents_ResultsModifiedEventHandler handler) {
            lock (this) {
                if ((m_aEventSinkHelpers != null)) {
                    int helperNum = m_aEventSinkHelpers.Count;
                    int helperCount = 0;
                    for (
                      ; (helperCount < helperNum); 
                      helperCount = (helperCount + 1)) {
                        _IRCWallEvents_SinkHelper sinkHelper = ((_IRCWallEvents_SinkHelper)(m_aEventSinkHelpers[helperCount]));
                        if (((sinkHelper.m_ResultsModifiedDelegate != null) 
                                    && (sinkHelper.m_ResultsModifiedDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(helperCount);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperNum <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Only the container is stored here, and the connection point lookup waits until the first
        /// subscription. The cast throws immediately if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public _IRCWallEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Dispose invokes a non-public instance method named Finalize through reflection.
        /// </summary>
        public void Dispose() {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Suppressing finalization afterwards stops the garbage collector from running the
            // finalizer a second time.
            GC.SuppressFinalize(this);
        }
    }
}
