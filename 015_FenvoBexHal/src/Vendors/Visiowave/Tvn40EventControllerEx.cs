/*
 * Wraps the event controller class from the VWEVENTCONTROLLERLib interop library so that incoming
 * events reach .NET code through one managed event. The constructor attaches a handler to the base
 * EventEx event. Each time EventEx fires, the handler re-raises its event name and data as
 * EventReceived, with this instance as sender. Every overridden member forwards to the base
 * implementation, so connection, subscription, signalling and parameter extraction behave exactly
 * as the library does.
 */
namespace FenvoBex.Hal.Vendors.Visiowave
{
    using System;
    using VWEVENTCONTROLLERLib;

    public class Tvn40EventControllerEx : VWEventCtrlClass
    {
        /// <summary>
        /// Carries the raw event name and data strings exactly as the library delivered them,
        /// without parsing.
        /// </summary>
        public delegate void EventRecievedDelegate(object sender, string eventName, string eventData);

        public event EventRecievedDelegate EventReceived;

        /// <summary>
        /// Hooking EventEx here means events flow as soon as the base class raises them; anything
        /// raised before a handler joins EventReceived is not replayed.
        /// </summary>
        public Tvn40EventControllerEx()
        {
            EventEx += Tvn40EventControllerEx_EventEx;
        }

        /// <summary>
        /// Bridges EventEx to EventReceived; when there are no subscribers the event is dropped.
        /// </summary>
        private void Tvn40EventControllerEx_EventEx(string bstrEvent, string bstrData)
        {
            // Any exception from a subscriber is caught and discarded, so it never reaches the
            // library's dispatch. Handlers after the throwing one in the invocation list are not
            // run.
            try
            {
                if (this.EventReceived != null)
                {
                    this.EventReceived(this, bstrEvent, bstrData);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The returned int comes straight from the library and is not checked here.
        /// </summary>
        public override int Subscribe(string bstrEvent)
        {
            return base.Subscribe(bstrEvent);
        }

        private void EventControllerEx_EventEx(string bstrEvent, string bstrData)
        {
            if (this.EventReceived != null)
            {
                this.EventReceived(this, bstrEvent, bstrData);
            }
        }

        /// <summary>
        /// Getter and setter both pass through to the base with no validation or caching; the same
        /// holds for Port, Server, TimeOut and TunnelPort.
        /// </summary>
        public override int Blocking
        {
            get
            {
                return base.Blocking;
            }
            set
            {
                base.Blocking = value;
            }
        }

        public override int Connect()
        {
            return base.Connect();
        }

        public override void Disconnect()
        {
            base.Disconnect();
        }

        /// <summary>
        /// The Extract methods hand the parameter name and the whole parameter string to the
        /// library, which performs the lookup.
        /// </summary>
        public override int ExtractBoolean(string Parameter, string Parameters)
        {
            return base.ExtractBoolean(Parameter, Parameters);
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int ExtractInteger(string Parameter, string Parameters)
        {
            return base.ExtractInteger(Parameter, Parameters);
        }

        public override double ExtractNumber(string Parameter, string Parameters)
        {
            return base.ExtractNumber(Parameter, Parameters);
        }

        public override string ExtractString(string Parameter, string Parameters)
        {
            return base.ExtractString(Parameter, Parameters);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override int GetId()
        {
            return base.GetId();
        }

        public override string GetServers()
        {
            return base.GetServers();
        }

        public override int Port
        {
            get
            {
                return base.Port;
            }
            set
            {
                base.Port = value;
            }
        }

        public override int Rehash()
        {
            return base.Rehash();
        }

        public override void Signal(string bstrEvent)
        {
            base.Signal(bstrEvent);
        }

        public override void SignalEx(string bstrEvent, string bstrData)
        {
            base.SignalEx(bstrEvent, bstrData);
        }

        public override string Server
        {
            get
            {
                return base.Server;
            }
            set
            {
                base.Server = value;
            }
        }

        public override int Status
        {
            get
            {
                return base.Status;
            }
        }

        /// <summary>
        /// Passes the host string unchanged alongside the event name.
        /// </summary>
        public override int SubscribeEx(string bstrEvent, string bstrHost)
        {
            return base.SubscribeEx(bstrEvent, bstrHost);
        }

        public override int SubscribeWildcards(string bstrEvent)
        {
            return base.SubscribeWildcards(bstrEvent);
        }

        public override int TimeOut
        {
            get
            {
                return base.TimeOut;
            }
            set
            {
                base.TimeOut = value;
            }
        }

        public override string ToString()
        {
            return base.ToString();
        }

        public override int TunnelPort
        {
            get
            {
                return base.TunnelPort;
            }
            set
            {
                base.TunnelPort = value;
            }
        }

        /// <summary>
        /// Passes the id unchanged to the base Unsubscribe.
        /// </summary>
        public override void Unsubscribe(int lEventId)
        {
            base.Unsubscribe(lEventId);
        }
    }
}
