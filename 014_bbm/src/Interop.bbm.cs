/*
 * Connects the COM connection-point events of two native event sources, one for continuous
 * footings and one for beams, to .NET delegates, and declares the COM interfaces and enumerations
 * used to drive beam objects. For each source, an event provider wraps the object's
 * connection-point container. On the first subscription it looks up the connection point, then
 * creates one sink helper per subscribed handler and advises it on that point. The source then
 * calls the helper's methods, and the helper forwards each call to the delegate stored in it.
 * Every add and remove locks the provider, and removing the last helper releases the connection
 * point so a later subscription starts over.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace bbm
{
	/// <summary>
	/// Receives the footing source's four callbacks for one subscription. Each instance carries
	/// exactly one non-null delegate, set by the provider's add method, so only the callback
	/// matching that delegate does anything.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IRCContinuousFootingEvents_SinkHelper : _IRCContinuousFootingEvents
	{
		/// <summary>
		/// Set only when this helper was created by add_GeometryModified. The other three delegate
		/// fields follow the same rule for their own events.
		/// </summary>
		public _IRCContinuousFootingEvents_GeometryModifiedEventHandler m_GeometryModifiedDelegate;

		public _IRCContinuousFootingEvents_LoadsModifiedEventHandler m_LoadsModifiedDelegate;

		public _IRCContinuousFootingEvents_ReinforcementModifiedEventHandler m_ReinforcementModifiedDelegate;

		public _IRCContinuousFootingEvents_ResultsModifiedEventHandler m_ResultsModifiedDelegate;

		/// <summary>
		/// Cookie returned by Advise for this helper, kept so that the matching remove method can
		/// pass it to Unadvise.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// The source invokes this on every advised helper. Helpers subscribed to a different event
		/// have a null field here and ignore the call.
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

		/// <summary>
		/// Internal, so helpers are only built by the provider, which fills in the cookie and one
		/// delegate right after Advise.
		/// </summary>
		internal _IRCContinuousFootingEvents_SinkHelper()
		{
			// Zero until the provider stores the cookie that Advise returned.
			m_dwCookie = 0;
			m_GeometryModifiedDelegate = null;
			m_LoadsModifiedDelegate = null;
			m_ReinforcementModifiedDelegate = null;
			m_ResultsModifiedDelegate = null;
		}
	}

	internal sealed partial class _IRCContinuousFootingEvents_EventProvider : _IRCContinuousFootingEvents_Event, IDisposable
	{
		/// <summary>
		/// Container given to the constructor and kept for the provider's lifetime. Init queries it
		/// again each time the connection point has been released and a new subscription arrives.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// One entry per live subscription, across all four events. It is null before the first
		/// Init and again after the last helper is removed.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Doubles as the "initialized" flag: add methods call Init while it is null.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Finds the connection point for the footing event interface and starts an empty helper
		/// list. It is only called under the lock and only while m_ConnectionPoint is null, so it
		/// never discards a list that still holds helpers.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pp = null;
			// The interface id passed to FindConnectionPoint must match the outgoing interface the
			// source exposes, or no connection point is found.
			Guid riid = new Guid(new byte[16]
			{
				190,
				171,
				173,
				163,
				148,
				120,
				118,
				66,
				150,
				180,
				150,
				247,
				169,
				9,
				252,
				209
			});
			// If the container has no such connection point, the COM call fails and the exception
			// leaves Init before the fields are set.
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Subscribes one handler by advising a fresh sink helper. Adding the same handler twice
		/// creates two helpers, and the handler then runs twice per event until it has been removed
		/// twice.
		/// </summary>
		public void add_GeometryModified(_IRCContinuousFootingEvents_GeometryModifiedEventHandler handler)
		{
			// All add and remove methods lock on the same provider instance, so the list, the
			// connection point and the lazy Init stay consistent across threads.
			Monitor.Enter(this);
			try
			{
				// Lazy setup: the first subscription of any of the four events, or the first one
				// after everything was removed, performs the lookup.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRCContinuousFootingEvents_SinkHelper _IRCContinuousFootingEvents_SinkHelper = new bbm._IRCContinuousFootingEvents_SinkHelper();
				int pdwCookie = 0;
				// Advise runs before the helper is stored. If it throws, the helper is never added
				// and the finally block still releases the lock.
				m_ConnectionPoint.Advise(_IRCContinuousFootingEvents_SinkHelper, out pdwCookie);
				_IRCContinuousFootingEvents_SinkHelper.m_dwCookie = pdwCookie;
				_IRCContinuousFootingEvents_SinkHelper.m_GeometryModifiedDelegate = handler;
				// Stored so that remove can later find it by delegate and get its cookie back.
				m_aEventSinkHelpers.Add(_IRCContinuousFootingEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes the first helper whose geometry delegate equals the handler. A handler that
		/// was never added, or was already removed, leaves everything unchanged.
		/// </summary>
		public void remove_GeometryModified(_IRCContinuousFootingEvents_GeometryModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// Null means nothing is subscribed at all, so there is nothing to look for.
				if (m_aEventSinkHelpers == null)
					return;
				// The count is taken before any removal. The loop breaks right after removing, so
				// the shrinking list is never indexed past its end.
				int count = m_aEventSinkHelpers.Count;
				int num = 0;
				if (num >= count)
					return;
				while (true)
				{
					_IRCContinuousFootingEvents_SinkHelper _IRCContinuousFootingEvents_SinkHelper = (_IRCContinuousFootingEvents_SinkHelper)m_aEventSinkHelpers[num];
					// Delegate equality compares the target and the method, so a different
					// delegate instance wrapping the same method on the same object still matches.
					if (_IRCContinuousFootingEvents_SinkHelper.m_GeometryModifiedDelegate != null && _IRCContinuousFootingEvents_SinkHelper.m_GeometryModifiedDelegate.Equals(handler))
					{
						// The helper leaves the list before Unadvise. If Unadvise throws, the
						// helper is already gone from the list.
						m_aEventSinkHelpers.RemoveAt(num);
						m_ConnectionPoint.Unadvise(_IRCContinuousFootingEvents_SinkHelper.m_dwCookie);
						// The count was taken before removal. A count of 1 means the list is now
						// empty, so the connection point is released and both fields return to
						// null. With a count of 3, for example, two helpers remain and the point
						// stays open.
						if (count < 2)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					// The index advances only when nothing matched, and the scan stops after the
					// last of the original entries.
					if (++num >= count)
						break;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same subscription steps as add_GeometryModified, storing the handler in the loads field
		/// of a new helper.
		/// </summary>
		public void add_LoadsModified(_IRCContinuousFootingEvents_LoadsModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRCContinuousFootingEvents_SinkHelper _IRCContinuousFootingEvents_SinkHelper = new bbm._IRCContinuousFootingEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_IRCContinuousFootingEvents_SinkHelper, out pdwCookie);
				_IRCContinuousFootingEvents_SinkHelper.m_dwCookie = pdwCookie;
				_IRCContinuousFootingEvents_SinkHelper.m_LoadsModifiedDelegate = handler;
				m_aEventSinkHelpers.Add(_IRCContinuousFootingEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Mirrors remove_GeometryModified but matches on the loads delegate, so a handler
		/// registered for another event is never removed here.
		/// </summary>
		public void remove_LoadsModified(_IRCContinuousFootingEvents_LoadsModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				int num = 0;
				if (num >= count)
					return;
				while (true)
				{
					_IRCContinuousFootingEvents_SinkHelper _IRCContinuousFootingEvents_SinkHelper = (_IRCContinuousFootingEvents_SinkHelper)m_aEventSinkHelpers[num];
					if (_IRCContinuousFootingEvents_SinkHelper.m_LoadsModifiedDelegate != null && _IRCContinuousFootingEvents_SinkHelper.m_LoadsModifiedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(num);
						m_ConnectionPoint.Unadvise(_IRCContinuousFootingEvents_SinkHelper.m_dwCookie);
						if (count < 2)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					if (++num >= count)
						break;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same subscription steps as add_GeometryModified, storing the handler in the
		/// reinforcement field.
		/// </summary>
		public void add_ReinforcementModified(_IRCContinuousFootingEvents_ReinforcementModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRCContinuousFootingEvents_SinkHelper _IRCContinuousFootingEvents_SinkHelper = new bbm._IRCContinuousFootingEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_IRCContinuousFootingEvents_SinkHelper, out pdwCookie);
				_IRCContinuousFootingEvents_SinkHelper.m_dwCookie = pdwCookie;
				_IRCContinuousFootingEvents_SinkHelper.m_ReinforcementModifiedDelegate = handler;
				m_aEventSinkHelpers.Add(_IRCContinuousFootingEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Mirrors remove_GeometryModified for the reinforcement delegate.
		/// </summary>
		public void remove_ReinforcementModified(_IRCContinuousFootingEvents_ReinforcementModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				int num = 0;
				if (num >= count)
					return;
				while (true)
				{
					_IRCContinuousFootingEvents_SinkHelper _IRCContinuousFootingEvents_SinkHelper = (_IRCContinuousFootingEvents_SinkHelper)m_aEventSinkHelpers[num];
					if (_IRCContinuousFootingEvents_SinkHelper.m_ReinforcementModifiedDelegate != null && _IRCContinuousFootingEvents_SinkHelper.m_ReinforcementModifiedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(num);
						m_ConnectionPoint.Unadvise(_IRCContinuousFootingEvents_SinkHelper.m_dwCookie);
						if (count < 2)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					if (++num >= count)
						break;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same subscription steps as add_GeometryModified, storing the handler in the results
		/// field.
		/// </summary>
		public void add_ResultsModified(_IRCContinuousFootingEvents_ResultsModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRCContinuousFootingEvents_SinkHelper _IRCContinuousFootingEvents_SinkHelper = new bbm._IRCContinuousFootingEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_IRCContinuousFootingEvents_SinkHelper, out pdwCookie);
				_IRCContinuousFootingEvents_SinkHelper.m_dwCookie = pdwCookie;
				_IRCContinuousFootingEvents_SinkHelper.m_ResultsModifiedDelegate = handler;
				m_aEventSinkHelpers.Add(_IRCContinuousFootingEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Mirrors remove_GeometryModified for the results delegate. Removing the last helper of
		/// any event type releases the shared connection point.
		/// </summary>
		public void remove_ResultsModified(_IRCContinuousFootingEvents_ResultsModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				int num = 0;
				if (num >= count)
					return;
				while (true)
				{
					_IRCContinuousFootingEvents_SinkHelper _IRCContinuousFootingEvents_SinkHelper = (_IRCContinuousFootingEvents_SinkHelper)m_aEventSinkHelpers[num];
					if (_IRCContinuousFootingEvents_SinkHelper.m_ResultsModifiedDelegate != null && _IRCContinuousFootingEvents_SinkHelper.m_ResultsModifiedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(num);
						m_ConnectionPoint.Unadvise(_IRCContinuousFootingEvents_SinkHelper.m_dwCookie);
						if (count < 2)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					if (++num >= count)
						break;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// No connection is made here. The cast throws InvalidCastException if the object does not
		/// support the container interface.
		/// </summary>
		public _IRCContinuousFootingEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		/// <summary>
		/// Runs the type's Finalize method through reflection, then suppresses finalization so the
		/// collector does not run it again.
		/// </summary>
		public void Dispose()
		{
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Beam counterpart of the footing sink helper, with the same one-delegate-per-instance rule
	/// and the same four forwarding callbacks.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IRCBeamEvents_SinkHelper : _IRCBeamEvents
	{
		/// <summary>
		/// Set only by add_GeometryModified of the beam provider. The next three fields belong to
		/// their own add methods.
		/// </summary>
		public _IRCBeamEvents_GeometryModifiedEventHandler m_GeometryModifiedDelegate;

		public _IRCBeamEvents_LoadsModifiedEventHandler m_LoadsModifiedDelegate;

		public _IRCBeamEvents_ReinforcementModifiedEventHandler m_ReinforcementModifiedDelegate;

		public _IRCBeamEvents_ResultsModifiedEventHandler m_ResultsModifiedDelegate;

		/// <summary>
		/// Holds the Advise cookie that remove hands back to Unadvise.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// A null field means this helper was subscribed for a different event, and the call does
		/// nothing.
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

		/// <summary>
		/// Cookie and delegates start empty until the provider fills them after Advise.
		/// </summary>
		internal _IRCBeamEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_GeometryModifiedDelegate = null;
			m_LoadsModifiedDelegate = null;
			m_ReinforcementModifiedDelegate = null;
			m_ResultsModifiedDelegate = null;
		}
	}

	internal sealed partial class _IRCBeamEvents_EventProvider : _IRCBeamEvents_Event, IDisposable
	{
		/// <summary>
		/// Kept for the provider's lifetime, so that Init can find the connection point again after
		/// the last helper has released it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Shared by all four beam events. It is null while nothing is subscribed.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// While this is null, the next add calls Init first.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Same steps as the footing Init, but requests the beam event interface from the
		/// container.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pp = null;
			// This id differs from the footing id, and each one must match the outgoing interface
			// of its own source.
			Guid riid = new Guid(new byte[16]
			{
				143,
				61,
				195,
				45,
				200,
				107,
				69,
				67,
				177,
				155,
				229,
				48,
				94,
				220,
				71,
				35
			});
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Advises a new helper carrying only the geometry handler. Each call adds another
		/// subscription, even for a handler that is already present.
		/// </summary>
		public void add_GeometryModified(_IRCBeamEvents_GeometryModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRCBeamEvents_SinkHelper _IRCBeamEvents_SinkHelper = new bbm._IRCBeamEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_IRCBeamEvents_SinkHelper, out pdwCookie);
				_IRCBeamEvents_SinkHelper.m_dwCookie = pdwCookie;
				_IRCBeamEvents_SinkHelper.m_GeometryModifiedDelegate = handler;
				m_aEventSinkHelpers.Add(_IRCBeamEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes at most one matching geometry subscription per call, Unadvises its cookie, and
		/// releases the connection point when it was the only helper left.
		/// </summary>
		public void remove_GeometryModified(_IRCBeamEvents_GeometryModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null)
					return;
				// Captured before RemoveAt. The comparison with 2 further down uses this
				// pre-removal size.
				int count = m_aEventSinkHelpers.Count;
				int num = 0;
				if (num >= count)
					return;
				while (true)
				{
					_IRCBeamEvents_SinkHelper _IRCBeamEvents_SinkHelper = (_IRCBeamEvents_SinkHelper)m_aEventSinkHelpers[num];
					if (_IRCBeamEvents_SinkHelper.m_GeometryModifiedDelegate != null && _IRCBeamEvents_SinkHelper.m_GeometryModifiedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(num);
						m_ConnectionPoint.Unadvise(_IRCBeamEvents_SinkHelper.m_dwCookie);
						// A count of 1 means the list became empty. Releasing the point and
						// nulling both fields makes the next add call Init again.
						if (count < 2)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					if (++num >= count)
						break;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_GeometryModified for the loads handler.
		/// </summary>
		public void add_LoadsModified(_IRCBeamEvents_LoadsModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRCBeamEvents_SinkHelper _IRCBeamEvents_SinkHelper = new bbm._IRCBeamEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_IRCBeamEvents_SinkHelper, out pdwCookie);
				_IRCBeamEvents_SinkHelper.m_dwCookie = pdwCookie;
				_IRCBeamEvents_SinkHelper.m_LoadsModifiedDelegate = handler;
				m_aEventSinkHelpers.Add(_IRCBeamEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same matching and cleanup as remove_GeometryModified, comparing loads delegates.
		/// </summary>
		public void remove_LoadsModified(_IRCBeamEvents_LoadsModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				int num = 0;
				if (num >= count)
					return;
				while (true)
				{
					_IRCBeamEvents_SinkHelper _IRCBeamEvents_SinkHelper = (_IRCBeamEvents_SinkHelper)m_aEventSinkHelpers[num];
					if (_IRCBeamEvents_SinkHelper.m_LoadsModifiedDelegate != null && _IRCBeamEvents_SinkHelper.m_LoadsModifiedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(num);
						m_ConnectionPoint.Unadvise(_IRCBeamEvents_SinkHelper.m_dwCookie);
						if (count < 2)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					if (++num >= count)
						break;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_GeometryModified for the reinforcement handler.
		/// </summary>
		public void add_ReinforcementModified(_IRCBeamEvents_ReinforcementModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRCBeamEvents_SinkHelper _IRCBeamEvents_SinkHelper = new bbm._IRCBeamEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_IRCBeamEvents_SinkHelper, out pdwCookie);
				_IRCBeamEvents_SinkHelper.m_dwCookie = pdwCookie;
				_IRCBeamEvents_SinkHelper.m_ReinforcementModifiedDelegate = handler;
				m_aEventSinkHelpers.Add(_IRCBeamEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same matching and cleanup as remove_GeometryModified, comparing reinforcement delegates.
		/// </summary>
		public void remove_ReinforcementModified(_IRCBeamEvents_ReinforcementModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				int num = 0;
				if (num >= count)
					return;
				while (true)
				{
					_IRCBeamEvents_SinkHelper _IRCBeamEvents_SinkHelper = (_IRCBeamEvents_SinkHelper)m_aEventSinkHelpers[num];
					if (_IRCBeamEvents_SinkHelper.m_ReinforcementModifiedDelegate != null && _IRCBeamEvents_SinkHelper.m_ReinforcementModifiedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(num);
						m_ConnectionPoint.Unadvise(_IRCBeamEvents_SinkHelper.m_dwCookie);
						if (count < 2)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					if (++num >= count)
						break;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_GeometryModified for the results handler.
		/// </summary>
		public void add_ResultsModified(_IRCBeamEvents_ResultsModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRCBeamEvents_SinkHelper _IRCBeamEvents_SinkHelper = new bbm._IRCBeamEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(_IRCBeamEvents_SinkHelper, out pdwCookie);
				_IRCBeamEvents_SinkHelper.m_dwCookie = pdwCookie;
				_IRCBeamEvents_SinkHelper.m_ResultsModifiedDelegate = handler;
				m_aEventSinkHelpers.Add(_IRCBeamEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same matching and cleanup as remove_GeometryModified, comparing results delegates.
		/// </summary>
		public void remove_ResultsModified(_IRCBeamEvents_ResultsModifiedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				int num = 0;
				if (num >= count)
					return;
				while (true)
				{
					_IRCBeamEvents_SinkHelper _IRCBeamEvents_SinkHelper = (_IRCBeamEvents_SinkHelper)m_aEventSinkHelpers[num];
					if (_IRCBeamEvents_SinkHelper.m_ResultsModifiedDelegate != null && _IRCBeamEvents_SinkHelper.m_ResultsModifiedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(num);
						m_ConnectionPoint.Unadvise(_IRCBeamEvents_SinkHelper.m_dwCookie);
						if (count < 2)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
					if (++num >= count)
						break;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only stores the cast container. Looking up the connection point is left to the first
		/// subscription.
		/// </summary>
		public _IRCBeamEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		/// <summary>
		/// Invokes Finalize through reflection, then suppresses the finalizer so it does not run a
		/// second time.
		/// </summary>
		public void Dispose()
		{
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// COM interface of a beam object. Each call goes to the native object, and the declaration
	/// order fixes which native slot each member uses, so members must not be reordered or
	/// inserted.
	/// </summary>
	[ComImport]
	[TypeLibType(4160)]
	[Guid("CEE36F91-885D-11D2-AF83-0080C86BDF8D")]
	public interface IRCBeam
	{
		/// <summary>
		/// Strings are marshalled as BSTR, and the bool is passed by value to the native method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[TypeLibFunc(64)]
		void RunCalculations([In] int nMode, [In] [MarshalAs(UnmanagedType.BStr)] string strOutputFile, [In] bool bMakeNote);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void ImportDDC([In] [MarshalAs(UnmanagedType.BStr)] string file);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void ExportDDC([In] [MarshalAs(UnmanagedType.BStr)] string file);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void ImportFromStructure();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		void Save();

		/// <summary>
		/// Property accessor in method form, returning the point load at the given short index. How
		/// indexes are bounded is up to the native object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		RCBeamPointLoad get_PointLoad([In] short nNo);

		/// <summary>
		/// Same accessor shape as get_PointLoad, for linear loads.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		RCBeamLinearLoad get_LinearLoad([In] short nNo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		void Activate();

		/// <summary>
		/// Returns the native int result. The flag is passed through to the native object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		int Verify([In] bool showErrors);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		bool Calculate([In] bool createReinforcement);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		bool GenerateSpliceBars();

		/// <summary>
		/// Same as Verify, limited to the span number given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		int VerifySpan([In] bool showErrors, [In] short nSpanNo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		bool CreateFromBars([In] [MarshalAs(UnmanagedType.BStr)] string selText);

		// Members the parts call that the declaration above lacks (ids not known).
		bool IsActive { get; }

		/// <summary>
		/// Returned as an IDispatch object without a typed interface. Callers cast it or use late
		/// binding. Concrete and Reinforcement below work the same way.
		/// </summary>
		object Steel { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

		object Concrete { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

		object Reinforcement { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

		/// <summary>
		/// Unlike the three properties above, this one is typed, so its members can be called
		/// directly.
		/// </summary>
		IRCBeamGeometry Geometry { [return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	/// <summary>
	/// Values start at 1 and count upward, so I_RC_BEAM_CRACK_NOT_PERMISSIBLE is 4. None of them is
	/// 0, so default(IRCBeamCrackingType) matches no named value.
	/// </summary>
	public enum IRCBeamCrackingType
	{
		I_RC_BEAM_CRACK_UNDEFINED = 1,
		I_RC_BEAM_CRACK_PERMISSIBLE,
		I_RC_BEAM_CRACK_LIMITED,
		I_RC_BEAM_CRACK_NOT_PERMISSIBLE
	}

	/// <summary>
	/// COM interface for a beam's geometry, reached through IRCBeam.Geometry.
	/// </summary>
	[ComImport]
	[Guid("9F71F2F4-3FE2-4B93-A759-13F2DC290408")]
	[TypeLibType(4160)]
	public interface IRCBeamGeometry
	{
		/// <summary>
		/// Takes no arguments and returns nothing, so the native object itself decides what data it
		/// refreshes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void UpdateInternalGeometryData();

		// Members the parts call that the declaration above lacks (ids not known).
		bool LeftCantilever { get; set; }

		/// <summary>
		/// Both cantilever flags are plain bool properties that can be read and set.
		/// </summary>
		bool RightCantilever { get; set; }

		/// <summary>
		/// Short, matching the short span indexes used by VerifySpan and get_Span.
		/// </summary>
		short SpanNumber { get; set; }

		/// <summary>
		/// Returns the span as an IDispatch object, which callers have to cast or late-bind.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get_Span([In] short nSpanNo);
	}

	/// <summary>
	/// Numbered from 1, so I_RC_BMLL_TRAPEZOIDAL3 is 6.
	/// </summary>
	public enum IRCBeamLinearLoadType
	{
		I_RC_BMLL_SELF_WEIGHT = 1,
		I_RC_BMLL_UNIFORM,
		I_RC_BMLL_CONTINUOUS,
		I_RC_BMLL_TRAPEZOIDAL1,
		I_RC_BMLL_TRAPEZOIDAL2,
		I_RC_BMLL_TRAPEZOIDAL3
	}

	/// <summary>
	/// Numbered from 1 to 5, with I_RC_BEAM_NAT_SEISMIC as 5.
	/// </summary>
	public enum IRCBeamLoadNature
	{
		I_RC_BEAM_NAT_DEAD = 1,
		I_RC_BEAM_NAT_LIVE,
		I_RC_BEAM_NAT_WIND,
		I_RC_BEAM_NAT_SNOW,
		I_RC_BEAM_NAT_SEISMIC
	}

	/// <summary>
	/// Numbered from 1, so I_RC_BMPL_UNIFORM_TORSION_MOMENT is 5.
	/// </summary>
	public enum IRCBeamPointLoadType
	{
		I_RC_BMPL_FORCE = 1,
		I_RC_BMPL_MOMENT,
		I_RC_BMPL_AXIAL_FORCE,
		I_RC_BMPL_TORSION_MOMENT,
		I_RC_BMPL_UNIFORM_TORSION_MOMENT
	}

	/// <summary>
	/// Numbered from 1 through 31. For example, I_RC_BEAM_CR is 28 and the last member, V_Hmin, is
	/// 31.
	/// </summary>
	public enum IRCBeamSectionDim
	{
		I_RC_BEAM_L = 1,
		I_RC_BEAM_H1,
		I_RC_BEAM_H2,
		I_RC_BEAM_OffY1,
		I_RC_BEAM_OffY2,
		I_RC_BEAM_OffZ1,
		I_RC_BEAM_OffZ2,
		I_RC_BEAM_B,
		I_RC_BEAM_EL1,
		I_RC_BEAM_EL2,
		I_RC_BEAM_PL,
		I_RC_BEAM_RL,
		I_RC_BEAM_HG1,
		I_RC_BEAM_BG1,
		I_RC_BEAM_HG2,
		I_RC_BEAM_BG2,
		I_RC_BEAM_ER1,
		I_RC_BEAM_ER2,
		I_RC_BEAM_PR,
		I_RC_BEAM_RR,
		I_RC_BEAM_HG3,
		I_RC_BEAM_BG3,
		I_RC_BEAM_HG4,
		I_RC_BEAM_BG4,
		I_RC_BEAM_PL_CALC,
		I_RC_BEAM_PR_CALC,
		I_RC_BEAM_CL,
		I_RC_BEAM_CR,
		V_B,
		V_Hmax,
		V_Hmin
	}

	/// <summary>
	/// Numbered from 1, so I_RC_BEAM_RG_BP is 12 and V_RECTANGS is 13.
	/// </summary>
	public enum IRCBeamSectionType
	{
		I_RC_BEAM_NG_NP = 1,
		I_RC_BEAM_NG_LP,
		I_RC_BEAM_NG_RP,
		I_RC_BEAM_NG_BP,
		I_RC_BEAM_LG_NP,
		I_RC_BEAM_LG_LP,
		I_RC_BEAM_LG_RP,
		I_RC_BEAM_LG_BP,
		I_RC_BEAM_RG_NP,
		I_RC_BEAM_RG_LP,
		I_RC_BEAM_RG_RP,
		I_RC_BEAM_RG_BP,
		V_RECTANGS
	}

	/// <summary>
	/// COM collection of span numbers. Because it extends IEnumerable, it can be used in foreach.
	/// </summary>
	[ComImport]
	[Guid("FEF7B074-A338-45A8-8DA6-7BC8EA1DF363")]
	[TypeLibType(4160)]
	public interface IRCBeamSpanNumbers : IEnumerable
	{
		/// <summary>
		/// Dispatch id -4 is the standard COM enumerator id. The custom marshaler exposes the
		/// native enumerator as an IEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Takes a short, the same type as span numbers elsewhere in these interfaces.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Add([In] short newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void RemoveAll();
	}

	/// <summary>
	/// Numbered from 1, so I_RC_BEAM_SUPP_MASONRY is 2.
	/// </summary>
	public enum IRCBeamSupportMaterialType
	{
		I_RC_BEAM_SUPP_CONCRETE = 1,
		I_RC_BEAM_SUPP_MASONRY
	}

	/// <summary>
	/// Numbered from 1, so V_VARIABLE is 6.
	/// </summary>
	public enum IRCBeamSupportType
	{
		I_RC_BEAM_SUPP_PINNED = 1,
		I_RC_BEAM_SUPP_FIXED,
		I_RC_BEAM_SUPP_SWAY,
		V_EDGE_WALL,
		V_INTERNAL_WALL,
		V_VARIABLE
	}
}
