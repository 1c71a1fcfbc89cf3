using System.Runtime.InteropServices;

namespace VWMobCamControllerLib
{

	/// <summary>
	/// Receives the calls the COM component makes on the events interface. Each instance holds a
	/// delegate for only one event, and the other three stay null.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IVWMobCamCtrlEvents_SinkHelper : _IVWMobCamCtrlEvents
	{
		/// <summary>
		/// Cookie that Advise returned for this sink. Unadvise needs it to detach exactly this
		/// sink.
		/// </summary>
		public int m_dwCookie;

		/// <summary>Raises the <see cref="VWMobCamControllerLib._IVWMobCamCtrlEvents_Event.Connect">Connect</see> event.</summary>
		public void Connect()
		{
			// Each helper has only one of the four delegates set, so calls for the other events
			// are dropped here.
			if (m_ConnectDelegate is not null)
			{
				m_ConnectDelegate();
			}
		}

		/// <summary>Raises the <see cref="VWMobCamControllerLib._IVWMobCamCtrlEvents_Event.TimedOut">TimedOut</see> event.</summary>
		/// <param name="value">System.Int32</param>
		public void TimedOut(int value)
		{
			if (m_TimedOutDelegate is not null)
			{
				m_TimedOutDelegate(value);
			}
		}

		/// <summary>Raises the <see cref="VWMobCamControllerLib._IVWMobCamCtrlEvents_Event.LinkUp">LinkUp</see> event.</summary>
		public void LinkUp()
		{
			if (m_LinkUpDelegate is not null)
			{
				m_LinkUpDelegate();
			}
		}

		/// <summary>Raises the <see cref="VWMobCamControllerLib._IVWMobCamCtrlEvents_Event.LinkDown">LinkDown</see> event.</summary>
		/// <param name="message">System.String</param>
		public void LinkDown(string message)
		{
			if (m_LinkDownDelegate is not null)
			{
				m_LinkDownDelegate(message);
			}
		}

		/// <summary>
		/// Created only by the event provider, which sets the cookie and one delegate after Advise.
		/// </summary>
		internal _IVWMobCamCtrlEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ConnectDelegate = null;
			m_TimedOutDelegate = null;
			m_LinkUpDelegate = null;
			m_LinkDownDelegate = null;
		}

		// Fields
		/// <summary>
		/// The delegate associated with event <c>Connect</c>.
		/// </summary>
		public _IVWMobCamCtrlEvents_ConnectEventHandler? m_ConnectDelegate;

		/// <summary>
		/// The delegate associated with event <c>TimedOut</c>.
		/// </summary>
		public _IVWMobCamCtrlEvents_TimedOutEventHandler? m_TimedOutDelegate;

		/// <summary>
		/// The delegate associated with event <c>LinkUp</c>.
		/// </summary>
		public _IVWMobCamCtrlEvents_LinkUpEventHandler? m_LinkUpDelegate;

		/// <summary>
		/// The delegate associated with event <c>LinkDown</c>.
		/// </summary>
		public _IVWMobCamCtrlEvents_LinkDownEventHandler? m_LinkDownDelegate;
	}
}
