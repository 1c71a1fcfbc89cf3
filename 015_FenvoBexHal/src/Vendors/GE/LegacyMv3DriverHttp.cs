using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// The MV3's parameter tables (name to value) on its web server: the system parameters
    /// (sys_param.ssi) and the alarm server parameters (alarm_server.ssi), read from the input
    /// fields of those pages and written back through devcmd, like the other MV3 commands.
    /// </summary>
    public class LegacyMv3DriverHttp
    {
        private const string SystemParametersPage = "sys_param.ssi";
        private const string AlarmServerParametersPage = "alarm_server.ssi";
        private static readonly Regex InputField = new Regex("<INPUT[^>]*name=\"?(\\w+)\"?[^>]*value=\"([^\"]*)\"", RegexOptions.IgnoreCase);

        private readonly string _baseUrl;
        private readonly WebClient _webClient;

        public Dictionary<string, string> SystemParameters = new Dictionary<string, string>();
        public Dictionary<string, string> AlarmServerParameters = new Dictionary<string, string>();

        public LegacyMv3DriverHttp(string baseUrl, WebClient webClient)
        {
            _baseUrl = baseUrl;
            _webClient = webClient;
        }

        /// <summary>
        /// Reads both parameter tables from the device.
        /// </summary>
        public void Retrieve()
        {
            ReadParameters(SystemParametersPage, SystemParameters);
            ReadParameters(AlarmServerParametersPage, AlarmServerParameters);
        }

        public void SendSystemParameters()
        {
            SendCommand("set_sys_param", SystemParameters);
        }

        public void SendAlarmServerParameters()
        {
            SendCommand("set_alarm_server", AlarmServerParameters);
        }

        /// <summary>
        /// Sets the device clock.
        /// </summary>
        public void SendDateTime(DateTime deviceDateTime)
        {
            SendCommand("set_time", new Dictionary<string, string> { { "t", deviceDateTime.ToString("yyyyMMddHHmmss") } });
        }

        private void ReadParameters(string page, Dictionary<string, string> parameters)
        {
            string html = Encoding.ASCII.GetString(_webClient.DownloadData(_baseUrl + page));
            parameters.Clear();
            foreach (Match match in InputField.Matches(html))
            {
                parameters[match.Groups[1].Value.ToUpperInvariant()] = match.Groups[2].Value;
            }
        }

        private void SendCommand(string command, Dictionary<string, string> parameters)
        {
            StringBuilder url = new StringBuilder(_baseUrl).Append("devcmd?cmd=").Append(command);
            foreach (KeyValuePair<string, string> parameter in parameters)
            {
                url.Append('&').Append(parameter.Key).Append('=').Append(Uri.EscapeDataString(parameter.Value ?? string.Empty));
            }
            _webClient.DownloadData(url.ToString());
        }
    }
}
