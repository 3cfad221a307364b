/*
 * Declares the COM interop surface for a footing and retaining-wall calculation component:
 * interfaces and coclasses whose members the runtime forwards to the COM object by dispatch id,
 * plus the enums passed to and from it. Event support has two parts that work together. The sink
 * helper implements the source interface and forwards each callback to at most one delegate. The
 * event provider locks on itself, looks up the connection point on the first add, and advises one
 * new helper per handler, keeping the cookie. Remove unadvises the first helper whose delegate is
 * equal to the handler, and after the last helper goes it releases the connection point so a later
 * add starts over.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Runtime.InteropServices.ComTypes;
namespace bsf
{
    /// <summary>
    /// ClassInterfaceType.None, so COM sees only _IRCFootEvents on this object. The provider fills
    /// in one of the four delegates and leaves the other three null.
    /// </summary>
    [ClassInterface ((short) 0)]
    [TypeLibType ((short) 0x0100 /*FHidden*/)]
    public sealed class _IRCFootEvents_SinkHelper : _IRCFootEvents
    {
        #region Delegates declaration
        /// <summary>
        /// Handler that GeometryModified forwards to. The remove method finds this helper by
        /// comparing this field to the handler with Equals.
        /// </summary>
        public _IRCFootEvents_GeometryModifiedEventHandler m_GeometryModifiedDelegate;

        public _IRCFootEvents_LoadsModifiedEventHandler m_LoadsModifiedDelegate;

        public _IRCFootEvents_ReinforcementModifiedEventHandler m_ReinforcementModifiedDelegate;

        public _IRCFootEvents_ResultsModifiedEventHandler m_ResultsModifiedDelegate;

        #endregion

        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper. The remove methods pass it
        /// back to Unadvise, so it must stay as Advise set it.
        /// </summary>
        public int m_dwCookie;


        #region _IRCFootEvents Members

        /// <summary>
        /// Called by the COM source through the connection point. Every advised helper gets every
        /// event, so a helper created for another event has a null delegate here and does nothing.
        /// </summary>
        public void GeometryModified()
        {
            if (m_GeometryModifiedDelegate != null)
                m_GeometryModifiedDelegate();
        }

        public void LoadsModified()
        {
            if (m_LoadsModifiedDelegate != null)
                m_LoadsModifiedDelegate();
        }

        public void ReinforcementModified()
        {
            if (m_ReinforcementModifiedDelegate != null)
                m_ReinforcementModifiedDelegate();
        }

        public void ResultsModified()
        {
            if (m_ResultsModifiedDelegate != null)
                m_ResultsModifiedDelegate();
        }
        #endregion

        #region Constructor
        
        /// <summary>
        /// Internal, so only code in this assembly, such as the provider's add methods, can create
        /// and advise helpers.
        /// </summary>
        internal _IRCFootEvents_SinkHelper()
		{
			m_dwCookie = 0;

            m_GeometryModifiedDelegate = null;
            m_LoadsModifiedDelegate = null;
            m_ReinforcementModifiedDelegate = null;
            m_ResultsModifiedDelegate = null;
        }
	
        #endregion
    };



    #region _IRCFootEvents_Event interface wrapper class

	internal sealed partial class _IRCFootEvents_EventProvider : _IRCFootEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor. It is only used in Init to look up the connection point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One entry per advised handler, for all four events together. It is null before the first
		/// add and again after the last helper is removed.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// A null value here means Init has not run yet or everything was released, and the add
		/// methods test this field to decide whether to call Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs inside the add methods' lock. It sets up the connection point and a fresh helper
		/// list together, so both fields become non-null at the same time.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
			// The byte table builds the id of the event source interface to look up. A different
			// id would fetch another connection point or make the lookup fail.
			System.Guid eventsGuid = new System.Guid(new byte[] { 0x17, 0xA2, 0x0A, 0x70, 0x3F, 0x7B, 0x9F, 0x4C, 0xA7, 0xF0, 0x91, 0xA9, 0x5C, 0xDB, 0xFF, 0x5B });
			// If the object has no such connection point, the interop layer raises an exception.
			// m_ConnectionPoint then stays null, and the exception leaves the add method after the
			// lock is released.
			m_ConnectionPointContainer.FindConnectionPoint(
				ref eventsGuid,
				out tmp);

			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

        // _IRCFootEvents_Event Members:
        public void add_GeometryModified(_IRCFootEvents_GeometryModifiedEventHandler handler)
        {
            
            #region Safe adding of new event handler
            // All eight add and remove methods lock this same instance, so changes to the list and
            // the connection point never interleave.
            Monitor.Enter(this);
            try
            {

                // Lazy setup: no COM lookup happens until the first handler of any of the four
                // events is added.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // A new helper for each call. Adding the same handler twice makes two
                // subscriptions, and the handler then runs twice per event.
                _IRCFootEvents_SinkHelper helper = new _IRCFootEvents_SinkHelper();
                int cookie = 0;
                // Advise comes before the helper is stored. If Advise throws, the helper never
                // enters the list, and remove will not try to Unadvise it.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_GeometryModifiedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);

            }
            finally
            {
                Monitor.Exit(this);
            }
            
            #endregion
        }
        /// <summary>
        /// Unsubscribes one registration of the handler. If the handler was never added, or nothing
        /// is subscribed, the call does nothing.
        /// </summary>
        public void remove_GeometryModified(_IRCFootEvents_GeometryModifiedEventHandler handler)
        {
            
            #region Safe removing of registered event handler
            Monitor.Enter(this);
            try
            {
            
                // A null list means nothing is subscribed, including right after the last helper
                // was removed.
                if (m_aEventSinkHelpers != null)
				{
					// Taken before the loop. This is sound because the loop stops right after the
					// one RemoveAt.
					int count = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < count; i++)
                    {
                        _IRCFootEvents_SinkHelper helper = (_IRCFootEvents_SinkHelper) m_aEventSinkHelpers[i];
                        // Delegate Equals compares target and method, so a new delegate built for
                        // the same method and object still matches. Only the first match is
                        // removed: a handler added twice needs two removes.
                        if (helper.m_GeometryModifiedDelegate != null && helper.m_GeometryModifiedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            // After Unadvise the source stops calling this helper, so the handler
                            // gets no more events.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // only one helper and empty now
                            if (count == 1)
                            {
                                // count is the size before removal, so 1 means the list is now
                                // empty. Releasing the connection point and nulling both fields
                                // makes the next add run Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            // Stops after one match, so later indices are never read after the
                            // list has shifted.
                            break;
                        }
                    }

				}
            
            }
            finally
            {
                Monitor.Exit(this);
            }

            #endregion
        }

        /// <summary>
        /// Same steps as add_GeometryModified, but the handler goes into m_LoadsModifiedDelegate.
        /// </summary>
        public void add_LoadsModified(_IRCFootEvents_LoadsModifiedEventHandler handler)
        {
            
            #region Safe adding of new event handler
            Monitor.Enter(this);
            try
            {

                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IRCFootEvents_SinkHelper helper = new _IRCFootEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_LoadsModifiedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);

            }
            finally
            {
                Monitor.Exit(this);
            }
            
            #endregion
        }
        /// <summary>
        /// Same steps as remove_GeometryModified, but it matches m_LoadsModifiedDelegate. Helpers
        /// for other events have null here and are skipped.
        /// </summary>
        public void remove_LoadsModified(_IRCFootEvents_LoadsModifiedEventHandler handler)
        {
            
            #region Safe removing of registered event handler
            Monitor.Enter(this);
            try
            {
            
                if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < count; i++)
                    {
                        _IRCFootEvents_SinkHelper helper = (_IRCFootEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (helper.m_LoadsModifiedDelegate != null && helper.m_LoadsModifiedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // only one helper and empty now
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }

				}
            
            }
            finally
            {
                Monitor.Exit(this);
            }

            #endregion
        }

        /// <summary>
        /// Same steps as add_GeometryModified, for the reinforcement delegate.
        /// </summary>
        public void add_ReinforcementModified(_IRCFootEvents_ReinforcementModifiedEventHandler handler)
        {
            
            #region Safe adding of new event handler
            Monitor.Enter(this);
            try
            {

                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IRCFootEvents_SinkHelper helper = new _IRCFootEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ReinforcementModifiedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);

            }
            finally
            {
                Monitor.Exit(this);
            }
            
            #endregion
        }
        /// <summary>
        /// Same steps as remove_GeometryModified, for the reinforcement delegate.
        /// </summary>
        public void remove_ReinforcementModified(_IRCFootEvents_ReinforcementModifiedEventHandler handler)
        {
            
            #region Safe removing of registered event handler
            Monitor.Enter(this);
            try
            {
            
                if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < count; i++)
                    {
                        _IRCFootEvents_SinkHelper helper = (_IRCFootEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (helper.m_ReinforcementModifiedDelegate != null && helper.m_ReinforcementModifiedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // only one helper and empty now
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }

				}
            
            }
            finally
            {
                Monitor.Exit(this);
            }

            #endregion
        }

        /// <summary>
        /// Same steps as add_GeometryModified, for the results delegate.
        /// </summary>
        public void add_ResultsModified(_IRCFootEvents_ResultsModifiedEventHandler handler)
        {
            
            #region Safe adding of new event handler
            Monitor.Enter(this);
            try
            {

                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IRCFootEvents_SinkHelper helper = new _IRCFootEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ResultsModifiedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);

            }
            finally
            {
                Monitor.Exit(this);
            }
            
            #endregion
        }
        /// <summary>
        /// Same steps as remove_GeometryModified, for the results delegate.
        /// </summary>
        public void remove_ResultsModified(_IRCFootEvents_ResultsModifiedEventHandler handler)
        {
            
            #region Safe removing of registered event handler
            Monitor.Enter(this);
            try
            {
            
                if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < count; i++)
                    {
                        _IRCFootEvents_SinkHelper helper = (_IRCFootEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (helper.m_ResultsModifiedDelegate != null && helper.m_ResultsModifiedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // only one helper and empty now
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }

				}
            
            }
            finally
            {
                Monitor.Exit(this);
            }

            #endregion
        }


		/// <summary>
		/// The cast throws InvalidCastException when the object does not implement
		/// IConnectionPointContainer. No COM call is made until the first add.
		/// </summary>
		public _IRCFootEvents_EventProvider(System.Object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		public void Dispose()
		{
            // Invokes the nonpublic instance Finalize method found by reflection on this type. It
            // then tells the garbage collector not to run the finalizer again for this instance.
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}




	}
    #endregion                                         

    #region IRCFoot

    /// <summary>
    /// Dual interface. Each method reaches the COM object through its DispId, so the ids must match
    /// the component's type library.
    /// </summary>
    [ComImport]
    [Guid("F458BE64-8535-11D2-AF81-0080C86BDF8D")]
    [TypeLibType(4160) /*FDual | FDispatchable*/]
    public interface IRCFoot
    {
        /// <summary>
        /// In COM interop, bool parameters are marshaled as VARIANT_BOOL by default. The file name
        /// goes across as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        void RunCalculations([In] int nMode, [In, MarshalAs(UnmanagedType.BStr)] string file, [In] bool bMakeNote);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void ImportDDC([In, MarshalAs(UnmanagedType.BStr)] string file);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void ExportDDC([In, MarshalAs(UnmanagedType.BStr)] string file);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        void DisplayDrawing();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        void CreateReinforcement();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(19)]
        void ImportFromStructure([In] bool bImportCombinations, [In] double rLongLiveCoeff);
        /// <summary>
        /// Both results come back through out parameters. The BSTR is converted to a managed string
        /// for the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(21)]
        void GetAccessCode(out int pKey, [Out, MarshalAs(UnmanagedType.BStr)] out string pVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        void SetAccessCode([In, MarshalAs(UnmanagedType.BStr)] string pass, [In] bool bCalc);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(23)]
        void Activate();
        /// <summary>
        /// Returns an int; what the value means is up to the COM component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(25)]
        int Verify([In] bool showErrors);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(26)]
        bool Calculate([In] bool CreateReinforcement);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        bool CreateFromNodes([In, MarshalAs(UnmanagedType.BStr)] string selText);

        // Members the parts call that the declaration above lacks (ids not known).
        bool IsActive { get; }
        /// <summary>
        /// IDispatch pointers come back typed as object. Callers must use late binding or cast to
        /// an interface the object implements.
        /// </summary>
        object Steel { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        object Concrete { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        object Reinforcement { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Marshaled as an interface pointer, so the result can be used directly as
        /// IRCFootGeometry.
        /// </summary>
        IRCFootGeometry Geometry { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }



    #endregion


    #region RCFootClass

    /// <summary>
    /// Names the event source interface; a double null ends the list. TypeLibType(2) is FCanCreate.
    /// Because the class is ComImport, creating it with new makes the COM object with the Guid
    /// below as its class id.
    /// </summary>
    [ComSourceInterfaces("bsf._IRCFootEvents\0\0")]
    [Guid("F458BE65-8535-11D2-AF81-0080C86BDF8D")]
    [TypeLibType(2)]
    [ClassInterface((short) 0)]
    [ComImport]
    public class RCFootClass : IRCFoot, RCFoot, _IRCFootEvents_Event, IRConcrFooting
    {
        /// <summary>
        /// extern with MethodCodeType.Runtime: there is no managed body, and the runtime turns each
        /// call into a call on the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        public virtual extern  void RunCalculations([In] int nMode, [In, MarshalAs(UnmanagedType.BStr)] string file, [In] bool bMakeNote);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern  void ImportDDC([In, MarshalAs(UnmanagedType.BStr)] string file);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        public virtual extern  void ExportDDC([In, MarshalAs(UnmanagedType.BStr)] string file);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern  void DisplayDrawing();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        public virtual extern  void Save();

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void CreateReinforcement();

        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void ImportFromStructure([In] bool bImportCombinations, [In] double rLongLiveCoeff);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void GetAccessCode(out int pKey, [Out, MarshalAs(UnmanagedType.BStr)] out string pVal);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        public virtual extern  void SetAccessCode([In, MarshalAs(UnmanagedType.BStr)] string pass, [In] bool bCalc);

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void Activate();

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  int Verify([In] bool showErrors);

        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool Calculate([In] bool CreateReinforcement);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        public virtual extern  bool CreateFromNodes([In, MarshalAs(UnmanagedType.BStr)] string selText);

        /// <summary>
        /// Overload with no parameters and no DispId, next to the Calculate(bool) overload above
        /// with id 26. It matches IRConcrFooting.Calculate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void Calculate();

        /// <summary>
        /// Extern properties, forwarded to the COM object just like the methods.
        /// </summary>
        public virtual extern bool IsActive { get; }
        public virtual extern object Steel { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        public virtual extern object Concrete { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        public virtual extern object Reinforcement { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        public virtual extern IRCFootGeometry Geometry { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }



    #endregion


    #region IRCFootDimensionType

    /// <summary>
    /// Only the first member has an explicit value. The rest count up, so I_RC_FOOT_DIM_B is 2,
    /// I_RC_FOOT_DIM_COL_B is 13, V_Lx is 14 and V_YDeltaHole is 25. Reordering or inserting
    /// members changes the numbers sent to the component.
    /// </summary>
    public enum IRCFootDimensionType
    {
        I_RC_FOOT_DIM_A = 1,
        I_RC_FOOT_DIM_B,
        I_RC_FOOT_DIM_H1,
        I_RC_FOOT_DIM_H2,
        I_RC_FOOT_DIM_H3,
        I_RC_FOOT_DIM_H4,
        I_RC_FOOT_DIM_EX,
        I_RC_FOOT_DIM_EY,
        I_RC_FOOT_DIM_AP,
        I_RC_FOOT_DIM_BP,
        I_RC_FOOT_DIM_L,
        I_RC_FOOT_DIM_COL_A,
        I_RC_FOOT_DIM_COL_B,
        V_Lx,
        V_Ly,
        V_Heigth,
        V_Diameter,
        V_CX,
        V_CY,
        V_Deltacx,
        V_Deltacy,
        V_LxHole,
        V_LyHole,
        V_XDeltaHole,
        V_YDeltaHole
    }



    #endregion


    #region IRCFootFoundationType

    /// <summary>
    /// I_RC_FOOT_TYPE_FOOT is 1, I_RC_FOOT_TYPE_WALL is 2 and V_RC_FOOT_SIMPLE is 3. No member is
    /// 0, so default(IRCFootFoundationType) is not a named value.
    /// </summary>
    public enum IRCFootFoundationType
    {
        I_RC_FOOT_TYPE_FOOT = 1,
        I_RC_FOOT_TYPE_WALL,
        V_RC_FOOT_SIMPLE
    }



    #endregion


    #region IRCFootResultType

    /// <summary>
    /// Values are 1 and 2; 0 is not a named value.
    /// </summary>
    public enum IRCFootResultType
    {
        I_RC_FOOT_RES_AX = 1,
        I_RC_FOOT_RES_AY
    }



    #endregion


    #region IRCFootShape

    /// <summary>
    /// Values run from 1 to 4 in declaration order, so V_RC_FOOT_ROUND_SHAPE is 4.
    /// </summary>
    public enum IRCFootShape
    {
        I_RC_FOOT_SHAPE_RECT = 1,
        I_RC_FOOT_SHAPE_TRAP,
        V_RC_FOOT_RECTANG_SHAPE,
        V_RC_FOOT_ROUND_SHAPE
    }



    #endregion


    #region IRCRetainingWall

    /// <summary>
    /// Declares only DisplayDrawing, with id 3, which RCRetainingWallClass also uses.
    /// </summary>
    [ComImport]
    [Guid("5BFF5B83-0EDD-401D-9118-9C20EA8FC3B4")]
    [TypeLibType(4160) /*FDual | FDispatchable*/]
    public interface IRCRetainingWall
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void DisplayDrawing();
    }



    #endregion


    #region IRCRetainingWallDimensionType

    /// <summary>
    /// Values run from 1 for I_RC_RWALL_DIM_H to 21 for I_RC_RWALL_DIM_GS3, one per member in
    /// declaration order.
    /// </summary>
    public enum IRCRetainingWallDimensionType
    {
        I_RC_RWALL_DIM_H = 1,
        I_RC_RWALL_DIM_B,
        I_RC_RWALL_DIM_GW1,
        I_RC_RWALL_DIM_GW2,
        I_RC_RWALL_DIM_BW,
        I_RC_RWALL_DIM_GF1,
        I_RC_RWALL_DIM_GF2,
        I_RC_RWALL_DIM_GF3,
        I_RC_RWALL_DIM_GF4,
        I_RC_RWALL_DIM_HK,
        I_RC_RWALL_DIM_BK,
        I_RC_RWALL_DIM_GK,
        I_RC_RWALL_DIM_HS1,
        I_RC_RWALL_DIM_BS1,
        I_RC_RWALL_DIM_GS1,
        I_RC_RWALL_DIM_HS2,
        I_RC_RWALL_DIM_BS2,
        I_RC_RWALL_DIM_GS2,
        I_RC_RWALL_DIM_HS3,
        I_RC_RWALL_DIM_BS3,
        I_RC_RWALL_DIM_GS3
    }



    #endregion


    #region IRCRetainingWallFootType

    /// <summary>
    /// Values are 1 and 2.
    /// </summary>
    public enum IRCRetainingWallFootType
    {
        I_RC_RWALL_WALL_FOOT_RECT = 1,
        I_RC_RWALL_WALL_FOOT_TRAP
    }



    #endregion


    #region IRCRetainingWallType

    /// <summary>
    /// Values run from 1 for PP to 4 for LL.
    /// </summary>
    public enum IRCRetainingWallType
    {
        I_RC_RWALL_WALL_TYPE_PP = 1,
        I_RC_RWALL_WALL_TYPE_PL,
        I_RC_RWALL_WALL_TYPE_LP,
        I_RC_RWALL_WALL_TYPE_LL
    }



    #endregion

    #region IRCRetainingWallZeroLevel

    /// <summary>
    /// Values are 1 and 2; 0 is not a named value.
    /// </summary>
    public enum IRCRetainingWallZeroLevel
    {
        I_RC_RWALL_WALL_LEVEL0_LEFT = 1,
        I_RC_RWALL_WALL_LEVEL0_RIGHT
    }



    #endregion


    #region IRConcrFooting

    /// <summary>
    /// Declares one method. RCFootClass implements it with the parameterless Calculate overload.
    /// </summary>
    [ComImport]
    [TypeLibType(4160) /*FDual | FDispatchable*/]
    [Guid("15AD9A74-EF28-41AB-9D11-2FE487FB5EA1")]
    public interface IRConcrFooting
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743812)]
        void Calculate();
    }



    #endregion


    #region IRConcrFootingDimType

    /// <summary>
    /// Values 1 to 13 follow the same order as I_RC_FOOT_DIM_A through I_RC_FOOT_DIM_COL_B, so the
    /// two enums give equal numbers for matching names.
    /// </summary>
    public enum IRConcrFootingDimType
    {
        I_CFDT_FOOT_DIM_A = 1,
        I_CFDT_FOOT_DIM_B,
        I_CFDT_FOOT_DIM_H1,
        I_CFDT_FOOT_DIM_H2,
        I_CFDT_FOOT_DIM_H3,
        I_CFDT_FOOT_DIM_H4,
        I_CFDT_FOOT_DIM_EX,
        I_CFDT_FOOT_DIM_EY,
        I_CFDT_FOOT_DIM_AP,
        I_CFDT_FOOT_DIM_BP,
        I_CFDT_FOOT_DIM_L,
        I_CFDT_FOOT_DIM_COL_A,
        I_CFDT_FOOT_DIM_COL_B
    }



    #endregion


    #region IRConcrFootingGeometry

    /// <summary>
    /// GetDim and SetDim pass the dimension as the enum's integer value, for example
    /// I_CFDT_FOOT_DIM_H1 as 3.
    /// </summary>
    [ComImport]
    [TypeLibType(4160) /*FDual | FDispatchable*/]
    [Guid("FE16239E-CBF0-4F1F-9A5F-57F210043A6D")]
    public interface IRConcrFootingGeometry
    {
        /// <summary>
        /// Returns the value the component holds for the given dimension.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743812)]
        double GetDim([In] IRConcrFootingDimType _dimType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743813)]
        void SetDim([In] IRConcrFootingDimType _dimType, [In] double _val);
    }



    #endregion


    #region IRConcrFootingShapeType

    /// <summary>
    /// Values are 1 and 2.
    /// </summary>
    public enum IRConcrFootingShapeType
    {
        I_CFST_FOOT_SHAPE_RECT = 1,
        I_CFST_FOOT_SHAPE_TRAPEZOIDAL
    }



    #endregion


    #region IRConcrFootingType

    /// <summary>
    /// Values are 1 and 2.
    /// </summary>
    public enum IRConcrFootingType
    {
        I_CFT_FOOT_TYPE_FOOTING = 1,
        I_CFT_FOOT_TYPE_WALL
    }



    #endregion


    #region ISequentialStream

    /// <summary>
    /// InterfaceType 1 is InterfaceIsIUnknown, so calls use vtable slots in declaration order. The
    /// two methods must keep their order.
    /// </summary>
    [Guid("0C733A30-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceType(1)]

    [ComImport]
    public interface ISequentialStream
    {
        /// <summary>
        /// The read and write counts are unsigned 32-bit and come back through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteRead(out byte pv, [In] uint cb, out uint pcbRead);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
    }


    #endregion


    #region RCRetainingWallClass

    /// <summary>
    /// TypeLibType(2) is FCanCreate and ClassInterface 0 is None. Like RCFootClass, creating it
    /// with new makes the COM object with the Guid above as its class id.
    /// </summary>
    [Guid("C4462325-8FD0-467B-9E20-D700F9328EBC")]
    [TypeLibType(2)]

    [ClassInterface((short) 0)]

    [ComImport]
    public class RCRetainingWallClass : IRCRetainingWall, RCRetainingWall, _IRCRWallRnfUtil
    {
        /// <summary>
        /// Uses the same DispId as IRCRetainingWall.DisplayDrawing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern  void DisplayDrawing();

        /// <summary>
        /// The source stream is passed as a COM IStream interface pointer from
        /// System.Runtime.InteropServices.ComTypes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void InitFromStream([In, MarshalAs(UnmanagedType.Interface)] IStream pSource);

        /// <summary>
        /// The file name is marshaled as a BSTR. This member has no DispId attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void OpenShapeLibrary([In, MarshalAs(UnmanagedType.BStr)] string fileName);
    }


    #endregion


}
