// Stand-in for the web pages of a GE MV3 mobile recorder that FenvoBex.Hal.Vendors.GE.LegacyMv3Driver reads
// (the MV3 serves them on port 80 of its address; Basic authentication as admin with the recorder's password): /dev_info?p=status
// (system time and alarm input map), /dev_info?p=diskinfo (disk serial number), /inp_config.ssi (alarm input
// names), /sys_param.ssi and /alarm_server.ssi (parameter tables) and /devcmd?cmd=reboot_unit, set_sys_param,
// set_alarm_server, set_time. The pages come from the state kept here and in the GeDvrStandIn they belong to.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace GeDvr
{
    public class Mv3HttpPages : IDisposable
    {
        private readonly GeDvrStandIn _dvr;
        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        public Mv3HttpPages(GeDvrStandIn dvr, int port)
        {
            _dvr = dvr;
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            _listener.AuthenticationSchemes = AuthenticationSchemes.Basic;
        }

        /// <summary>Names of the six alarm inputs.</summary>
        public readonly string[] InputNames = { "Door", "Brake", "Lights", "Siren", "Panic", "Reverse" };
        /// <summary>Alarm inputs that are active, bit n = input n + 1.</summary>
        public int ActiveInputs;
        public int Reboots;
        /// <summary>System parameters (audio level, video standard, daylight region).</summary>
        public readonly System.Collections.Generic.Dictionary<string, string> SystemParameters =
            new System.Collections.Generic.Dictionary<string, string> { { "AUDIOLEVEL", "Q" }, { "VIDSTD", "N" }, { "DLREGION", "A" } };
        /// <summary>Alarm server parameters (Wi-Fi central stations, gateway, port).</summary>
        public readonly System.Collections.Generic.Dictionary<string, string> AlarmServerParameters =
            new System.Collections.Generic.Dictionary<string, string> { { "WIFI", "yes" }, { "WFIP1", "127.0.0.1" }, { "WFIP2", "127.0.0.2" }, { "GW", "0.0.0.0" }, { "WFPORT", "1028" } };
        private TimeSpan _clockOffset;

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "MV3 pages stand-in" };
            _thread.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                HttpListenerBasicIdentity identity = context.User == null ? null : context.User.Identity as HttpListenerBasicIdentity;
                string page;
                if (identity == null || identity.Name != "admin" || identity.Password != _dvr.Password)
                {
                    context.Response.StatusCode = 401;
                    page = "Unauthorized";
                }
                else
                {
                    page = Page(context.Request.Url.AbsolutePath, context.Request.QueryString);
                    if (page == null)
                    {
                        context.Response.StatusCode = 404;
                        page = "Not found";
                    }
                }
                byte[] body = Encoding.ASCII.GetBytes(page);
                context.Response.ContentType = "text/html";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private string Page(string path, System.Collections.Specialized.NameValueCollection query)
        {
            switch (path)
            {
                case "/dev_info":
                    if (query["p"] == "status")
                    {
                        StringBuilder inputs = new StringBuilder();
                        for (int i = 0; i < InputNames.Length; i++)
                            inputs.Append(i == 0 ? "" : " ").Append((ActiveInputs & (1 << i)) != 0 ? "H" : "L");
                        return string.Format("<html><table><tr><th>Model</th><td>{0}</td></tr><tr><th>Current System Time</th><td>{1:yyyy-MM-dd HH:mm:ss}</td></tr><tr><th>Input Map</th><td>{2} </td></tr></table></html>",
                            _dvr.Model, DateTime.Now + _clockOffset, inputs);
                    }
                    if (query["p"] == "diskinfo")
                        return "<html><table><tr><th>Serial Number</th><td>MV3-DISK-0001</td></tr></table></html>";
                    return null;
                case "/inp_config.ssi":
                    StringBuilder names = new StringBuilder("<html><form><table><TR>");
                    for (int i = 0; i < InputNames.Length; i++)
                        names.AppendFormat("<TD><INPUT type=text name=in{0} value=\"{1}\"></TD>", i + 1, InputNames[i]);
                    return names.Append("</TR></table></form></html>").ToString();
                case "/sys_param.ssi":
                    return ParameterPage(SystemParameters);
                case "/alarm_server.ssi":
                    return ParameterPage(AlarmServerParameters);
                case "/devcmd":
                    switch (query["cmd"])
                    {
                        case "reboot_unit":
                            Reboots++;
                            return "<html>UNIT REBOOTING</html>";
                        case "set_sys_param":
                            return SetParameters(SystemParameters, query);
                        case "set_alarm_server":
                            return SetParameters(AlarmServerParameters, query);
                        case "set_time":
                            _clockOffset = DateTime.ParseExact(query["t"], "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture) - DateTime.Now;
                            return "<html>OK</html>";
                        default:
                            return null;
                    }
                default:
                    return null;
            }
        }

        private static string ParameterPage(System.Collections.Generic.Dictionary<string, string> parameters)
        {
            StringBuilder page = new StringBuilder("<html><form><table>");
            lock (parameters)
            {
                foreach (System.Collections.Generic.KeyValuePair<string, string> parameter in parameters)
                    page.AppendFormat("<TR><TD>{0}</TD><TD><INPUT type=text name={0} value=\"{1}\"></TD></TR>", parameter.Key, parameter.Value);
            }
            return page.Append("</table></form></html>").ToString();
        }

        /// <summary>Takes the values of the known parameters the command names.</summary>
        private static string SetParameters(System.Collections.Generic.Dictionary<string, string> parameters, System.Collections.Specialized.NameValueCollection query)
        {
            lock (parameters)
            {
                foreach (string name in query.AllKeys)
                {
                    if (name != null && parameters.ContainsKey(name))
                        parameters[name] = query[name];
                }
            }
            return "<html>OK</html>";
        }
    }
}
