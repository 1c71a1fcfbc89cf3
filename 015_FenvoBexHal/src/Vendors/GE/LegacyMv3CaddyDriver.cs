/*
 * Drives an Mv3 caddy device. It announces fixed capabilities, reads recording start and end times
 * from the device's data blocks, builds diagnostics from a binary status structure, and discovers
 * caddies on the network. Discovery runs a UDP listener thread that turns each new announcing
 * address into a HardDriveCaddy, hands it to the status checker and reports it as present. When
 * the checker finds a caddy unreachable, its address is forgotten and it is reported as not
 * detected. ConnectSync caches the last record block number and both recording times, which
 * GetDeviceDateTime and the diagnostics path reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Net;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Globalization;


using FenvoBex.Hal;



namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Driver for GE Mv3 hard drive caddy devices
    /// </summary>
	internal class LegacyMv3CaddyDriver : LegacyMv3Driver
	{

        /// <summary>
        /// Probes discovered caddies; its offline notifications feed DevicesOfflineDetected below.
        /// </summary>
        LegacyMv3CaddyDiscoveryDeviceStatusChecker _statusChecker = new LegacyMv3CaddyDiscoveryDeviceStatusChecker();
        Thread _listenerThread;
        /// <summary>
        /// Addresses already announced and not yet reported offline. The listener thread and the
        /// checker's callback both use it, so it is only accessed under its own lock.
        /// </summary>
        List<String> _foundDevices = new List<string>();
        protected int _port;
        /// <summary>
        /// Used both as the minimum discovery datagram length and as the offset of the
        /// daylight-saving flag byte inside a block's trailing 1024 bytes.
        /// </summary>
        const int _udpMessageLength = 31;
        public const DeviceType Type = DeviceType.Mv3Caddy;
        /// <summary>
        /// Stays at MaxValue until ConnectSync or a diagnostics read sets it.
        /// </summary>
        public DateTime _caddyLastRecordedTime = DateTime.MaxValue;
        public DateTime _caddyStartRecordingTime = DateTime.MinValue;
        private const int MidiHeaderLength = 17;//Send() method of Midi has this header int
        /// <summary>
        /// Last record block number parsed in ConnectSync and reused by diagnostics to read the end
        /// time; it is 0 until parsed, and a failed parse also sets it to 0.
        /// </summary>
        private long blockNumber;
        private LegacyMv3Status.StatusMessage _statusMessage;
        /// <summary>
        /// Loop condition of the listener thread; DiscoveryStop clears it.
        /// </summary>
        private bool _mv3CaddyDiscoveryEnabled;

		public LegacyMv3CaddyDriver(Device device) : base(device)
		{
            // Runs in the constructor so Device.Capabilities is set before any connect or
            // discovery call.
            SetSupportedFeatures();

		}

        /// <summary>
        /// Establish communication with the device.
        /// Fires DeviceConnnected (as the correct connection type) on the DeviceEvents delegate if successful or 
        /// FireException on the Events delegate if not
        /// </summary>
        public override void ConnectSync()
        {
            // A second call only repeats the connected notification.
            if (_isConnected)
			{
				FireDeviceConnected(Device, ConnectionType.CommandAndControl);
				return;
			}

            if (!Device.IsConnected)
                ConnectOnCommandAndControlSocket(true);

            // One bit per camera: with 3 cameras found, 2^3 - 1 = 7, binary 111.
            _cameraMaskAllCameras = (Int32)Math.Pow(2, Device.CamerasFoundInDevice) - 1;

			Device.IsConnected = true;
			_isConnected = true;

            //Last recording date
            Boolean success = Int64.TryParse(GetLastRecordNumber(Device.Address), out blockNumber);
            // Closed whether or not the record number parsed; the timestamp reads below go over
            // the playback socket instead.
            DisconnectCommandAndControlSocket();

            // If the number does not parse, the end time falls back to now and the start time
            // keeps its previous value.
            if (!success)
            {
                _caddyLastRecordedTime = DateTime.Now;
            }
            else
            {
                // Times are read only when no playback socket exists yet; otherwise both cached
                // times stay as they were.
                if (GESocketPlaybackVideoControl == null)
                {
                    int count = 0;
                    bool result = false;
                    // Up to three connection attempts, with 10 ms between a failure and the next
                    // try.
                    while (!result && count < 3)
                    {
                        result = ConnectOnPlaybackSocket();
                        if (!result)
                            Thread.Sleep(10);

                        count++;
                    }

                    if (result)
                    {
                        _caddyLastRecordedTime = GetRecordingEndTime(blockNumber);
                        _caddyStartRecordingTime = GetRecordingStartTime();
                        DisconnectPlaybackVideoSocket();
                    }
                    else
                    {
                        // Stored when no playback connection could be made; it is the same year
                        // the timestamp readers treat as unset.
                        _caddyLastRecordedTime = new DateTime(1960, 1, 1);
                    }
                }
            }
        }

        /// <summary>
        /// GetRecordingStartTime() of the device  
        /// </summary>
        /// <returns>recording time</returns>
        private DateTime GetRecordingStartTime()
        {
            Byte[] response = null;                       //Response from MV3Caddy.
            Byte[] dataBytesCount = new Byte[12];			//Bytes to Skip(1024),Bytes to Read(4),Bytes to Skip(4), Bytes to Read (4)

            // Block 0 is requested, so the start time comes from the first block on the device.
            response = VideoExportSendRequest(ProtocolRawData.Send2MBBlockRequest(0));

            //2mBBlockResponse contains recording start/recording end time.
            //response contains actual data(2MegaByte/2048KiloByte) +48 bytes header.
            //Response will always contain the latest block of data. 
            //So first 1024 bytes will be always older recording and next 1024 bytes will be latest recording.
            Buffer.BlockCopy(response, response.Length - 1024, dataBytesCount, 0, 12);
            // Bytes 8-11 of the final 1024-byte region hold the time value. For a 2,097,200-byte
            // reply (2,097,152 of data plus the 48-byte header), the copy starts at 2,096,176 and
            // the value sits at 2,096,184-2,096,187.
            _caddyStartRecordingTime = Utilities.DateAddCustom(Utilities.ConvertBytesToLong(dataBytesCount, 8, 4));
            int index = response.Length - 1024 + _udpMessageLength;
            // Bit 0 of the byte 31 past the region start (2,096,207 in the example above) adds one
            // hour.
            if ((response[index] & 0x01) == 0x01)
            {
                _caddyStartRecordingTime = _caddyStartRecordingTime.AddHours(1);           // DST Check
            }

            // A decoded year of 1960 is replaced with five years before now; the end-time reader
            // replaces the same case with now.
            if (_caddyStartRecordingTime.Year == 1960) _caddyStartRecordingTime = DateTime.Now.AddYears(-5);

            return _caddyStartRecordingTime;
        }

         /// <summary>
        /// GetRecordingEndTime() of the device  
        /// </summary>
        /// <returns>recording time</returns>
        private DateTime GetRecordingEndTime(Int64 blockNumber)
        {
            Byte[] response = null;                       //Response from MV3Caddy.
            Byte[] dataBytesCount = new Byte[12];			//Bytes to Skip(1024),Bytes to Read(4),Bytes to Skip(4), Bytes to Read (4)

            // Same decoding as GetRecordingStartTime, but for the block number ConnectSync parsed;
            // the cast keeps only the low 32 bits of that number.
            response = VideoExportSendRequest(ProtocolRawData.Send2MBBlockRequest((UInt32)blockNumber));

            //2mBBlockResponse contains recording start/recording end time.
            //response contains actual data(2MegaByte/2048KiloByte) +48 bytes header.
            //Response will always contain the latest block of data. 
            //So first 1024 bytes will be always older recording and next 1024 bytes will be latest recording.
            Buffer.BlockCopy(response, response.Length - 1024, dataBytesCount, 0, 12);
            _caddyLastRecordedTime = Utilities.DateAddCustom(Utilities.ConvertBytesToLong(dataBytesCount, 8, 4));
            int index = response.Length - 1024 + _udpMessageLength;
            if ((response[index] & 0x01) == 0x01)
            {
                _caddyLastRecordedTime = _caddyLastRecordedTime.AddHours(1);           // DST Check
            }

            // A decoded year of 1960 falls back to the current time.
            if (_caddyLastRecordedTime.Year == 1960) _caddyLastRecordedTime = DateTime.Now;

            return _caddyLastRecordedTime;
        }


        /// <summary>
        /// Devices supported features
        /// </summary>
        private void SetSupportedFeatures()
        {
            // This one object is given to the device here and to every device that discovery
            // creates, so a change to it is seen by all of them.
            _deviceCapabilities = new DeviceCapabilities();
            Device.Capabilities = _deviceCapabilities;

			_deviceCapabilities.MaxCommandControlConnections = 1;
			_deviceCapabilities.MaxPlaybackConnectionsPerDevice = 1;
			_deviceCapabilities.MaxLiveConnectionsPerDevice = 1;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 1;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 1;
			_deviceCapabilities.DefaultPort = 1024;
            _deviceCapabilities.IsDefaultPortReadOnly = true;
			_deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] {VideoStreamingProtocol.WaveletWaveJet};
            _deviceCapabilities.PlaybackRewindSpeeds = new float[] {2.0f, 4.0f, 8.0f, 16.0f}; 
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 2.0f, 4.0f, 8.0f, 16.0f }; 
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1.0f };  
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 }; 
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;
            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;
            _deviceCapabilities.LiveLocalRecording = false;
            _deviceCapabilities.PtzPresets = 0;
            _deviceCapabilities.PtzSpeeds = new int[1];
            _deviceCapabilities.PtzSpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;
            _deviceCapabilities.PlaybackSynchronous = true;
            _deviceCapabilities.AudioInputs = 1;
            _deviceCapabilities.AudioOutputs = 0;
            _deviceCapabilities.MaxNumberOfCameras = 8;
            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.FirmwareUpgrade = false;
			_deviceCapabilities.FirmwareFileExtension = new string[] {"bin"};
			_deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportVideoFromFile = true;
			_deviceCapabilities.ExportVideoMode = ExportVideoMode.AllCameras;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.EnableCameraMaskForFile = false;
            _deviceCapabilities.ExportVideoProgressUpdates = true;
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "Mv3Caddy.video" };
            _deviceCapabilities.ExportDeviceLog = true;
            _deviceCapabilities.SearchForAlarms = true;
			_deviceCapabilities.SearchForEvents = true;
			_deviceCapabilities.SearchForMotion = false;
			_deviceCapabilities.SearchForText = false;
            _deviceCapabilities.IsCaddy = true;
            _deviceCapabilities.Reboot = false;
            _deviceCapabilities.PlaybackStreams = 1; // 1 camera per Caddy GB1/4 unit
            _deviceCapabilities.PosMode = PosMode.Disabled;
            _deviceCapabilities.AutoDiscoverable = AutoDiscoverableType.None; // notify only (Mv3Caddy)
            _deviceCapabilities.AutoDiscoverableStatusChecking = StatusCheckingType.Custom;
            _deviceCapabilities.VideoProtect = true;
            _deviceCapabilities.AudioPlaybackSupportedCount = 1;
            _deviceCapabilities.AudioLocalFilePlaybackSupportedCount = 1;
            _deviceCapabilities.DiskAnalysisLegends = Legends.Alarms | Legends.Event | Legends.VideoLoss | Legends.Recorded | Legends.Protected | Legends.Untagged;
            _deviceCapabilities.RequiresChannelCommands = false;
		}

        /// <summary>
		/// Start retrieving disk analysis information from the device
		/// </summary>
		public override void DiskAnalysisRetrieve()
        {
            //Request immediate update if device present otherwise return last known results
            Thread worker = new Thread(Process);
            // The work runs on a background thread so the call returns at once; results arrive
            // through the disk analysis event.
            worker.IsBackground = true;
            worker.Name = "Mv3Caddy Disk Analysis";
            worker.Start();
        }

        /// <summary>
        /// Returns the last recorded time of the caddy
        /// </summary>
        /// <returns></returns>
        public override DateTime GetDeviceDateTime()
        {
            // Not read from the device. It returns the value cached by ConnectSync or the last
            // diagnostics read, or DateTime.MaxValue before either has run.
            return _caddyLastRecordedTime;
        }

        /// <summary>
        /// Return requested Disk Analysis information
        /// </summary>
        void Process()
        {
            // Cached results are returned as they are; only an empty cache triggers the base class
            // retrieval.
            if (_diskAnalysisResults.Count <= 0)
            {
                //Request immediate update if device present otherwise return last known results
                base.DiskAnalysisRetrieve();
            }
            else
            {

                FireDiskAnalysisRetrieved(Device, _diskAnalysisResults);
            }
        }


        /// <summary>
        /// Check whether the discovered device string contains a valid MV3Caddyprotocol Mv3 via port 1024
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <returns></returns>
        protected override bool CheckForMv3Device(string deviceAddress)
        {
            // Any failure during the check is logged as a warning and treated as not a caddy.
            try
            {
                return IsValidMv3CaddyDevice(deviceAddress);
            }
            catch (Exception ex)
            {
                FireLogWarning("Could not establish communication with discovered device (" + deviceAddress + ")- " + ex.Message);
            }

            return false;
        }

        public override void DiagnosticsRetrieve()
        {
            //Request immediate update if device present otherwise return last known results
            System.ComponentModel.BackgroundWorker diagnosticsChecker = new System.ComponentModel.BackgroundWorker();
            // The work handler reports its own exceptions through FireException; nothing is
            // returned to this caller.
            diagnosticsChecker.DoWork += new System.ComponentModel.DoWorkEventHandler(diagnosticsChecker_DoWork);
            diagnosticsChecker.WorkerSupportsCancellation = true;
            diagnosticsChecker.RunWorkerAsync();
        }

        private void diagnosticsChecker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                //Connect to playback socket. This is done to get diagnostics when MV3Caddy isnt in playback.
                if (!ConnectOnPlaybackSocket()) return;

                SocketMessage socketMessage;
                SymStatus.StatusMessage status = new SymStatus.StatusMessage();
                byte[] sendBuff = ProtocolRawData.StatusRequest;
                // The request goes over the playback socket opened above. That socket is still
                // needed for the end and start time reads inside ProcessDiagnosticsStatusMessage
                // and is closed only after them.
                Byte[] buff = GESocketPlaybackVideoControl.SendSync(sendBuff);
                socketMessage = Utilities.CreateSocketMessage(buff);
                ProcessDiagnosticsStatusMessage(socketMessage,true);
                DisconnectPlaybackVideoSocket();
            }
            catch (Exception ex)
            {
                // Errors from connecting, sending or parsing all surface here, on the worker
                // thread.
                this.FireException(ex);
            }
        }

        /// <summary>
        /// Responsible for processing the socket message and calling ParseDate()
        /// </summary>
        /// <param name="message">Socket message object.</param>
        /// <param name="displayDiagnostics">When set true, invokes the DiagnosticsRetrieved event.</param>
        protected override void ProcessDiagnosticsStatusMessage(SocketMessage message, bool displayDiagnostics)
        {
            // Pinning keeps the array from moving while PtrToStructure reads it in the status
            // structure's layout; the finally block frees the pin on every path.
            GCHandle handle = GCHandle.Alloc(message.MessageData, GCHandleType.Pinned);

            try
            {
                //Convert the structure to a managed object.
                Marshal.SizeOf(typeof(LegacyMv3Status.StatusMessage));
                LegacyMv3Status.StatusMessage statusMessage = (LegacyMv3Status.StatusMessage)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(LegacyMv3Status.StatusMessage));
                ParseDiagnosticsData(statusMessage, displayDiagnostics);
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception whose message carries the original text.
                throw new Exception("Could not process status message. " + ex.Message);
            }
            finally
            {
                handle.Free();
            }
        }

        private void ParseDiagnosticsData(LegacyMv3Status.StatusMessage status, bool displayDiagnostics)
        {
            // Each call builds a fresh diagnostics object stamped with the current time, replacing
            // the previous one.
            _diagnostics = new DeviceDiagnostics(DateTime.Now);
            _statusMessage = status;
            DateTime utcDateTime = new DateTime(1960, 1, 1);



            //Check the status of our device
            _diagnostics.ResponseVersion = _statusMessage.ResponseVersion.ToString();
            // Record status 1 means recording, 2 means disk full, and any other value means not
            // recording.
            if (_statusMessage.RecordStatus == 1)
            {
                _diagnostics.RecordingStatus = RecordingStatus.Recording;
            }
            else if (_statusMessage.RecordStatus == 2)
            {
                _diagnostics.RecordingStatus = RecordingStatus.DiskFull;
            }
            else
            {
                _diagnostics.RecordingStatus = RecordingStatus.NotRecording;
            }
            _diagnostics.ConnectedStatus = ConnectionStatus.Online;

            // Whole and fractional parts are joined as text and parsed with the invariant culture,
            // so the dot is always the decimal separator. Parts 500 and 5 give 500.5, and the disk
            // entry below stores 500.5 / 1024, about 0.489 TB.
            double diskCapacity = Convert.ToDouble(string.Format("{0}.{1}", _statusMessage.DiskCapacity1,
                                                                 _statusMessage.DiskCapacity2), CultureInfo.InvariantCulture);
            
            _diagnostics.IpAddress = _device.Address;
            // The minor part is padded to two digits: 3 and 7 give "3.07".
            _diagnostics.FirmwareVersion = string.Format("{0}.{1:00}",
                                                         Convert.ToInt16(_statusMessage.PpcSwVer1),
                                                         Convert.ToInt16(_statusMessage.PpcSwVer2));
            _diagnostics.MacAddress = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}", _statusMessage.MacAddr[0], _statusMessage.MacAddr[1], _statusMessage.MacAddr[2], _statusMessage.MacAddr[3], _statusMessage.MacAddr[4], _statusMessage.MacAddr[5]);
            // NUL padding is stripped from the fixed-length character arrays before model and
            // vehicle id are joined with " : ".
            _diagnostics.ModelName = new string(_statusMessage.ModelStr).Trim('\0') +" : "+ new string(_statusMessage.VehicleId).Trim('\0').Trim();
            
            //probe memory card for latest recording
            _caddyLastRecordedTime = GetRecordingEndTime(blockNumber);
            // This read and the end-time read above both use the playback socket, so this path
            // needs that socket open. They also refresh the cached times that GetDeviceDateTime
            // returns.
            _caddyStartRecordingTime = GetRecordingStartTime();

            _diagnostics.RecordingStartTime = _caddyStartRecordingTime;
            _diagnostics.RecordingEndTime = _caddyLastRecordedTime;

            _diagnostics.SerialNumber = new string(_statusMessage.SerialNumStr).Trim('\0');

            // Hardware values of 0x80 and above are reported as PAL, and lower ones as NTSC.
            if (_statusMessage.Hardware >= 0x80)
            {
                _diagnostics.VideoFormat = VideoStandard.Pal;
            }
            else
            {
                _diagnostics.VideoFormat = VideoStandard.Ntsc;
            }
            //Calculate current device time based on seconds since 01-Jan-1960 12:00:00 AM GMT.
            int seconds = IPAddress.NetworkToHostOrder((int)_statusMessage.CurrentTime);
            _diagnostics.DeviceDateTime = utcDateTime.AddSeconds(seconds);
            // Makes sure disk entry 0 exists before its capacity is written.
            if (_diagnostics.Disks.Count == 0)
            {
                _diagnostics.Disks.Add(new DeviceDiagnostics.Disk());
            }
            DeviceDiagnostics.Disk disk = _diagnostics.Disks[0];
            disk.CapacityTb = (float)diskCapacity/1024;

            //store values away
            Device.Model = _diagnostics.ModelName;
            Device.FirmwareVersion = _diagnostics.FirmwareVersion;
            // This method does not set the firmware date, so it is copied only if the diagnostics
            // object already supplies one.
            if (_diagnostics.FirmwareDateTime != null)
            {
                Device.FirmwareDate = (DateTime)_diagnostics.FirmwareDateTime;
            }
            Device.SerialNumber = _diagnostics.SerialNumber;
            

            // The cast throws InvalidCastException if the device is not a HardDriveCaddy.
            HardDriveCaddy hdc = ((HardDriveCaddy)Device);
            
            HardDiskDrive hdd;
            // Only the first drive entry is filled in; one is created if the list is empty.
            if (hdc.HardDiskDrives.Count == 0)
            {
                hdd = new HardDiskDrive();
                hdc.HardDiskDrives.Add(hdd);
            }
            hdd = hdc.HardDiskDrives[0];
            hdd.CapacityTb = disk.CapacityTb;
            hdd.StartTime = _caddyStartRecordingTime;
            hdd.EndTime = _caddyLastRecordedTime;
            hdd.Number = 1;//Caddy drive number available from Dme6 responder 
            hdc.HardDiskDrives[0] = hdd;

            // Only the event is optional; the device and its drive entry are updated either way.
            if (displayDiagnostics)
            {
                FireDiagnosticsRetrieved(_device, _diagnostics);
            }
        }

        /// <summary>
        /// Start listening for device using the Discovery protocol
        /// </summary>
        /// <param name="address">IP address to bind to</param>
        /// <param name="port">Port to listen on</param>
        public override void DiscoveryStart(string address, int port)
        {
            // Set before the listener thread starts, because the thread loops only while this flag
            // is true.
            _mv3CaddyDiscoveryEnabled = true;
            LegacyMv3CaddyDiscoveryListenerStart(port);
            string csEventMessage = string.Format("Mv3Caddy Discovery Present checker started");
            FireLogInfo(csEventMessage);
        }

        /// <summary>
        /// Start the Discovery protocol listener
        /// </summary>
        /// <param name="port">Port to listen on</param>
        public void LegacyMv3CaddyDiscoveryListenerStart(int port)
        {
            
            _port = port;
            // The port is stored first because the listener thread reads it when it binds.
            _listenerThread = new Thread(Listen);
            _listenerThread.IsBackground = true;
            _listenerThread.Name = "Mv3 Caddy Discovery Listener";
            _listenerThread.Start();
            // The checker starts with nothing to monitor; devices are added as announcements
            // arrive.
            _statusChecker.start();
            _statusChecker.DevicesOfflineDetected += DevicesOfflineDetected;
            String csEventMessage = String.Format("Mv3 Caddy Discovery listener started on port {0}", _port.ToString());
            FireLogInfo(csEventMessage);
        }

        /// <summary>
        /// Thread handler for the Discovery protocol listener
        /// </summary>
        private void Listen()
        {
            try
            {
                DoListen();
                // Reached only when the loop exits normally; exceptions are wrapped and reported
                // instead.
                _listenerThread = null;
            }
            catch (Exception ex)
            {
                FireException(new Exception("Mv3 Caddy Discovery listener exception", ex));
            }
        }

        private void DoListen()
        {
            UdpClient listener = new UdpClient();

            IPEndPoint endPoint = new IPEndPoint(IPAddress.Any, _port);
            

            // Binds on all local addresses at the configured port.
            listener.Client.Bind(endPoint);
            
            String csEventMessage = String.Format("Mv3 Caddy Discovery listener started on port {0}", _port);
            FireLogInfo(csEventMessage);
            while (_mv3CaddyDiscoveryEnabled)
            {
                // Polling with short sleeps, instead of blocking in Receive, lets an idle loop see
                // DiscoveryStop within about 10 ms.
                if (listener.Available == 0)
                {
                    Thread.Sleep(10);
                    continue;
                }
                IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Any, _port);
                Byte[] myMessage = listener.Receive(ref remoteEndPoint);
                // Datagrams shorter than 31 bytes are dropped without notice.
                if (myMessage.Length < _udpMessageLength) continue;
                int position = 0;
                if (position < myMessage.Length)
                {
                    ProcessIncomingMessage(myMessage, position, remoteEndPoint);
                }
            }
            // After the loop the socket is closed and the status checker is stopped, which empties
            // its monitored list.
            listener.Client.Shutdown(SocketShutdown.Receive);
            listener.Client.Close();
            _statusChecker.Stop();
            FireLogInfo("Mv3 Caddy Discovery listener stopped");

        }

        private void ProcessIncomingMessage(Byte[] bytes, int startIndex, IPEndPoint remoteEndPoint)
        {
            // One device per sender IP address; repeat announcements from a known address are
            // ignored until that address is reported offline.
            string deviceAddress = remoteEndPoint.Address.ToString();
            lock (_foundDevices)
            {
                if (_foundDevices.Exists( address => string.Compare(address, deviceAddress) == 0)) return;
            }
            // Four characters at offset 27 hold the serial number; a null result leaves the serial
            // at 0.
            String csSerial = Utilities.ExtractString(bytes, 27, 4);//iHdCaddySerialNumber.Numeric should be displayed
            short serialNumber = 0;
            // A non-numeric serial is rejected before the address is recorded, so a later
            // announcement from the same address is examined again.
            if (csSerial != null && !Int16.TryParse(csSerial, out serialNumber))
            {
                FireLogWarning("Ignoring Mv3 Caddy announcement with invalid serial number from " + deviceAddress);
                return;
            }
            lock (_foundDevices)
            {
                _foundDevices.Add(deviceAddress);
            }
            
            HardDriveCaddy device = new HardDriveCaddy();

            device.Address = deviceAddress;
            String csTitle;
            // Fifteen characters from offset 16 become the title.
            csTitle = Utilities.ExtractString(bytes, 16, 15);
            device.Title = csTitle;
            device.Model = DeviceType.Mv3Caddy.ToString();
            device.Type = DeviceType.Mv3Caddy;
            device.Port = _port;
            device.Capabilities = _deviceCapabilities;
            //Caddy Can hold more than one Camera Data and up to 7.           
            device.Id = serialNumber+5;

            // The drive entry takes the device's Id, which is the serial number plus 5: serial
            // "0012" parses to 12 and gives Id 17.
            var harddrives = new HardDiskDrive();
            harddrives.Id = device.Id;
            device.HardDiskDrives.Add(harddrives);

            // Registered with the checker before the present notification, so the device is probed
            // from the checker's next cycle.
            _statusChecker.MonitorDevice(device);
            List<Device> devices = new List<Device>();
            devices.Add(device);
            FireDevicesPresentChanged(device, devices);
            
        }


        /// <summary>
        /// Notify UI that one or more devices has left the network.
        /// </summary>
        /// <param name="lostDevices"></param>
        void DevicesOfflineDetected(List<Device> lostDevices)
        {
            // Forgetting the address lets the next announcement from it create and report a new
            // device.
            foreach (Device device in lostDevices)
            {
                lock (_foundDevices)
                {
                    _foundDevices.Remove(device.Address);
                }
            }

            // Runs on the status checker's thread.
            FireDevicesPresentNotDetectedChanged(lostDevices);
        }
        /// <summary>
        /// Stop listening for device using the Discovery protocol
        /// </summary>
        public override void DiscoveryStop()
        {
            // The listener thread sees this on its next poll, then shuts down its socket and the
            // status checker.
            _mv3CaddyDiscoveryEnabled = false;

            FireLogInfo(String.Format("Device discovery stopped for the type : {0}", DeviceType.Mv3Caddy.ToString()));
        }


    }
}
