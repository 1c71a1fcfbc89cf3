// Stand-in of the access-control panel: an HTTP server on 127.0.0.1 holding the panel data in memory.
// Requests under /api/ go to the REST API (Rest.cs); every other request goes to HandleOther (the SOAP service).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace PanelStandIn
{
    public partial class Panel
    {
        /// <summary>The panel's data; lock Sync while reading or changing it.</summary>
        public PanelData Data;

        public readonly object Sync = new object();

        /// <summary>Session keys handed out by a login and not yet logged out.</summary>
        public readonly HashSet<string> Sessions = new HashSet<string>();

        private readonly HttpListener _listener = new HttpListener();

        public Panel(int port, string dataFile)
        {
            Data = JsonConvert.DeserializeObject<PanelData>(File.ReadAllText(dataFile));
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Run()
        {
            _listener.Start();
            while (_listener.IsListening)
            {
                HttpListenerContext context = _listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                bool handled = false;
                if (context.Request.Url.AbsolutePath.StartsWith("/api/"))
                {
                    HandleRest(context);
                    handled = true;
                }
                else
                {
                    HandleOther(context, ref handled);
                }
                if (!handled)
                {
                    Reply(context, 404, "Not found");
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                try { Reply(context, 500, e.Message); } catch { }
            }
        }

        /// <summary>Any request outside /api/ (the SOAP service); sets handled when it answered.</summary>
        partial void HandleOther(HttpListenerContext context, ref bool handled);

        /// <summary>Sends a status and a text body (none for 204) and closes the response.</summary>
        public static void Reply(HttpListenerContext context, int status, string text, string contentType = "text/plain")
        {
            byte[] body = status == 204 || text == null ? new byte[0] : Encoding.UTF8.GetBytes(text);
            Reply(context, status, body, contentType);
        }

        public static void Reply(HttpListenerContext context, int status, byte[] body, string contentType)
        {
            HttpListenerResponse response = context.Response;
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            if (body.Length > 0)
                response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        /// <summary>Logs an event with the next id and the current time and wakes up waiting readers.</summary>
        public Event AddEvent(int type, string description, int personId, string personName, int deviceId, string deviceName)
        {
            lock (Sync)
            {
                int id = 1;
                foreach (Event e in Data.events)
                    id = Math.Max(id, e.id.Value + 1);
                Event evt = new Event
                {
                    id = id, type = type, description = description, personId = personId, personName = personName,
                    deviceId = deviceId, deviceName = deviceName,
                    timestamp = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds
                };
                Data.events.Add(evt);
                Monitor.PulseAll(Sync);
                return evt;
            }
        }
    }
}
