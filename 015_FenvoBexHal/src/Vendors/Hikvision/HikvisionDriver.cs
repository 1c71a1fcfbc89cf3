/*
 * Connects the driver to devices and turns their raw native and HTTP answers into the host's own
 * objects. Addresses are resolved from a literal IP, ordinary DNS or an EzDDNS nickname lookup.
 * Legend IP cameras are steered by posting small XML command documents over HTTP. Device system
 * logs are read through a native find, next and close sequence, so StartQueryLog must run before
 * GetLogEntries, and the entries can then be written out as CSV. One listener per process, guarded
 * by static state and a reference count, receives alarm callbacks that HandleNotification routes
 * by command type, and HandleAlarmMessage decodes them into Notification objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using FenvoBex.Hal;

namespace FenvoBex.Hal.Vendors.Hikvision {
    public partial class HikvisionDriver : DeviceDriver {
        private HikvisionDeviceNetworkStatistic formNetworkStatistic;
        /// <summary>
        /// XML declaration placed in front of every Legend camera command body by the Get...Command
        /// builders.
        /// </summary>
        private const string Header = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
        /// <summary>
        /// Static, so every driver instance in the process sees one flag: only the first
        /// NotificationsStart installs the native callback and listener.
        /// </summary>
        protected static bool _notificationsStarted;
        private HikvisionInterop.METADATACALLBACK _frameMetadataCallback;
        private HikvisionInterop.FRAMEDATACALLBACK _frameDataCallback;
        private HikvisionInterop.ERRORCALLBACK _frameErrorCallback;
        private BackgroundWorker _imageWorker;
        private int _corelationId;
        /// <summary>
        /// Stays null until a device time has been read; GetDeviceDateTimeReferenceForNotifications
        /// reads .Value right after GetDeviceDateTime and caches it per device address.
        /// </summary>
        protected System.TimeSpan? _deviceTimePcTimeDelta;
        /// <summary>
        /// The delegate handed to native code is held in a field so it stays reachable for the
        /// garbage collector while the SDK can still call it.
        /// </summary>
        protected HikvisionInterop.Callback _notificationsCallback;
        protected HikvisionInterop.ExceptionCallback ExceptionCallback;
        protected HikvisionInterop.PosTextCallback PosTextCallback;
        protected bool _isConnected;
        protected bool _biDirectionalAudioEnabled;
        protected Font _osdFont;
        protected const int FontSizeNormal = 10;
        protected const int FontSizeSmall = 8;
        protected string _firmwareFilepath;
        protected int _firmwareUpgradeProgress;
        protected ConfigurationDeviceInterop _configurationDevice;
        protected HikvisionStateDevice _initialDeviceState;
        protected HikvisionStateDevice _currentDeviceState;
        /// <summary>
        /// Static count of users of the notification listener; NotificationsStart raises it (or
        /// calls Initialize when it is zero) and StopNotificationListener lowers it, calling
        /// Shutdown instead when it is 1.
        /// </summary>
        protected static int _referenceCount;
        /// <summary>
        /// Set by ResolveDdnsConnection, either from an explicit ":port" in the URL or from the
        /// httpport returned by the EzDDNS service.
        /// </summary>
        protected int _webPort;
        private NET_DVR_IPC_PROTO_LIST _protocolList;
        private int _slotbase;
        private int _ipslotbase;
        private volatile bool _disconnecting;
        protected HikvisionDeviceConfigurationUi _configurationDeviceUiControl;
        protected const string LocalFilePlaybackKey = "<local-file-playback-key>";
        protected SearchRequest _searchRequest;
        private BackgroundWorker _searchWorker;
        private BackgroundWorker _cameraAnalysisWorker;
        private bool _searchAborted;
        private bool _cameraAnalysisAborted;
        private BackgroundWorker _protectWorker;
        protected DateTime _protectEffectiveStartTime;
        protected DateTime _protectEffectiveEndTime;
        private bool _protectCanceled;
        private BackgroundWorker _diskAnalysisWorker;

        public override void ResolveDdnsConnection(string url, int devicePort, string username, string password, out string ipAddress, out int port) {
            port = -1;
            ipAddress = string.Empty;
            IPAddress parsedAddress;
            string hostUrl = url.Replace("http://", string.Empty);
            if (hostUrl.Contains(":")) {
                string[] parts = hostUrl.Split(new char[] { ':' });
                int.TryParse(parts[1], out _webPort);
                url = parts[0];
            } else {
                url = hostUrl;
            }
            // A literal IP needs no lookup; the caller's devicePort is used unchanged.
            if (IPAddress.TryParse(url, out parsedAddress)) {
                ipAddress = url;
                port = devicePort;
                return;
            }
            // Host names outside the EzDDNS domain go through the ordinary device address
            // resolver, again with the caller's devicePort.
            if (!url.EndsWith(".ddns-service.example")) {
                ipAddress = DeviceDriver.ResolveDeviceAddress(url);
                port = devicePort;
                return;
            }
            // For an EzDDNS name the service reply supplies the serial number, the command port
            // and the web port, and these are also written back onto _device.
            HikVisionEzDdnsResponse response = ResolveEzDdns(url);
            ipAddress = response.ip;
            // ipAddress already holds the service's ip text here; if that text does not parse,
            // port stays -1 and only a warning is logged.
            if (IPAddress.TryParse(ipAddress, out parsedAddress)) {
                _device.SerialNumber = response.serial;
                port = response.commport;
                _webPort = response.httpport;
                _device.Port = port;
                return;
            }
            FireLogWarning("Web Method to resolve EzDDNS failed!");
        }

        private string GetDeviceNameFromHostUrl(string hostUrl) {
            return hostUrl.Replace("http://", string.Empty).Replace(".ddns-service.example", string.Empty);
        }

        /// <summary>
        /// Posts the nickname to the service and deserializes the XML reply into a
        /// HikVisionEzDdnsResponse.
        /// </summary>
        private HikVisionEzDdnsResponse ResolveEzDdns(string hostUrl) {
            string responseXml = SendRequestMessage(hostUrl);
            return (HikVisionEzDdnsResponse)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikVisionEzDdnsResponse), responseXml);
        }

        /// <summary>
        /// Address of the EzDDNS service that turns a device nickname (<nickname>.ddns-service.example)
        /// into its address and ports. A setting: tests point it at a local stand-in.
        /// </summary>
        public static string EzDdnsServiceUrl = "http://www.ddns-service.example/deviceService/queryDeviceInfoByNickName.do";

        /// <summary>
        /// Serializes a request holding the nickname taken from url and POSTs it as UTF-8 XML to
        /// EzDdnsServiceUrl, not to url itself. The reply body is returned as raw text. No proxy is
        /// used, the timeout is 15 seconds, and a failed request throws from GetRequestStream or
        /// GetResponse.
        /// </summary>
        private string SendRequestMessage(string url) {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(EzDdnsServiceUrl);
            request.Method = "POST";
            request.ContentType = "application/xml";
            request.Accept = "application/xml";
            request.Proxy = null;
            request.KeepAlive = false;
            request.Timeout = 15000;
            request.Headers["Accept-Encoding"] = "gzip";
            request.UseDefaultCredentials = true;

            HikVisionEzDdnsRequest ddnsRequest = new HikVisionEzDdnsRequest();
            ddnsRequest.nickname = GetDeviceNameFromHostUrl(url);
            string requestXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikVisionEzDdnsRequest), ddnsRequest);
            byte[] requestBytes = Encoding.UTF8.GetBytes(requestXml);
            // ContentLength must equal the UTF-8 byte count, not the string length, or the request
            // body would be cut off or left incomplete.
            request.ContentLength = requestBytes.Length;

            using (Stream requestStream = request.GetRequestStream()) {
                requestStream.Write(requestBytes, 0, requestBytes.Length);
                requestStream.Close();
            }

            string responseText = string.Empty;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
                Stream responseStream = response.GetResponseStream();
                using (StreamReader reader = new StreamReader(responseStream)) {
                    responseText = reader.ReadToEnd();
                    reader.Close();
                }
                responseStream.Close();
                response.Close();
            }
            return responseText;
        }

        /// <summary>
        /// Returns the address as text, trailing slashes removed; a literal IP is returned as is,
        /// otherwise the first DNS result is used, and an empty DNS answer raises
        /// ArgumentException.
        /// </summary>
        private string ResolveHostAddress(string address) {
            IPAddress resolved = null;
            address = address.TrimEnd(new char[] { '/' });
            if (!IPAddress.TryParse(address, out resolved)) {
                IPAddress[] addresses = Dns.GetHostAddresses(address);
                if (addresses.Length != 0) {
                    resolved = addresses[0];
                } else {
                    throw new ArgumentException("Invalid IP Address", address);
                }
            }
            return resolved.ToString();
        }

        /// <summary>
        /// Returns null after reporting an exception when the device lacks network statistics
        /// support; otherwise it builds the statistics form and hooks its refresh timer to
        /// FormNetworkStatistic_NetworkBandwidthStatusRefresh.
        /// </summary>
        public override Form DeviceNetworkStatistics(Device device) {
            if (!_deviceCapabilities.SupportNetworkStatistics) {
                FireException(new Exception(string.Format(CoordinatorText.GetText(TextId.HikvisionDeviceNetworkStatisticNotSupport), device.Title)));
                return null;
            }
            formNetworkStatistic = new HikvisionDeviceNetworkStatistic(device);
            formNetworkStatistic.NetworkBandwidthStatusRefresh += new HikvisionDeviceNetworkStatistic.TimeTickerHandler(FormNetworkStatistic_NetworkBandwidthStatusRefresh);
            return formNetworkStatistic;
        }

        /// <summary>
        /// Runs on each refresh tick: reads bandwidth status and the work state for _userId, counts
        /// client connections from the channel states and pushes both to the form. Any exception
        /// closes the form and is reported, so a lost device ends the display.
        /// </summary>
        private void FormNetworkStatistic_NetworkBandwidthStatusRefresh() {
            try {
                NET_DVR_BANDWIDTH_STATUS bandwidthStatus = GetBandwidthStatus();
                DiagnosticsWorkState_V30 workState = HikvisionInterop.ReadStruct<DiagnosticsWorkState_V30>(_userId);
                int clientConnections = GetNumberOfClientConnections(workState.WorkChannelStates).Value;
                formNetworkStatistic.NetworkStatisticRefreshNewData(bandwidthStatus, clientConnections);
            } catch (Exception ex) {
                formNetworkStatistic.Close();
                FireException(ex);
            }
        }

        /// <summary>
        /// True only for an IP camera whose manufacturer maps to Ge and whose model is "Legend IP",
        /// compared without regard to case.
        /// </summary>
        private bool IsLengendIP(Camera camera) {
            if (!camera.IsIpCamera) {
                return false;
            }
            if (EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer) != EquipmentManufacturer.Ge) {
                return false;
            }
            return camera.Model.Equals("Legend IP", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// True for an IP camera from Lorreria that is not an encoder camera.
        /// </summary>
        private bool IsLorreriaIPCamera(Camera camera) {
            if (!camera.IsIpCamera) {
                return false;
            }
            if (camera.IsEncoderCamera) {
                return false;
            }
            return EquipmentManufacturerConverter.GetEquipmentManufacturer(camera.Manufacturer) == EquipmentManufacturer.Lorreria;
        }

        /// <summary>
        /// Turns a PTZ command into the pan, tilt and zoom values of the Legend HTTP protocol, with
        /// negative values for left, down and zoom out. The speed is multiplied by 4 first, so
        /// speed 5 with UpLeft sends pan -20, tilt 20, zoom 0. Focus and iris commands go to their
        /// own senders, and commands not listed are ignored.
        /// </summary>
        private void SendPtzCommandToLegendCamera(Camera camera, PtzCommand command, int speed) {
            speed *= 4;
            switch (command) {
            case PtzCommand.DownLeft:
                SendPtzCommandHttp(camera, -speed, -speed, 0);
                return;
            case PtzCommand.DownRight:
                SendPtzCommandHttp(camera, speed, -speed, 0);
                return;
            case PtzCommand.FocusFar:
                SendFocusCommandToLegendCamera(camera, false, false);
                return;
            case PtzCommand.FocusNear:
                SendFocusCommandToLegendCamera(camera, false, true);
                return;
            case PtzCommand.IrisEnlarge:
                SendIrisCommandToLegendCamera(camera, false, true);
                return;
            case PtzCommand.IrisShrink:
                SendIrisCommandToLegendCamera(camera, false, false);
                return;
            case PtzCommand.PanLeft:
                SendPtzCommandHttp(camera, -speed, 0, 0);
                return;
            case PtzCommand.PanRight:
                SendPtzCommandHttp(camera, speed, 0, 0);
                return;
            case PtzCommand.TiltDown:
                SendPtzCommandHttp(camera, 0, -speed, 0);
                return;
            case PtzCommand.TiltUp:
                SendPtzCommandHttp(camera, 0, speed, 0);
                return;
            case PtzCommand.UpLeft:
                SendPtzCommandHttp(camera, -speed, speed, 0);
                return;
            case PtzCommand.UpRight:
                SendPtzCommandHttp(camera, speed, speed, 0);
                return;
            case PtzCommand.ZoomIn:
                SendPtzCommandHttp(camera, 0, 0, speed);
                return;
            case PtzCommand.ZoomOut:
                SendPtzCommandHttp(camera, 0, 0, -speed);
                return;
            default:
                return;
            }
        }

        /// <summary>
        /// Stores the current position as a preset or moves to one, depending on save. Like the
        /// other Legend senders, it logs any failure as a warning and does not throw.
        /// </summary>
        private void SendPresetCommandToLegendCamera(Camera camera, bool save, int preset) {
            try {
                WebRequest request = CreateWebRequest(camera);
                string command = GetPresetCommandString(save, preset);
                byte[] commandBytes = Encoding.UTF8.GetBytes(command);
                request.ContentLength = commandBytes.Length;
                using (Stream requestStream = request.GetRequestStream()) {
                    requestStream.Write(commandBytes, 0, commandBytes.Length);
                    requestStream.Flush();
                    requestStream.Close();
                }
                // The response body is not read; getting and closing the response is what
                // completes the request.
                request.GetResponse().Close();
            } catch (Exception ex) {
                FireLogWarning(ex.Message);
            }
        }

        /// <summary>
        /// Starts focusing near or far (stop false) or sends focus 0 (stop true); see
        /// GetFocusCommandString for the values.
        /// </summary>
        private void SendFocusCommandToLegendCamera(Camera camera, bool stop, bool focusNear) {
            try {
                WebRequest request = CreateWebRequest(camera);
                string command = GetFocusCommandString(stop, focusNear);
                byte[] commandBytes = Encoding.UTF8.GetBytes(command);
                request.ContentLength = commandBytes.Length;
                using (Stream requestStream = request.GetRequestStream()) {
                    requestStream.Write(commandBytes, 0, commandBytes.Length);
                    requestStream.Flush();
                    requestStream.Close();
                }
                request.GetResponse().Close();
            } catch (Exception ex) {
                FireLogWarning(ex.Message);
            }
        }

        /// <summary>
        /// Opens or closes the iris, or sends iris 0 when stop is true; see GetIrisCommandString.
        /// </summary>
        private void SendIrisCommandToLegendCamera(Camera camera, bool stop, bool irisOpen) {
            try {
                WebRequest request = CreateWebRequest(camera);
                string command = GetIrisCommandString(stop, irisOpen);
                byte[] commandBytes = Encoding.UTF8.GetBytes(command);
                request.ContentLength = commandBytes.Length;
                using (Stream requestStream = request.GetRequestStream()) {
                    requestStream.Write(commandBytes, 0, commandBytes.Length);
                    requestStream.Flush();
                    requestStream.Close();
                }
                request.GetResponse().Close();
            } catch (Exception ex) {
                FireLogWarning(ex.Message);
            }
        }

        /// <summary>
        /// Asks the camera to turn autofocus on by sending auto="1".
        /// </summary>
        private void SendAutofocusCommandToLegendCamera(Camera camera) {
            try {
                WebRequest request = CreateWebRequest(camera);
                string command = GetAutoFocusCommand();
                byte[] commandBytes = Encoding.UTF8.GetBytes(command);
                request.ContentLength = commandBytes.Length;
                using (Stream requestStream = request.GetRequestStream()) {
                    requestStream.Write(commandBytes, 0, commandBytes.Length);
                    requestStream.Flush();
                    requestStream.Close();
                }
                request.GetResponse().Close();
            } catch (Exception ex) {
                FireLogWarning(ex.Message);
            }
        }

        /// <summary>
        /// Sends one move command; a 1.5 second timeout keeps an unreachable camera from stalling
        /// PTZ control for long.
        /// </summary>
        private void SendPtzCommandHttp(Camera camera, int pan, int tilt, int zoom) {
            try {
                WebRequest request = CreateWebRequest(camera);
                string command = GetPtzCommandString(pan, tilt, zoom);
                byte[] commandBytes = Encoding.UTF8.GetBytes(command);
                request.ContentLength = commandBytes.Length;
                using (Stream requestStream = request.GetRequestStream()) {
                    requestStream.Write(commandBytes, 0, commandBytes.Length);
                    requestStream.Flush();
                    requestStream.Close();
                }
                request.GetResponse().Close();
            } catch (Exception ex) {
                FireLogWarning(ex.Message);
            }
        }

        /// <summary>
        /// Each Legend command is a fresh POST to the camera's command.xml endpoint, with the
        /// camera's stored credentials sent up front through PreAuthenticate.
        /// </summary>
        private WebRequest CreateWebRequest(Camera camera) {
            WebRequest request = WebRequest.Create(string.Format("http://{0}//command.xml", camera.Address));
            request.Credentials = new NetworkCredential(camera.UserName, camera.Password);
            request.PreAuthenticate = true;
            request.Timeout = 1500;
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            return request;
        }

        /// <summary>
        /// The format places zoom before tilt in the attribute list; for pan 20, tilt -20, zoom 0
        /// the body after the header is &lt;Command issue="move"&gt;&lt;move pan="20" zoom="0"
        /// tilt="-20"/&gt;&lt;/Command&gt;.
        /// </summary>
        private string GetPtzCommandString(int pan, int tilt, int zoom) {
            StringBuilder builder = new StringBuilder();
            builder.Append(Header);
            string command = string.Format("<Command issue=\"move\"><move pan=\"{0}\" zoom=\"{1}\" tilt=\"{2}\"/></Command>", pan, zoom, tilt);
            builder.Append(command);
            return builder.ToString();
        }

        /// <summary>
        /// The issue name is also used as the child element name, e.g. preset 3 with save false
        /// gives &lt;Command issue="presetGoto"&gt;&lt;presetGoto preset="3" /&gt;&lt;/Command&gt;.
        /// </summary>
        private string GetPresetCommandString(bool save, int preset) {
            StringBuilder builder = new StringBuilder();
            builder.Append(Header);
            string command = string.Format("<Command issue=\"{0}\"><{0} preset=\"{1}\" /></Command>", save ? "presetStore" : "presetGoto", preset);
            builder.Append(command);
            return builder.ToString();
        }

        /// <summary>
        /// Focus is 0 when stopping, 1 for near and -1 for far.
        /// </summary>
        private string GetFocusCommandString(bool stop, bool focusNear) {
            StringBuilder builder = new StringBuilder();
            builder.Append(Header);
            int focus = 0;
            if (!stop) {
                focus = focusNear ? 1 : -1;
            }
            string command = string.Format("<Command issue=\"{0}\"><{0} focus=\"{1}\" /></Command>", "camera", focus);
            builder.Append(command);
            return builder.ToString();
        }

        /// <summary>
        /// Iris is 0 when stopping, 1 for open and -1 for close.
        /// </summary>
        private string GetIrisCommandString(bool stop, bool irisOpen) {
            StringBuilder builder = new StringBuilder();
            builder.Append(Header);
            int iris = 0;
            if (!stop) {
                iris = irisOpen ? 1 : -1;
            }
            string command = string.Format("<Command issue=\"{0}\"><{0} iris=\"{1}\" /></Command>", "camera", iris);
            builder.Append(command);
            return builder.ToString();
        }

        private string GetAutoFocusCommand() {
            StringBuilder builder = new StringBuilder();
            builder.Append(Header);
            string command = string.Format("<Command issue=\"{0}\"><{0} auto=\"{1}\" /></Command>", "camera", 1);
            builder.Append(command);
            return builder.ToString();
        }

        /// <summary>
        /// Begins a native log search over the given time range and returns the SDK's search
        /// handle, which GetLogEntries consumes and closes. Both DvrTime values are copied into
        /// unmanaged memory for the call, and the finally block frees that memory whether or not
        /// the call succeeds.
        /// </summary>
        public int StartQueryLog(int searchMode, int majorType, int minorType, DvrTime startTime, DvrTime endTime, bool onlySMARTSearch) {
            IntPtr startTimePtr = IntPtr.Zero;
            IntPtr endTimePtr = IntPtr.Zero;
            try {
                startTimePtr = Marshal.AllocHGlobal(Marshal.SizeOf(startTime));
                Marshal.StructureToPtr(startTime, startTimePtr, true);
                endTimePtr = Marshal.AllocHGlobal(Marshal.SizeOf(endTime));
                Marshal.StructureToPtr(endTime, endTimePtr, true);
                return HikvisionInterop.NET_DVR_FindDVRLog_V30(_userId, searchMode, (uint)majorType, (uint)minorType, startTimePtr, endTimePtr, onlySMARTSearch);
            } finally {
                Marshal.FreeHGlobal(startTimePtr);
                Marshal.FreeHGlobal(endTimePtr);
            }
        }

        /// <summary>
        /// Fetches entries one by one from a handle made by StartQueryLog until the SDK returns a
        /// code other than 1000 or 1002. Code 1000 yields an entry and code 1002 makes the loop
        /// wait 5 seconds and poll again. Every other code ends the loop, after which the handle is
        /// closed. Ids count up from 1 in arrival order. This can block for a long time, so it
        /// belongs off the UI thread.
        /// </summary>
        public List<HikvisionDriverSystemLogEntry> GetLogEntries(int logHandle) {
            int result = 0;
            List<HikvisionDriverSystemLogEntry> entries = new List<HikvisionDriverSystemLogEntry>();
            while (true) {
                IntPtr logBuffer = IntPtr.Zero;
                try {
                    // A fresh buffer per call is freed in the finally block, which also runs on
                    // continue, so no buffer outlives its iteration.
                    logBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_DVR_LOG_V30)));
                    result = HikvisionInterop.NET_DVR_FindNextLog_V30(logHandle, logBuffer);
                    NET_DVR_LOG_V30 log = (NET_DVR_LOG_V30)Marshal.PtrToStructure(logBuffer, typeof(NET_DVR_LOG_V30));
                    if (result == 1000) {
                        HikvisionDriverSystemLogEntry entry = new HikvisionDriverSystemLogEntry();
                        SetLogType(log.MajorType, log.MinorType, entry);
                        SetLogTime(log.LogTime, entry);
                        SetCameraNumber(log.Channel, entry);
                        SetRemoteUser(log.NetUser, entry);
                        SetRemoteAddress(log.RemoteHostAddress, entry);
                        SetLocalUser(log.PanelUser, entry);
                        // Info is only filled when the device reports a non-zero length; otherwise
                        // it keeps its default value.
                        if (log.InfoLength > 0) {
                            entry.Info = new string(log.Info);
                        }
                        entry.Id = entries.Count + 1;
                        entries.Add(entry);
                        continue;
                    }
                    if (result == 1002) {
                        Thread.Sleep(5000);
                        continue;
                    }
                } finally {
                    Marshal.FreeHGlobal(logBuffer);
                }
                break;
            }
            HikvisionInterop.NET_DVR_FindLogClose_V30(logHandle);
            return entries;
        }

        /// <summary>
        /// Writes the entries as CSV with a header row, overwriting any existing file. The first
        /// column joins the short date with a 12-hour time, for example "3/4/2021 1:05:09 PM" under
        /// a US culture. Empty camera, user and host fields are written as a single space.
        /// </summary>
        public void SaveLogFile(string fileName, List<HikvisionDriverSystemLogEntry> logEntries) {
            StringBuilder builder = new StringBuilder();
            builder.Append("DATE,MAJOR TYPE,MINOR TYPE,CAMERA NUMBER,REMOTE USER,REMOTE HOST,LOCAL USER,INFO\r\n");
            foreach (HikvisionDriverSystemLogEntry entry in logEntries) {
                builder.Append(string.Format("{0} {1},{2},{3},{4},{5},{6},{7},{8}\r\n",
                    entry.Date.ToShortDateString(),
                    entry.Date.ToString("h:mm:ss tt"),
                    entry.MajorType,
                    entry.MinorType,
                    entry.CameraNumber.Length == 0 ? " " : entry.CameraNumber,
                    entry.RemoteUser.Length == 0 ? " " : entry.RemoteUser,
                    entry.RemoteHost.Length == 0 ? " " : entry.RemoteHost,
                    entry.LocalUser.Length == 0 ? " " : entry.LocalUser,
                    entry.Info));
            }
            using (StreamWriter writer = new StreamWriter(fileName)) {
                writer.Write(builder.ToString());
            }
        }

        /// <summary>
        /// The user name is a zero-terminated ASCII byte array: it is decoded up to the first zero
        /// byte, or in full if no zero byte is found.
        /// </summary>
        private void SetLocalUser(byte[] user, HikvisionDriverSystemLogEntry entry) {
            int length = Array.IndexOf<byte>(user, 0, 0);
            if (length < 0) {
                length = user.Length;
            }
            entry.LocalUser = Encoding.ASCII.GetString(user, 0, length);
        }

        /// <summary>
        /// An all-zero address means no remote host, so it is stored as empty text and SaveLogFile
        /// then writes it as a space.
        /// </summary>
        private void SetRemoteAddress(NET_DVR_IPADDR address, HikvisionDriverSystemLogEntry entry) {
            entry.RemoteHost = address.IpAddress;
            if (entry.RemoteHost.Equals("0.0.0.0", StringComparison.InvariantCultureIgnoreCase)) {
                entry.RemoteHost = string.Empty;
            }
        }

        /// <summary>
        /// Same zero-terminated ASCII decoding as SetLocalUser.
        /// </summary>
        private void SetRemoteUser(byte[] user, HikvisionDriverSystemLogEntry entry) {
            int length = Array.IndexOf<byte>(user, 0, 0);
            if (length < 0) {
                length = user.Length;
            }
            entry.RemoteUser = Encoding.ASCII.GetString(user, 0, length);
        }

        /// <summary>
        /// Channel 0 gives an empty camera number and channels 1 to 16 are shown as is. Larger
        /// values are shown as "D" plus the value minus 32, so 33 becomes "D1" and 35 becomes "D3".
        /// </summary>
        protected void SetCameraNumber(uint number, HikvisionDriverSystemLogEntry entry) {
            if (number == 0) {
                entry.CameraNumber = string.Empty;
                return;
            }
            if (number <= 16) {
                entry.CameraNumber = number.ToString();
                return;
            }
            int ipChannel = (int)number - 32;
            entry.CameraNumber = string.Format("D{0}", ipChannel);
        }

        protected void SetLogTime(DvrTime dvrTime, HikvisionDriverSystemLogEntry entry) {
            entry.Date = dvrTime.AsDateTime;
        }

        /// <summary>
        /// The major type's name attribute is always stored. The minor type is cast to the enum
        /// that belongs to that major type before its name is looked up, and an unknown major type
        /// leaves the minor type empty.
        /// </summary>
        protected void SetLogType(uint majorType, uint minorType, HikvisionDriverSystemLogEntry entry) {
            LogFileMajorType major = (LogFileMajorType)(int)majorType;
            entry.MajorType = ConfigUtilities.GetNameAttributeFromEnum(major);
            switch (major) {
            case LogFileMajorType.Abnormal:
                entry.MinorType = ConfigUtilities.GetNameAttributeFromEnum((LogFileMinorTypeAbnormal)(int)minorType);
                return;
            case LogFileMajorType.Alarm:
                entry.MinorType = ConfigUtilities.GetNameAttributeFromEnum((LogFileMinorTypeAlarm)(int)minorType);
                return;
            case LogFileMajorType.Information:
                entry.MinorType = ConfigUtilities.GetNameAttributeFromEnum((LogFileMinorTypeInformation)(int)minorType);
                return;
            case LogFileMajorType.Operation:
                entry.MinorType = ConfigUtilities.GetNameAttributeFromEnum((LogFileMinorTypeOperation)(int)minorType);
                return;
            default:
                entry.MinorType = string.Empty;
                return;
            }
        }

        /// <summary>
        /// Either calls Initialize when no user is counted yet or raises the reference count. The
        /// native message callback and the listener on Device.NotificationPort are then installed
        /// once per process. Either native failure throws, and _notificationsStarted stays false,
        /// so a later call will try again.
        /// </summary>
        public override void NotificationsStart() {
            if (_referenceCount == 0) {
                Initialize();
            } else {
                _referenceCount++;
            }
            if (_notificationsStarted) {
                return;
            }
            _notificationsCallback = new HikvisionInterop.Callback(Device_Notification);
            if (!HikvisionInterop.NET_DVR_SetDVRMessageCallBack_V30(_notificationsCallback, IntPtr.Zero)) {
                throw new Exception("Couldn't install notification callback");
            }
            _listenHandle = HikvisionInterop.NET_DVR_StartListen_V30(null, this.Device.NotificationPort, _notificationsCallback, IntPtr.Zero);
            if (_listenHandle < 0) {
                throw new Exception("Couldn't start notification listener: " + GetErrorMessage());
            }
            _notificationsStarted = true;
            string message = string.Format("HikVision notification listener started on port {0}", this.Device.NotificationPort);
            FireLogInfo(message);
            FireCommandCompleted(this, Command.NotificationsStart);
        }

        /// <summary>
        /// Caches, per device address, the offset between device time and PC time so that
        /// notification timestamps can follow device time. It skips devices that are not connected
        /// or are already cached, and disconnects after reading. A failure is only logged, which
        /// leaves that device using PC time.
        /// </summary>
        protected void GetDeviceDateTimeReferenceForNotifications(Device Device) {
            try {
                if (!Device.IsConnected) {
                    return;
                }
                if (_notificationDeviceTimePcTimeDelta.ContainsKey(Device.Address)) {
                    return;
                }
                GetDeviceDateTime();
                _notificationDeviceTimePcTimeDelta.Add(Device.Address, _deviceTimePcTimeDelta.Value);
                DisconnectSync();
            } catch (Exception) {
                FireLogWarning(string.Format("Could not get device date time because could not connect to device {0}.  Nofications will use PC time as reference time. This may cause issues when playing back video from notification's link.", Device.Address));
            }
        }

        /// <summary>
        /// Does nothing unless a listener is running; stopping it runs on a BackgroundWorker, so
        /// the caller returns before the native stop completes.
        /// </summary>
        public override void NotificationsStop() {
            if (!_notificationsStarted) {
                return;
            }
            if (_listenHandle < 0) {
                return;
            }
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(StopNotificationListener);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. If the native stop fails it throws before any state is reset.
        /// On success it clears the handle and either shuts down (count 1) or lowers the reference
        /// count. It then clears the static started flag and reports completion.
        /// </summary>
        public void StopNotificationListener(object sender, DoWorkEventArgs e) {
            if (!HikvisionInterop.NET_DVR_StopListen_V30(_listenHandle)) {
                throw new Exception("Couldn't stop notification listener:  " + GetErrorMessage());
            }
            FireLogInfo("HikVision notification listener stopped");
            _listenHandle = -1;
            if (_referenceCount == 1) {
                Shutdown();
            } else {
                _referenceCount--;
            }
            _notificationsStarted = false;
            FireCommandCompleted(this, Command.NotificationsStop);
        }

        /// <summary>
        /// Entry point called by the native SDK; every exception is caught and reported here so
        /// none escapes back into native code.
        /// </summary>
        protected void Device_Notification(int command, IntPtr alarmSource, IntPtr alarmData, uint bufferLen, IntPtr buffer2) {
            try {
                HandleNotification(command, alarmSource, alarmData);
            } catch (Exception ex) {
                FireException(new Exception(string.Format("Error handling a TVR10 notification. {0}", ex.Message)));
            }
        }

        /// <summary>
        /// Routes by command type: all four older alarm formats share HandleAlarmMessage, V40 and
        /// each analytics, audio, receiver, counting, fire and thermometry type have their own
        /// handler, and unknown types are ignored.
        /// </summary>
        protected void HandleNotification(int command, IntPtr alarmSource, IntPtr alarmData) {
            CommandType commandType = (CommandType)command;
            switch (commandType) {
            case CommandType.AlarmMessage:
            case CommandType.AlarmMessage_goVision:
            case CommandType.AlarmMessage_V30:
            case CommandType.AlarmMessage_V30_goVision:
                HandleAlarmMessage(commandType, alarmSource, alarmData);
                return;
            case CommandType.AlarmMessage_V40:
                HandleAlarmMessage_V40(alarmSource, alarmData);
                return;
            case CommandType.AlarmRuleMessage:
                HandleVcaAlarmMessage(alarmSource, alarmData);
                return;
            case CommandType.AlarmDeFocus:
                HandleVcaDefocusDetection(alarmSource, alarmData);
                return;
            case CommandType.AlarmSceneChangeDetectionMessage:
                HandleVcaSceneChangeDetection(alarmSource, alarmData);
                return;
            case CommandType.AlarmUploadFaceSnapMessage:
                HandleVcaFaceSnapshotAlarm(alarmSource, alarmData);
                return;
            case CommandType.AlarmFaceDetection:
                HandleVcaFaceDetection(alarmSource, alarmData);
                return;
            case CommandType.AlarmAudioException:
                HandleAudioException(alarmSource, alarmData);
                return;
            case CommandType.AlarmOsborneHoffmanReceiver:
                HandleAlarmOsborneHoffmanReceiver(alarmSource, alarmData);
                return;
            case CommandType.AlarmPdcUploaded:
                HandleAlarmPdcPeopleCounting(alarmSource, alarmData);
                return;
            case CommandType.AlarmFireDetection:
                HandleFireDetectionAlarm(alarmSource, alarmData);
                return;
            case CommandType.AlarmThermometryDetection:
                HandleThermometryAlarm(alarmSource, alarmData);
                return;
            default:
                return;
            }
        }

        /// <summary>
        /// Decodes an alarm in the pre-V40 formats into a Notification: channel flags, alarm input
        /// and outputs, the sending device's address and MAC, and a device-based timestamp. It then
        /// fires it or not according to the notification type.
        /// </summary>
        protected void HandleAlarmMessage(CommandType command, IntPtr alarmSource, IntPtr alarmData) {
            NotificationType notificationType;
            int alarmInput;
            int[] alarmOutputs;
            int[] channels;
            AlarmType alarmType;

            // The two oldest command types carry NET_DVR_ALARMINFO and the V30 types carry
            // NET_DVR_ALARMINFO_V30; in both, spam types are dropped before any further decoding.
            if (command == CommandType.AlarmMessage || command == CommandType.AlarmMessage_goVision) {
                NET_DVR_ALARMINFO alarmInfo = (NET_DVR_ALARMINFO)Marshal.PtrToStructure(alarmData, typeof(NET_DVR_ALARMINFO));
                alarmType = (AlarmType)alarmInfo.AlarmType;
                notificationType = GetNotificationType(alarmType);
                if (notificationType == NotificationType.Spam) {
                    return;
                }
                alarmInput = alarmInfo.AlarmInputNumber;
                alarmOutputs = alarmInfo.AlarmOutputNumber;
                // Input alarms take their camera flags from the related-channel list; other types
                // take them from the plain channel list.
                if (notificationType == NotificationType.Alarm) {
                    channels = alarmInfo.AlarmRelateChannel;
                } else {
                    channels = alarmInfo.Channel;
                }
            } else {
                NET_DVR_ALARMINFO_V30 alarmInfo = (NET_DVR_ALARMINFO_V30)Marshal.PtrToStructure(alarmData, typeof(NET_DVR_ALARMINFO_V30));
                alarmType = (AlarmType)alarmInfo.AlarmType;
                notificationType = GetNotificationType(alarmType);
                if (notificationType == NotificationType.Spam) {
                    return;
                }
                alarmInput = alarmInfo.AlarmInputNumber;
                // The V30 output numbers are copied element by element into a new int array so
                // that both formats leave alarmOutputs with the same type.
                alarmOutputs = new int[alarmInfo.AlarmOutputNumber.Length];
                for (int i = 0; i < alarmInfo.AlarmOutputNumber.Length; i++) {
                    alarmOutputs[i] = alarmInfo.AlarmOutputNumber[i];
                }
                channels = NotificationChannelMap(notificationType, alarmInfo);
            }

            FenvoBex.Hal.Notification notification = new FenvoBex.Hal.Notification(notificationType);
            notification.Message = GetNotificationText(alarmType);

            // The reporting device is identified by its own IP, or by the socket's IP when that is
            // empty; with neither, the notification is dropped.
            NET_DVR_ALARMER alarmer = (NET_DVR_ALARMER)Marshal.PtrToStructure(alarmSource, typeof(NET_DVR_ALARMER));
            string deviceAddress = new string(alarmer.DeviceIpAddress).TrimEnd('\0');
            if (string.IsNullOrEmpty(deviceAddress)) {
                deviceAddress = new string(alarmer.SocketIpAddress).TrimEnd('\0');
                if (deviceAddress.Length > 0) {
                    notification.DeviceAddress = deviceAddress;
                } else {
                    return;
                }
            } else {
                notification.DeviceAddress = deviceAddress;
            }
            // The MAC is copied only when the device marks it valid with 1.
            if (alarmer.MacAddressValid == 1) {
                notification.MacAddress = alarmer.MacAddress;
            }
            notification.Timestamp = GetDeviceDateTimeForNotifications(notification.DeviceAddress);

            switch (notificationType) {
            // For input alarms each flagged channel index is added as a camera number. An input
            // number of 32 or more is replaced by the first flagged index below 32, and the port
            // is reported one-based. Example: input 40 with flags [0,1,0,1] adds cameras 1 and 3
            // and port input 2.
            case NotificationType.Alarm:
                if (alarmInput < 0) {
                    return;
                }
                for (int i = 0; i < channels.Length; i++) {
                    if (channels[i] != 0) {
                        notification.CameraNumbers.Add(i);
                        if (alarmInput >= 32 && alarmInput != i) {
                            alarmInput = i;
                        }
                    }
                }
                notification.PortInputs.Add(alarmInput + 1);
                FireNotificationReceived(notification);
                return;
            case NotificationType.DiskFailed:
            case NotificationType.DiskFull:
            case NotificationType.DiskNotFormatted:
            case NotificationType.DiskSpaceLow:
            case NotificationType.NetworkFailure:
            case NotificationType.VideoFailure:
            case NotificationType.IllegalAccess:
            case NotificationType.MismatchPalNtsc:
            case NotificationType.IpConflicted:
            case NotificationType.RecordAbnormal:
            case NotificationType.AbnormalShutdown:
            case NotificationType.WatchdogReboot:
                FireNotificationReceived(notification);
                return;
            // A generic notification is only passed on when GetNotificationText produced text for
            // its alarm type.
            case NotificationType.Other:
                if (!string.IsNullOrEmpty(notification.Message)) {
                    FireNotificationReceived(notification);
                }
                return;
            case NotificationType.LensCovered:
            case NotificationType.Motion:
            // Each flagged channel index is mapped with DynamicCameraChannelNumber using the
            // device's first IP channel. The notification is fired even when no flag is set, with
            // an empty camera list.
            case NotificationType.VideoLoss: {
                if (channels == null || channels.Length == 0) {
                    return;
                }
                int cameraNumber = 0;
                for (int i = 0; i < channels.Length; i++) {
                    if (channels[i] != 0) {
                        cameraNumber = DynamicCameraChannelNumber(i, alarmer.StartIPChan);
                        notification.CameraNumbers.Add(cameraNumber);
                    }
                }
                FireNotificationReceived(notification);
                return;
            }
            default:
                return;
            }
        }
    }
}
