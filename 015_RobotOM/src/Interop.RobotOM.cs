/*
 * Bridges COM connection-point events from the RobotOM server to .NET delegates. Each event
 * provider wraps an object that must implement IConnectionPointContainer. On the first handler
 * added, it looks up the connection point for one event interface and creates its helper list.
 * Every add builds a fresh sink helper, registers it with Advise, stores the returned cookie and
 * the handler in it, and keeps it in that list; the server then calls the helper's interface
 * methods, which forward to the stored delegate when one is set. Remove finds the first helper
 * holding an equal delegate and unregisters it by its cookie; once the last helper is gone, it
 * releases the connection point so a later add starts over.
 */
namespace RobotOM
{
    /// <summary>
    /// FHidden hides the class in the type library, and ClassInterfaceType.None stops the runtime
    /// from generating a class interface, so COM reaches the object only through the event
    /// interface it implements.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IRobotUnitMngrEvents_SinkHelper : _IRobotUnitMngrEvents
    {
        /// <summary>
        /// Starts with no cookie and no handler; the provider fills both in after Advise returns,
        /// and until then UnitsChanged finds a null delegate and does nothing.
        /// </summary>
        internal _IRobotUnitMngrEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_UnitsChangedDelegate = default;
        }

        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper; remove passes it back to
        /// Unadvise to end exactly this helper's connection and no other.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The single handler this helper forwards to. Handlers are never combined, so subscribing
        /// the same handler twice makes two helpers and two separate connections.
        /// </summary>
        public _IRobotUnitMngrEvents_UnitsChangedEventHandler m_UnitsChangedDelegate;

        /// <summary>
        /// Called by the server through the event interface; with no handler set the call returns
        /// without effect.
        /// </summary>
        public void UnitsChanged()
        {
            if (this.m_UnitsChangedDelegate != null)
            {
                this.m_UnitsChangedDelegate();
            }
        }
    }

    internal sealed partial class _IRobotUnitMngrEvents_EventProvider : _IRobotUnitMngrEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// The object passed to the constructor, cast once and kept for the provider's lifetime;
        /// Init queries it again each time the connection point has been released.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Every live helper advised on m_ConnectionPoint, in the order added. It is null before
        /// the first add and again after the last remove, and remove treats null as having nothing
        /// to remove.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not yet looked up or already released; add tests this to decide whether Init
        /// must run first.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and starts an empty helper list. It is reached only from
        /// add, with the lock held and m_ConnectionPoint null, so the two fields become non-null
        /// together.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint RetVal = default;
            // Fixed identifier of the outgoing event interface in its 16-byte form;
            // FindConnectionPoint selects the connection point by it.
            global::System.Guid tmp_guid = new global::System.Guid(new byte[] { 0x86, 0xCD, 0x47, 0x32, 0xE0, 0xB, 0x9D, 0x4F, 0x99, 0x8D, 0x9D, 0x4C, 0xA5, 0x23, 0xF6, 0xA3 });

            // FindConnectionPoint returns its result through the out parameter, and a failing
            // HRESULT surfaces as an exception here, before either field is changed.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out RetVal);

            this.m_ConnectionPoint = RetVal;

            // A new list on each Init, so helpers from a released connection point never sit
            // beside those of the new one.
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add opens one COM connection of its own, so the server calls every subscribed
        /// handler through a separate helper.
        /// </summary>
        public event _IRobotUnitMngrEvents_UnitsChangedEventHandler UnitsChanged
        {
            add
            {
                // Locks the provider itself, so adds and removes on this instance cannot
                // interleave Init, Advise and the list updates.
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    // True for the first subscriber, or the first after all were removed; the
                    // connection point is then looked up again.
                    if (this.m_ConnectionPoint is null)
                    {
                        this.Init();
                    }

                    // A fresh helper per handler, so each cookie identifies exactly one
                    // subscription.
                    _IRobotUnitMngrEvents_SinkHelper SinkHelper = new _IRobotUnitMngrEvents_SinkHelper();
                    int cookie = default;
                    // Advise hands the helper to the server and returns the cookie; if it throws,
                    // the helper never reaches the list, and finally still releases the lock.
                    this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    // Set only after Advise succeeds; a call arriving before this line sees null
                    // and is skipped.
                    SinkHelper.m_UnitsChangedDelegate = value;

                    this.m_aEventSinkHelpers.Add(SinkHelper);
                }
                finally
                {
                    // Runs whether the body finished or threw in Init or Advise, so the lock is
                    // never left held.
                    global::System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    // A null list means nothing is subscribed, so removal is a no-op; the same
                    // holds when value matches no helper.
                    if (!(this.m_aEventSinkHelpers is null))
                    {
                        // Count is taken before any removal. The loop stops at the first match, so
                        // the index never runs past the shortened list.
                        int count = this.m_aEventSinkHelpers.Count;
                        int num = 0;
                        // Guards the do-while, whose body would otherwise run once even for an
                        // empty list.
                        if (num < count)
                        {
                            do
                            {
                                _IRobotUnitMngrEvents_SinkHelper SinkHelper = (_IRobotUnitMngrEvents_SinkHelper)this.m_aEventSinkHelpers[num];
                                // Delegate equality compares target and method, so only a handler
                                // equal to the one added matches. Only the first such helper is
                                // removed, so a handler added twice must be removed twice.
                                if (SinkHelper.m_UnitsChangedDelegate is object && object.Equals(SinkHelper.m_UnitsChangedDelegate, value))
                                {
                                    // Drops the helper from the list, then ends its COM connection
                                    // by the stored cookie.
                                    this.m_aEventSinkHelpers.RemoveAt(num);
                                    this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                    // count is the size before RemoveAt, so count <= 1 means the
                                    // list is now empty. Example: helpers [A, B] give count 2, so
                                    // removing A keeps the connection point; then count is 1, and
                                    // removing B releases it.
                                    if (count <= 1)
                                    {
                                        // Decrements the runtime callable wrapper's reference
                                        // count for the connection point, then clears both fields,
                                        // putting the provider back in its starting state so the
                                        // next add calls Init again.
                                        global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = default;
                                        this.m_aEventSinkHelpers = default;
                                    }

                                    // Stops after the first match; going on would use indices
                                    // already shifted by RemoveAt.
                                    break;
                                }

                                num++;
                            }
                            while (num < count);
                        }
                    }
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The container must implement IConnectionPointContainer or the cast throws here; no
        /// connection is made until the first handler is added.
        /// </summary>
        public _IRobotUnitMngrEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Calls the instance's nonpublic Finalize method found by reflection, then tells the
        /// runtime not to finalize the object again.
        /// </summary>
        public void Dispose()
        {
            this.GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Same COM visibility as the other sink helpers: hidden in the type library and reachable only
    /// through its event interface.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IRobotCalcEngineEvents_SinkHelper : _IRobotCalcEngineEvents
    {
        /// <summary>
        /// One helper type serves both events; the provider fills exactly one of the two delegate
        /// slots on each helper and leaves the other null.
        /// </summary>
        internal _IRobotCalcEngineEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_CalcNotifyDelegate = default;
            this.m_CalcNotifyExDelegate = default;
        }

        /// <summary>
        /// Advise cookie, handed back to Unadvise when this helper's handler is removed.
        /// </summary>
        public int m_dwCookie;

        public _IRobotCalcEngineEvents_CalcNotifyEventHandler m_CalcNotifyDelegate;

        public _IRobotCalcEngineEvents_CalcNotifyExEventHandler m_CalcNotifyExDelegate;

        /// <summary>
        /// The delegate takes Cancel and Time as out parameters, so a handler must assign both, and
        /// those values flow back to the caller through the ref arguments. Example: the caller
        /// passes Cancel false, the handler sets it true, and the caller sees true. With no
        /// handler, both stay as passed.
        /// </summary>
        public void CalcNotify(string Text, int Progress, ref bool Cancel, ref int Time)
        {
            if (this.m_CalcNotifyDelegate != null)
            {
                this.m_CalcNotifyDelegate(Text, Progress, out Cancel, out Time);
            }
        }

        /// <summary>
        /// Carries more arguments than CalcNotify; all inputs pass through unchanged, and Cancel
        /// and Time are again written back from the handler's out values. A helper added for
        /// CalcNotify has no delegate here and returns at once.
        /// </summary>
        public void CalcNotifyEx(int CalcType, string ModelPath, string ModelName, string pPath, int Level, int Progress, string Text, ref bool Cancel, ref int Time)
        {
            if (this.m_CalcNotifyExDelegate != null)
            {
                this.m_CalcNotifyExDelegate(CalcType, ModelPath, ModelName, pPath, Level, Progress, Text, out Cancel, out Time);
            }
        }
    }

    internal sealed partial class _IRobotCalcEngineEvents_EventProvider : _IRobotCalcEngineEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Both events of this provider share this container, one connection point and one helper
        /// list.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Mixed list holding helpers for CalcNotify and CalcNotifyEx; the release check in each
        /// remove counts all of them.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lazy lookup as the unit provider, done for this provider's event interface.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint RetVal = default;
            // Identifier that selects this interface's connection point.
            global::System.Guid tmp_guid = new global::System.Guid(new byte[] { 0xEE, 0x65, 0xD9, 0x8E, 0xEE, 0xDC, 0x98, 0x44, 0x99, 0xBC, 0x91, 0x19, 0x62, 0xBA, 0x48, 0x5 });

            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out RetVal);

            this.m_ConnectionPoint = RetVal;

            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        public event _IRobotCalcEngineEvents_CalcNotifyEventHandler CalcNotify
        {
            add
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    // Either event's add can be the first, so each checks here and calls Init.
                    if (this.m_ConnectionPoint is null)
                    {
                        this.Init();
                    }

                    _IRobotCalcEngineEvents_SinkHelper SinkHelper = new _IRobotCalcEngineEvents_SinkHelper();
                    int cookie = default;
                    // One Advise per subscription, whichever event it is for.
                    this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    // Only the CalcNotify slot is set; m_CalcNotifyExDelegate stays null on this
                    // helper.
                    SinkHelper.m_CalcNotifyDelegate = value;

                    this.m_aEventSinkHelpers.Add(SinkHelper);
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    if (!(this.m_aEventSinkHelpers is null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int num = 0;
                        if (num < count)
                        {
                            do
                            {
                                _IRobotCalcEngineEvents_SinkHelper SinkHelper = (_IRobotCalcEngineEvents_SinkHelper)this.m_aEventSinkHelpers[num];
                                // Matches only helpers added through CalcNotify; helpers added
                                // through CalcNotifyEx have a null slot here and are passed over.
                                if (SinkHelper.m_CalcNotifyDelegate is object && object.Equals(SinkHelper.m_CalcNotifyDelegate, value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(num);
                                    this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                    // Counts helpers of both events. Example: one CalcNotify and
                                    // one CalcNotifyEx helper give count 2, so removing the
                                    // CalcNotify one leaves the connection point open for the
                                    // other.
                                    if (count <= 1)
                                    {
                                        global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = default;
                                        this.m_aEventSinkHelpers = default;
                                    }

                                    // Only the first equal handler is removed per call.
                                    break;
                                }

                                num++;
                            }
                            while (num < count);
                        }
                    }
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Built the same way as CalcNotify, but fills the Ex slot of its helper.
        /// </summary>
        public event _IRobotCalcEngineEvents_CalcNotifyExEventHandler CalcNotifyEx
        {
            add
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint is null)
                    {
                        this.Init();
                    }

                    _IRobotCalcEngineEvents_SinkHelper SinkHelper = new _IRobotCalcEngineEvents_SinkHelper();
                    int cookie = default;
                    this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    // Only the Ex slot is set, leaving m_CalcNotifyDelegate null on this helper.
                    SinkHelper.m_CalcNotifyExDelegate = value;

                    this.m_aEventSinkHelpers.Add(SinkHelper);
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    if (!(this.m_aEventSinkHelpers is null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int num = 0;
                        if (num < count)
                        {
                            do
                            {
                                _IRobotCalcEngineEvents_SinkHelper SinkHelper = (_IRobotCalcEngineEvents_SinkHelper)this.m_aEventSinkHelpers[num];
                                // Looks only at the Ex slot, so CalcNotify helpers in the shared
                                // list are skipped.
                                if (SinkHelper.m_CalcNotifyExDelegate is object && object.Equals(SinkHelper.m_CalcNotifyExDelegate, value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(num);
                                    this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                    // Releases the shared connection point only when the removed
                                    // helper was the last of either event.
                                    if (count <= 1)
                                    {
                                        global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = default;
                                        this.m_aEventSinkHelpers = default;
                                    }

                                    break;
                                }

                                num++;
                            }
                            while (num < count);
                        }
                    }
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The cast fails here if the object is not a connection point container.
        /// </summary>
        public _IRobotCalcEngineEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Same reflection-based Finalize call followed by SuppressFinalize as the other providers.
        /// </summary>
        public void Dispose()
        {
            this.GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Hidden in the type library and exposed to COM only through its event interface.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IRobotProjectPreferencesEvents_SinkHelper : _IRobotProjectPreferencesEvents
    {
        /// <summary>
        /// Single-event helper; the provider sets the cookie and delegate right after Advise.
        /// </summary>
        internal _IRobotProjectPreferencesEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnDialogOKDelegate = default;
        }

        public int m_dwCookie;

        /// <summary>
        /// Handler for OnDialogOK; null until the provider assigns it.
        /// </summary>
        public _IRobotProjectPreferencesEvents_OnDialogOKEventHandler m_OnDialogOKDelegate;

        /// <summary>
        /// Forwards a call with no arguments and does nothing while no handler is set.
        /// </summary>
        public void OnDialogOK()
        {
            if (this.m_OnDialogOKDelegate != null)
            {
                this.m_OnDialogOKDelegate();
            }
        }
    }

    internal sealed partial class _IRobotProjectPreferencesEvents_EventProvider : _IRobotProjectPreferencesEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Cast container kept so Init can look the connection point up again after a release.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up this provider's connection point and resets the helper list; reached only from
        /// add with the lock held.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint RetVal = default;
            // Identifier passed to FindConnectionPoint.
            global::System.Guid tmp_guid = new global::System.Guid(new byte[] { 0x61, 0x78, 0xA6, 0x5D, 0xC1, 0x5A, 0x13, 0x47, 0xBF, 0xE8, 0x6, 0x15, 0xCC, 0x95, 0x7F, 0xF6 });

            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out RetVal);

            this.m_ConnectionPoint = RetVal;

            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        public event _IRobotProjectPreferencesEvents_OnDialogOKEventHandler OnDialogOK
        {
            add
            {
                // Serializes with remove on the same provider instance.
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint is null)
                    {
                        this.Init();
                    }

                    _IRobotProjectPreferencesEvents_SinkHelper SinkHelper = new _IRobotProjectPreferencesEvents_SinkHelper();
                    int cookie = default;
                    // The cookie returned here is the only handle Unadvise accepts later for this
                    // helper.
                    this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_OnDialogOKDelegate = value;

                    this.m_aEventSinkHelpers.Add(SinkHelper);
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    // Removing before any add, or after everything was removed, does nothing.
                    if (!(this.m_aEventSinkHelpers is null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int num = 0;
                        if (num < count)
                        {
                            do
                            {
                                _IRobotProjectPreferencesEvents_SinkHelper SinkHelper = (_IRobotProjectPreferencesEvents_SinkHelper)this.m_aEventSinkHelpers[num];
                                if (SinkHelper.m_OnDialogOKDelegate is object && object.Equals(SinkHelper.m_OnDialogOKDelegate, value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(num);
                                    this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                    // True only when the removed helper was the last one in the
                                    // list.
                                    if (count <= 1)
                                    {
                                        global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = default;
                                        this.m_aEventSinkHelpers = default;
                                    }

                                    break;
                                }

                                num++;
                            }
                            while (num < count);
                        }
                    }
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Throws on the cast if the object lacks IConnectionPointContainer; nothing is advised
        /// yet.
        /// </summary>
        public _IRobotProjectPreferencesEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Invokes Finalize by reflection, then suppresses the runtime's own finalization of this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            this.GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
    }

    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IRobotProjectEvents_SinkHelper : _IRobotProjectEvents
    {
        /// <summary>
        /// One helper type for both OnSave and OnClose; each helper gets only the delegate of the
        /// event it was added for.
        /// </summary>
        internal _IRobotProjectEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnSaveDelegate = default;
            this.m_OnCloseDelegate = default;
        }

        /// <summary>
        /// Cookie from Advise, used by whichever remove accessor finds this helper.
        /// </summary>
        public int m_dwCookie;

        public _IRobotProjectEvents_OnSaveEventHandler m_OnSaveDelegate;

        public _IRobotProjectEvents_OnCloseEventHandler m_OnCloseDelegate;

        /// <summary>
        /// Passes the path and flag straight through; a helper added for OnClose has no OnSave
        /// delegate and ignores this call.
        /// </summary>
        public void OnSave(string ProjectPath, bool isSaveAs)
        {
            if (this.m_OnSaveDelegate != null)
            {
                this.m_OnSaveDelegate(ProjectPath, isSaveAs);
            }
        }

        /// <summary>
        /// Forwards the flag; a helper made for OnSave does nothing here.
        /// </summary>
        public void OnClose(bool force)
        {
            if (this.m_OnCloseDelegate != null)
            {
                this.m_OnCloseDelegate(force);
            }
        }
    }

    internal sealed partial class _IRobotProjectEvents_EventProvider : _IRobotProjectEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// OnSave and OnClose share this container, one connection point and one helper list.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint RetVal = default;
            // Identifier selecting the project events connection point.
            global::System.Guid tmp_guid = new global::System.Guid(new byte[] { 0xE1, 0xD2, 0xB7, 0xC5, 0x23, 0xF8, 0x1B, 0x4D, 0xA7, 0x55, 0x1F, 0x70, 0x41, 0x22, 0xB8, 0x62 });

            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out RetVal);

            this.m_ConnectionPoint = RetVal;

            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        public event _IRobotProjectEvents_OnSaveEventHandler OnSave
        {
            add
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    // Either OnSave or OnClose may be the first add, so each runs Init when the
                    // point is missing.
                    if (this.m_ConnectionPoint is null)
                    {
                        this.Init();
                    }

                    _IRobotProjectEvents_SinkHelper SinkHelper = new _IRobotProjectEvents_SinkHelper();
                    int cookie = default;
                    this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    // Only the OnSave slot is filled on this helper.
                    SinkHelper.m_OnSaveDelegate = value;

                    this.m_aEventSinkHelpers.Add(SinkHelper);
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    if (!(this.m_aEventSinkHelpers is null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int num = 0;
                        if (num < count)
                        {
                            do
                            {
                                _IRobotProjectEvents_SinkHelper SinkHelper = (_IRobotProjectEvents_SinkHelper)this.m_aEventSinkHelpers[num];
                                // Compares the OnSave slot alone, so this accessor never removes
                                // OnClose helpers.
                                if (SinkHelper.m_OnSaveDelegate is object && object.Equals(SinkHelper.m_OnSaveDelegate, value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(num);
                                    this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                    // Example: helpers [OnSave A, OnClose B] give count 2, so
                                    // removing A keeps the connection point alive for B.
                                    if (count <= 1)
                                    {
                                        global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = default;
                                        this.m_aEventSinkHelpers = default;
                                    }

                                    break;
                                }

                                num++;
                            }
                            while (num < count);
                        }
                    }
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        public event _IRobotProjectEvents_OnCloseEventHandler OnClose
        {
            add
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint is null)
                    {
                        this.Init();
                    }

                    _IRobotProjectEvents_SinkHelper SinkHelper = new _IRobotProjectEvents_SinkHelper();
                    int cookie = default;
                    this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    // Only the OnClose slot is filled on this helper.
                    SinkHelper.m_OnCloseDelegate = value;

                    this.m_aEventSinkHelpers.Add(SinkHelper);
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    if (!(this.m_aEventSinkHelpers is null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int num = 0;
                        if (num < count)
                        {
                            do
                            {
                                _IRobotProjectEvents_SinkHelper SinkHelper = (_IRobotProjectEvents_SinkHelper)this.m_aEventSinkHelpers[num];
                                // Compares the OnClose slot alone, so OnSave helpers stay in
                                // place.
                                if (SinkHelper.m_OnCloseDelegate is object && object.Equals(SinkHelper.m_OnCloseDelegate, value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(num);
                                    this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        // Reached only when this was the last helper of either
                                        // event; the next add of either event calls Init again.
                                        global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = default;
                                        this.m_aEventSinkHelpers = default;
                                    }

                                    break;
                                }

                                num++;
                            }
                            while (num < count);
                        }
                    }
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The container is cast now, but the connection point is looked up only on the first add.
        /// </summary>
        public _IRobotProjectEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Invokes Finalize by reflection, then suppresses later finalization.
        /// </summary>
        public void Dispose()
        {
            this.GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
    }

    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IRobotStructureEvents_SinkHelper : _IRobotStructureEvents
    {
        /// <summary>
        /// Single-event helper whose cookie and delegate are set by the provider after Advise.
        /// </summary>
        internal _IRobotStructureEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ProgressNotifyDelegate = default;
        }

        public int m_dwCookie;

        public _IRobotStructureEvents_ProgressNotifyEventHandler m_ProgressNotifyDelegate;

        /// <summary>
        /// Time is an out parameter on the delegate, so the handler must assign it, and that value
        /// replaces the caller's through the ref. The other arguments pass by value, and without a
        /// handler Time is left as passed.
        /// </summary>
        public void ProgressNotify(string Text, int ObjType, int ObjID, int Progress, ref int Time)
        {
            if (this.m_ProgressNotifyDelegate != null)
            {
                this.m_ProgressNotifyDelegate(Text, ObjType, ObjID, Progress, out Time);
            }
        }
    }

    internal sealed partial class _IRobotStructureEvents_EventProvider : _IRobotStructureEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Cast container, queried by Init for the progress events connection point.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint RetVal = default;
            // Identifier passed to FindConnectionPoint for this interface.
            global::System.Guid tmp_guid = new global::System.Guid(new byte[] { 0x4E, 0x71, 0xC2, 0xEB, 0xB4, 0x43, 0x19, 0x46, 0xA6, 0x39, 0x21, 0xE2, 0x60, 0xFB, 0xBA, 0xB3 });

            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out RetVal);

            this.m_ConnectionPoint = RetVal;

            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        public event _IRobotStructureEvents_ProgressNotifyEventHandler ProgressNotify
        {
            add
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    // Lazy lookup on the first add, or the first add after a full release.
                    if (this.m_ConnectionPoint is null)
                    {
                        this.Init();
                    }

                    _IRobotStructureEvents_SinkHelper SinkHelper = new _IRobotStructureEvents_SinkHelper();
                    int cookie = default;
                    // Each ProgressNotify handler gets its own connection and cookie.
                    this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_ProgressNotifyDelegate = value;

                    this.m_aEventSinkHelpers.Add(SinkHelper);
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    if (!(this.m_aEventSinkHelpers is null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int num = 0;
                        if (num < count)
                        {
                            do
                            {
                                _IRobotStructureEvents_SinkHelper SinkHelper = (_IRobotStructureEvents_SinkHelper)this.m_aEventSinkHelpers[num];
                                // Delegate equality decides the match; a handler that was never
                                // added leaves the list untouched.
                                if (SinkHelper.m_ProgressNotifyDelegate is object && object.Equals(SinkHelper.m_ProgressNotifyDelegate, value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(num);
                                    this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                    // Releases the connection point only when the list had one
                                    // helper before RemoveAt.
                                    if (count <= 1)
                                    {
                                        global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = default;
                                        this.m_aEventSinkHelpers = default;
                                    }

                                    break;
                                }

                                num++;
                            }
                            while (num < count);
                        }
                    }
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Cast container stored; no COM calls happen until a handler is added.
        /// </summary>
        public _IRobotStructureEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Invokes Finalize by reflection, then suppresses runtime finalization.
        /// </summary>
        public void Dispose()
        {
            this.GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Same COM visibility as the other sink helpers.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IRConcrSlabRequiredReinfEngineEvents_SinkHelper : _IRConcrSlabRequiredReinfEngineEvents
    {
        /// <summary>
        /// Three handler slots, all null at first. Each interface method checks only its own slot,
        /// so a helper with one slot filled answers one kind of call and ignores the other two.
        /// </summary>
        internal _IRConcrSlabRequiredReinfEngineEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_CalcNotifyDelegate = default;
            this.m_ProgressNotifyDelegate = default;
            this.m_CalcNotifyExDelegate = default;
        }

        /// <summary>
        /// Cookie from Advise, needed later to Unadvise this helper.
        /// </summary>
        public int m_dwCookie;

        public _IRConcrSlabRequiredReinfEngineEvents_CalcNotifyEventHandler m_CalcNotifyDelegate;

        public _IRConcrSlabRequiredReinfEngineEvents_ProgressNotifyEventHandler m_ProgressNotifyDelegate;

        public _IRConcrSlabRequiredReinfEngineEvents_CalcNotifyExEventHandler m_CalcNotifyExDelegate;

        /// <summary>
        /// Same write-back rule as the other CalcNotify: Cancel and Time take the values the
        /// handler assigns to its out parameters.
        /// </summary>
        public void CalcNotify(string Text, int Progress, ref bool Cancel, ref int Time)
        {
            if (this.m_CalcNotifyDelegate != null)
            {
                this.m_CalcNotifyDelegate(Text, Progress, out Cancel, out Time);
            }
        }

        /// <summary>
        /// Only Time is written back, taken from the handler's out value; with no handler it keeps
        /// the caller's value.
        /// </summary>
        public void ProgressNotify(string Text, int ObjType, int ObjID, int Progress, ref int Time)
        {
            if (this.m_ProgressNotifyDelegate != null)
            {
                this.m_ProgressNotifyDelegate(Text, ObjType, ObjID, Progress, out Time);
            }
        }

        /// <summary>
        /// Forwards all seven inputs unchanged and writes Cancel and Time back from the handler;
        /// with no handler both stay as the caller passed them.
        /// </summary>
        public void CalcNotifyEx(int CalcType, string ModelPath, string ModelName, string pPath, int Level, int Progress, string Text, ref bool Cancel, ref int Time)
        {
            if (this.m_CalcNotifyExDelegate != null)
            {
                this.m_CalcNotifyExDelegate(CalcType, ModelPath, ModelName, pPath, Level, Progress, Text, out Cancel, out Time);
            }
        }
    }
}
