/*
 * Bridges .NET events to a COM connection point on the object passed to the constructor, which
 * must implement IConnectionPointContainer. The first handler added through any of the four events
 * calls Init, which looks up the connection point and creates the sink list. Each add then advises
 * a new sink helper that carries only that one delegate, and keeps its cookie. Removing a handler
 * unadvises the first matching sink, and removing the last one releases the connection point so
 * the next add starts over. All add and remove accessors lock on the instance, and Dispose
 * unadvises whatever sinks remain.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace VWMobCamControllerLib
{

	/// <summary>
	/// Event provider implementing interface _IVWMobCamCtrlEvents_Event.
	/// </summary>
	/// <seealso cref="VWMobCamControllerLib._IVWMobCamCtrlEvents" />
	sealed class _IVWMobCamCtrlEvents_EventProvider : _IVWMobCamCtrlEvents_Event, IDisposable
	{
		public event _IVWMobCamCtrlEvents_ConnectEventHandler Connect
		{
			// Synchronized locks on this provider, so adds, removes and the lazy Init across all
			// four events never interleave.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_IVWMobCamCtrlEvents_SinkHelper sinkHelper;
				int cookie;
				if (m_ConnectionPoint == null)
				{
					// Sets up the connection point and list lazily on the first subscription, or
					// again after the last handler was removed or Dispose ran.
					Init();
				}
				sinkHelper = new _IVWMobCamCtrlEvents_SinkHelper();
				cookie = 0;
				// Each handler gets its own sink and advise cookie, so a COM callback acts only
				// through the delegate field set here; the other three fields stay null and the
				// sink ignores those calls.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ConnectDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				int count;
				int index;
				_IVWMobCamCtrlEvents_SinkHelper sinkHelper;
				// The list is null before the first add and after the last sink is removed, and
				// removing then does nothing.
				if (m_aEventSinkHelpers is not null)
				{
					// count is the size before removal, so count > 1 below means other sinks still
					// remain after this one goes.
					count = m_aEventSinkHelpers.Count;
					index = 0;
					if (0 < count)
					{
						do
						{
							sinkHelper = (_IVWMobCamCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Delegate equality matches the same target and method, and only the
							// first match is removed, so a handler added twice must be removed
							// twice.
							if (sinkHelper.m_ConnectDelegate is not null && sinkHelper.m_ConnectDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// While other sinks are still listed the connection point stays;
								// with count 1 it is released and both fields are reset, so Init
								// runs again on the next add.
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
		}

		/// <summary>
		/// TimedOut, LinkUp and LinkDown follow the same add and remove pattern as Connect,
		/// differing only in which sink delegate field they set and match.
		/// </summary>
		public event _IVWMobCamCtrlEvents_TimedOutEventHandler TimedOut
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_IVWMobCamCtrlEvents_SinkHelper sinkHelper;
				int cookie;
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				sinkHelper = new _IVWMobCamCtrlEvents_SinkHelper();
				cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_TimedOutDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				int count;
				int index;
				_IVWMobCamCtrlEvents_SinkHelper sinkHelper;
				if (m_aEventSinkHelpers is not null)
				{
					count = m_aEventSinkHelpers.Count;
					index = 0;
					if (0 < count)
					{
						do
						{
							sinkHelper = (_IVWMobCamCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_TimedOutDelegate is not null && sinkHelper.m_TimedOutDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
		}

		public event _IVWMobCamCtrlEvents_LinkUpEventHandler LinkUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_IVWMobCamCtrlEvents_SinkHelper sinkHelper;
				int cookie;
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				sinkHelper = new _IVWMobCamCtrlEvents_SinkHelper();
				cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_LinkUpDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				int count;
				int index;
				_IVWMobCamCtrlEvents_SinkHelper sinkHelper;
				if (m_aEventSinkHelpers is not null)
				{
					count = m_aEventSinkHelpers.Count;
					index = 0;
					if (0 < count)
					{
						do
						{
							sinkHelper = (_IVWMobCamCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_LinkUpDelegate is not null && sinkHelper.m_LinkUpDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
		}

		public event _IVWMobCamCtrlEvents_LinkDownEventHandler LinkDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_IVWMobCamCtrlEvents_SinkHelper sinkHelper;
				int cookie;
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				sinkHelper = new _IVWMobCamCtrlEvents_SinkHelper();
				cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_LinkDownDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				int count;
				int index;
				_IVWMobCamCtrlEvents_SinkHelper sinkHelper;
				if (m_aEventSinkHelpers is not null)
				{
					count = m_aEventSinkHelpers.Count;
					index = 0;
					if (0 < count)
					{
						do
						{
							sinkHelper = (_IVWMobCamCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_LinkDownDelegate is not null && sinkHelper.m_LinkDownDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
		}

		public _IVWMobCamCtrlEvents_EventProvider(object connectionPointContainer)
		{
			// The cast throws InvalidCastException if the object is not a connection point
			// container; the connection point itself is not looked up until the first add.
			m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
		}

		// Methods
		public void Dispose()
		{
			// Unadvises every sink and releases the connection point (C# cannot call Finalize).
			if (m_ConnectionPoint != null)
			{
				// This loop runs only while a connection point is held, when the list has also
				// been created by Init.
				foreach (_IVWMobCamCtrlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
			}
			GC.SuppressFinalize(this);
		}

		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			// Interface identifier of the event source, passed to FindConnectionPoint to select
			// the matching connection point.
			Guid eventsGuid = new Guid(new byte[16] { 108, 33, 51, 11, 177, 232, 177, 78, 158, 169, 75, 119, 95, 223, 104, 206 });
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
			m_ConnectionPoint = (IConnectionPoint)connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		// Fields
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per attached handler, in subscription order, shared by all four
		/// events.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add and again after the last handler is removed or Dispose runs;
		/// every add checks it to decide whether Init is needed.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
	}
}
