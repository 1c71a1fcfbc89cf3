/*
 * Checks whether a panel accepts a TCP connection on the panel port within a timeout.
 * PerformPanelPortPing parses the address and hands an endpoint to PanelSocket.Connect. Connect
 * starts an asynchronous connect and waits on a ManualResetEvent, which the callback sets once
 * EndConnect succeeds. The result flag, the event and the stored exception are static, so every
 * call shares them.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CommonUtilities.Data;

namespace CommonUtilities.General
{
    public static class PanelPing
    {
        public static bool PerformPanelPortPing(string ipAddress, int timeout = 5000)
        {
            IPAddress validatedIpAddress;
            string[] ipOctets = ipAddress.Split(':');

            if (!IPAddress.TryParse(ipOctets[0], out validatedIpAddress))
            {
                return false;
            }

            IPEndPoint ipEnd = new IPEndPoint(validatedIpAddress, Constants.PANEL_PORT);
            return PanelSocket.Connect(ipEnd, timeout);
        }
    }

    class PanelSocket
    {
        private static bool _isConnectionSuccessful = false;
        private static readonly ManualResetEvent _timeoutObject = new ManualResetEvent(false);
        private static System.Exception _socketException = null;

        public static bool Connect(IPEndPoint panelEndPoint, int timeoutMSec)
        {
            // Clears a signal left by an earlier call so that WaitOne waits for this attempt only.
            _timeoutObject.Reset();
            _socketException = null;

            string ip = System.Convert.ToString(panelEndPoint.Address);

            int port = panelEndPoint.Port;

            TcpClient tcpclient = new TcpClient();
            tcpclient.BeginConnect(ip, port, CallBackMethod, tcpclient);

            // True only when the callback set the event within timeoutMSec, which happens only
            // after EndConnect succeeded; a false wait means no successful connect was seen in
            // time.
            if (_timeoutObject.WaitOne(timeoutMSec, false))
            {
                if (_isConnectionSuccessful)
                {
                    tcpclient.Close();
                    return true;
                }
                else
                {
                    tcpclient.Close();
                    return false;
                }
            }
            else
            {
                tcpclient.Close();
                return false;
            }
        }

        private static void CallBackMethod(IAsyncResult asyncresult)
        {
            try
            {
                _isConnectionSuccessful = false;

                TcpClient tcpclient = asyncresult.AsyncState as TcpClient;

                // With a null Client the callback leaves the flag false and does not set the
                // event.
                if (tcpclient.Client != null)
                {
                        tcpclient.EndConnect(asyncresult);
                        _isConnectionSuccessful = true;
                        _timeoutObject.Set();
                }

            }
            catch (System.Exception e)
            {
                // A failed EndConnect records the exception but does not set the event, so Connect
                // returns false once its wait runs out.
                _isConnectionSuccessful = false;
                _socketException = e;
            }
        }
    }
}
