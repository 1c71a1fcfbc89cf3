/*
 * Runs one notification session with a device that has connected to the listener. It dials back to
 * that device's address on port 1024 and walks a fixed request/reply sequence, turning the replies
 * into Notification events. Start puts the session on a background thread, and that thread only
 * sends the connection request; every later step runs in the socket's MessageReceived callback,
 * which dispatches on message class and type. The order is: connection request, handshake reply,
 * status request, status reply, unit action request, unit action data, then either an alarm
 * history request and reply or an immediate disconnect. The device type from the handshake and the
 * channel count from the status reply are kept in fields because unit action parsing depends on
 * both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Threading;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// One instance serves one accepted TcpClient. The client is only read for its remote address;
    /// all traffic goes through a separate GeSocketCommandAndControl connection.
    /// </summary>
    public class GeDriverNotificationHandler
    {
        #region Members

        /// <summary>
        /// Runs a single session and then ends; there is no loop that starts another.
        /// </summary>
        Thread _handlerThread;
        /// <summary>
        /// Set by Stop and read once, before the session begins, so it has no effect on a session
        /// already under way.
        /// </summary>
        bool _stopRequested;
        TcpClient _client;
        /// <summary>
        /// Starts signaled, so the first wait returns at once. HandleNotification resets it when a
        /// session begins, and DisconnectDevice or a rejected handshake sets it again.
        /// </summary>
        private ManualResetEvent _notificationEvent = new ManualResetEvent(true);
        /// <summary>
        /// The outgoing connection to the device. It is null before the session and after
        /// DisconnectDevice, and that is what the null checks before each Send test.
        /// </summary>
        GeSocketCommandAndControl _geSocketNotification;
        /// <summary>
        /// Set when unit action data has byte 2 equal to 1. VerifyAlarmStatus reads it to decide
        /// between requesting alarm history and disconnecting.
        /// </summary>
        bool _isAlarmOccured;
        /// <summary>
        /// Holds the enum's default until the handshake reply sets streaming or non-streaming;
        /// status and unit action parsing both branch on it.
        /// </summary>
        SymEnums.UnitType _deviceType = new SymEnums.UnitType();
        /// <summary>
        /// Learned from the status reply and used as the bound of the video loss loop. If no status
        /// reply arrived first it stays 0, and no VideoLoss notifications fire.
        /// </summary>
        int _channelCount;

        #endregion

        #region Events

        public delegate void ExceptionHandler(IPEndPoint deviceAddress, Exception ex);
        /// <summary>
        /// Raised with the device endpoint for rejected handshakes, socket errors and parse
        /// failures.
        /// </summary>
        public ExceptionHandler Exception;

        public delegate void NotificationHandler(Notification notification);
        /// <summary>
        /// Raised once per decoded event, so a single device message can produce several
        /// notifications.
        /// </summary>
        public NotificationHandler NotificationReceived;

        public delegate void StringHandler(string text);
        public StringHandler LogInfo;

        #endregion

        #region Construction

        /// <summary>
        /// Only stores the client; nothing is sent until Start.
        /// </summary>
        public GeDriverNotificationHandler(TcpClient client)
        {
            _client = client;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns at once. The background flag keeps the session thread from holding the process
        /// open.
        /// </summary>
        public void Start()
        {
            _handlerThread = new Thread(new ThreadStart(ProcessingIncomingNotifications));
            _handlerThread.IsBackground = true;
            _handlerThread.Name = "Ge Notification Handler";
            _handlerThread.Start();
        }

        /// <summary>
        /// Only sets the flag. It neither interrupts the wait nor closes a connection that is
        /// already open.
        /// </summary>
        public void Stop()
        {
            _stopRequested = true;
        }

        /// <summary>
        /// Exceptions thrown while connecting or sending the first request are reported through the
        /// Exception event instead of escaping the thread.
        /// </summary>
        private void ProcessingIncomingNotifications()
        {
            try
            {
                DoProcessingIncomingNotifications();
            }
            catch (Exception ex)
            {
                FireException(RemoteEndPoint, ex);
            }
        }

        private void DoProcessingIncomingNotifications()
        {
            // The wait lasts at most 55 seconds and the session proceeds whether or not the event
            // was signaled. Because the event starts signaled, the first call goes straight on.
            if (!_stopRequested)
            {
                _notificationEvent.WaitOne(TimeSpan.FromSeconds(55));
                HandleNotification();
            }
        }

        private void HandleNotification()
        {
            // Marks the session as running, so anything waiting on the event blocks until
            // DisconnectDevice or a rejection sets it.
            _notificationEvent.Reset();
            // Connect
            string logInfo = string.Format(
                "Ge notification handler. Connecting device :{0} on port: {1}", 
                RemoteEndPoint.Address.ToString(),
                RemoteEndPoint.Port.ToString());
            FireLogInfo(logInfo);

            // Handlers are attached before Connect so that any message or error the socket raises
            // once connected reaches this class.
            _geSocketNotification = new GeSocketCommandAndControl();
            _geSocketNotification.MessageReceived += new GeSocketCommandAndControl.MessageHandler(_geSocketNotification_MessageReceived);
            _geSocketNotification.Exception += new GeSocketCommandAndControl.ExceptionHandler(_geSocketNotification_Exception);
            // The device is dialed back at the address it connected from, on fixed port 1024; the
            // accepted client's port is only logged.
            _geSocketNotification.Connect(RemoteEndPoint.Address.ToString(), 1024);

            if (null == _geSocketNotification)
            {
                _notificationEvent.Set();
                return;
            }

            // Opens the exchange with argument 3. The device answers with class 105 type 0, which
            // goes to ProcessNotificationHandshakingMessage.
            byte[] conReq = ProtocolRawData.NotificationConnectionRequestofSpecificPriorityAndType(3);
            _geSocketNotification.Send(conReq);
            }

        /// <summary>
        /// Wraps the socket error's text into a new exception and passes it upward with the device
        /// endpoint. The session is not disconnected here.
        /// </summary>
        void _geSocketNotification_Exception(Exception ex)
        {
            Exception exception = new Exception("Socket exception. " + ex.ToString(), ex);
            FireException(RemoteEndPoint, exception);
        }
       
        /// <summary>
        /// Frames are read as: byte 2 message class, byte 3 message type, bytes 4 to 7 payload
        /// length, and the payload from byte 8 on.
        /// </summary>
        void _geSocketNotification_MessageReceived(IPEndPoint remoteEndPoint, byte[] bytes)
        {
            // Frames shorter than the 8-byte header are dropped silently.
            if (bytes == null || bytes.Length < 8)
                return;
            long msgLength = Utilities.ConvertBytesToLong(bytes, 4, 4);
            // The declared length must fit in what was received. Example: a 20-byte frame may
            // declare up to 12 payload bytes (bytes 8 to 19); a declared 13 drops the frame.
            if (msgLength < 0 || msgLength > bytes.Length - 8)
                return;

            SocketMessage message = new SocketMessage();
            message.MessageClass = bytes[2];
            message.MessageType = bytes[3];
            message.MessageData = new byte[msgLength];
            // Bytes beyond the declared length are not copied, so trailing data in the same buffer
            // is discarded.
            Array.Copy(bytes, 8, message.MessageData, 0, msgLength);

            if (null == message)
            {
                return;
            }

            // Each of the four handled class/type pairs sends the next request, so the sequence
            // only advances on these replies. Any other pair is ignored.
            if (105 == message.MessageClass && 0 == message.MessageType)
            {
                ProcessNotificationHandshakingMessage(message);
                return;
            }
            if (106 == message.MessageClass && 1 == message.MessageType)
            {
                ProcessUnitActionData(message);
                return;
            }
            if (106 == message.MessageClass && 0 == message.MessageType)
            {
                ProcessUnitAlarmHistoryData(message);
                return;
            }
            if (105 == message.MessageClass && 1 == message.MessageType)
            {
                ProcessStatusReplyData(message);
            }
        }

        /// <summary>
        /// Learns the channel count and then requests unit action data. Streaming units report the
        /// count directly at payload byte 99; other units report a model string that is mapped to a
        /// count.
        /// </summary>
        private void ProcessStatusReplyData(SocketMessage message)
        {
            if (SymEnums.UnitType.UT_STREAMING == _deviceType)
            {
                _channelCount = message.MessageData[99];
            }
            else
            {
                // Pinning keeps the garbage collector from moving the array while PtrToStructure
                // reads through its address. The finally block frees the handle even when
                // marshaling throws.
                GCHandle dataHandle = GCHandle.Alloc(message.MessageData, GCHandleType.Pinned);
                // Used to Refer System.Int32 or System.Int64 or any type. Used to get the Size of unmanaged memory
                int Size = Marshal.SizeOf(typeof(LegacyStatus.DvmreStatusMessage));
                LegacyStatus.DvmreStatusMessage statusMessage;
                try
                {
                    statusMessage = (LegacyStatus.DvmreStatusMessage)Marshal.PtrToStructure(dataHandle.AddrOfPinnedObject(),
                                   typeof(LegacyStatus.DvmreStatusMessage));
                }
                finally
                {
                    dataHandle.Free();
                }
                // The model field is a char array padded with NULs. Trimming them leaves only the
                // model text that Utilities maps to a camera count.
                string deviceModel = new string(statusMessage.ModelStr).Trim('\0');
                _channelCount = Utilities.GetLegacyNumberOfCamerasFromDeviceModel(deviceModel);
            }
            if (null == _geSocketNotification)
            {
                DisconnectDevice();
                return;
            }
            // The reply arrives as class 106 type 1 and is handled by ProcessUnitActionData.
            _geSocketNotification.Send(ProtocolRawData.UnitActionRequest);
            return;
        }

        /// <summary>
        /// Byte 0 is the connection response. The high bit of byte 3 selects the unit type: 0 to
        /// 127 means non-streaming, 128 to 255 means streaming (for example, 0x85 means streaming).
        /// The type is recorded even when the connection is then rejected.
        /// </summary>
        private void ProcessNotificationHandshakingMessage(SocketMessage message)
        {
            byte[] bytes = message.MessageData;
            byte connectionResponse = bytes[0];
            byte permissions = bytes[1];
            byte numberofConnections = bytes[2];
            if (message.MessageData[3] < 128)
            {
                _deviceType = SymEnums.UnitType.UT_NON_STREAMING;
            }
            else
                _deviceType = SymEnums.UnitType.UT_STREAMING;
            // A response of 0 or InvalidPassword raises an exception and signals the event. No
            // further request is sent, so the exchange stops here.
            if (0 == connectionResponse)
            {
                FireException(RemoteEndPoint, new Exception("Ge notification handler. Connection was rejected by the device.  The device has reached it's maximum connection limit."));
                _notificationEvent.Set();
                return;
            }
            if ((byte)SymEnums.ConnectionResponseType.InvalidPassword == connectionResponse)
            {
                FireException(RemoteEndPoint, new Exception("Ge notification handler. Connection was rejected by the device.  An invalid password was provided."));
                _notificationEvent.Set();
                return;
            }
            if (null == _geSocketNotification)
            {
                DisconnectDevice();
                return;
            }
            // The reply arrives as class 105 type 1 and is handled by ProcessStatusReplyData.
            _geSocketNotification.Send(ProtocolRawData.StatusRequest);
        }

        /// <summary>
        /// Decodes the unit action payload into notifications, field by field, in a fixed order.
        /// Any exception raised here, such as an index past the end of a short payload, is reported
        /// and the session is disconnected, which skips the alarm history step.
        /// </summary>
        private void ProcessUnitActionData(SocketMessage message)
        {
            byte[] bytes = message.MessageData;
            List<int> faultDiskIndexes = null;
            BitArray videoLossBitArray = null;
            BitArray faultDiskBitArray = null;
            BitArray fanFailBitArray = null;
            string faultString = null;

            // Byte 0 is widened to a short and split into bits. On little-endian hosts, index 0 is
            // its lowest bit and indexes 8 to 15 are always false. Example: 0x85 sets bits 0, 2
            // and 7, which fires RecordingStarted, DiskFull and AbnormalTemperature in that order.
            // Bit 6 is never examined.
            BitArray unitStatusBitArray = new BitArray(BitConverter.GetBytes(((short)bytes[0])));
            try
            {
                if (Convert.ToBoolean(unitStatusBitArray[0]))
                {
                    Notification notification = new Notification(NotificationType.RecordingStarted);
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                if (Convert.ToBoolean(unitStatusBitArray[1]))
                {
                    Notification notification = new Notification(NotificationType.RecordingStopped);
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                if (Convert.ToBoolean(unitStatusBitArray[2]))
                {
                    Notification notification = new Notification(NotificationType.DiskFull);
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                if (Convert.ToBoolean(unitStatusBitArray[3]))
                {
                    Notification notification = new Notification(NotificationType.Other);
                    notification.Message = "Enter Menus";
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                if (Convert.ToBoolean(unitStatusBitArray[4]))
                {
                    Notification notification = new Notification(NotificationType.Other);
                    notification.Message = "Exit Menus";
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                if (Convert.ToBoolean(unitStatusBitArray[5]))
                {
                    Notification notification = new Notification(NotificationType.DevicePoweredUp);
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }

                // Temperature Check
                if (Convert.ToBoolean(unitStatusBitArray[7]))
                {
                    Notification notification = new Notification(NotificationType.AbnormalTemperature);
                    notification.Message = "Temperature Alarm";
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
         
                // Extended Status
                // Archive Status
                if (bytes[1] == 1)
                {
                    Notification notification = new Notification(NotificationType.DiskFull);
                    notification.Message = "ArchiveFull";
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                else if (bytes[1] == 2)
                {
                    Notification notification = new Notification(NotificationType.Other);
                    notification.Message = "Archive Not Available";
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                else if (bytes[1] == 3)
                {
                    Notification notification = new Notification(NotificationType.Other);
                    notification.Message = "Background Archive Started";
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                else if (bytes[1] == 4)
                {
                    Notification notification = new Notification(NotificationType.Other);
                    notification.Message = "Background Archive Stopped";
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                else if (bytes[1] == 5)
                {
                    Notification notification = new Notification(NotificationType.Other);
                    notification.Message = "Background Archive Failed";
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                else if (bytes[1] == 6)
                {
                    Notification notification = new Notification(NotificationType.Other);
                    notification.Message = "Selective Archive Started";
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                else if (bytes[1] == 7)
                {
                    Notification notification = new Notification(NotificationType.Other);
                    notification.Message = "Selective Archive Stopped";
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                else if (bytes[1] == 8)
                {
                    Notification notification = new Notification(NotificationType.Other);
                    notification.Message = "Selective Archive Failed";
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                else if (bytes[1] == 9)
                {
                    Notification notification = new Notification(NotificationType.Other);
                    notification.Message = "Medium Erased";
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                // Alarm Field:
                // Alarm occured
                if (bytes[2] == 1)
                {
                    _isAlarmOccured = true;
                }
                // video loss or alarm change occured
                if (bytes[3] == 1)
                {
                    Notification notification = new Notification(NotificationType.Other);
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    notification.Message = "VideoLossChanged";
                    FireNotificationReceived(notification);
                }

                // Bytes 4 to 7 carry per-channel video loss bits. Only the first _channelCount
                // bits are read, and each set bit fires its own VideoLoss notification carrying
                // that channel's camera number.
                videoLossBitArray = Utilities.GetBitArray(bytes, 4, 4);
                for (int i = 0; i < _channelCount; i++)
                {
                    if (videoLossBitArray[i])
                    {
                        Notification notification = new Notification(NotificationType.VideoLoss);
                        notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                        notification.Timestamp = DateTime.Now;
                        var camNumber = (byte)GetCameraNumberUsingChannelID(i, _channelCount);
                        notification.CameraNumbers.Add(camNumber);
                        FireNotificationReceived(notification);
                    }
                }

                if (bytes[3] == 2)
                {
                    Notification notification = new Notification(NotificationType.Other);
                    notification.Message = "Video Loss Images Available";
                    notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                    notification.Timestamp = DateTime.Now;
                    FireNotificationReceived(notification);
                }
                // Applies to streaming units only. Byte 19 is a bit field (1 network failure, 2
                // authentication lockup, 4 protect space full), bytes 8 to 11 hold disk fault bits
                // and bytes 12 to 15 hold fan fault bits. The payload must reach byte 19, or the
                // index throws into the catch below.
                if (SymEnums.UnitType.UT_STREAMING == _deviceType)
                {
                    // Network Status
                    if ((bytes[19] & 1) != 0)
                    {
                        Notification notification = new Notification(NotificationType.NetworkFailure);
                        notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                        notification.Timestamp = DateTime.Now;
                        FireNotificationReceived(notification);
                    }
                    if ((bytes[19] & 2) != 0)
                    {
                        Notification notification = new Notification(NotificationType.AuthenticationLockUp);
                        notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                        notification.Timestamp = DateTime.Now;
                        FireNotificationReceived(notification);
                    }

                    // Protect Status
                    if ((bytes[19] & 4) != 0)
                    {
                        Notification notification = new Notification(NotificationType.DiskFull);
                        notification.Message = "ProtectSpaceFull";
                        notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                        notification.Timestamp = DateTime.Now;
                        FireNotificationReceived(notification);
                    }
                    // Fault Status Disk
                    if (Utilities.IsDiskOrFanFailed(bytes, 8))
                    {
                        // faultString is shared by the disk and fan blocks. Remove(0) empties it,
                        // so one list never carries numbers from the other.
                        if (faultString != null)
                        {
                            faultString = faultString.Remove(0);
                        }
                        Notification notification = new Notification(NotificationType.DiskFailed);
                        notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                        notification.Timestamp = DateTime.Now;
                        faultDiskIndexes = new List<int>();
                        faultDiskBitArray = Utilities.GetBitArray(bytes, 8, 4);
                        // Set bits become 1-based numbers joined by commas, and the trailing comma
                        // is trimmed. Example: bits 0 and 2 give "1,3".
                        for (int i = 0; i < faultDiskBitArray.Length; i++)
                        {
                            if (faultDiskBitArray[i])
                            {
                                faultDiskIndexes.Add(i);
                            }
                        }
                        for (int i = 0; i < faultDiskIndexes.Count; i++)
                        {
                            faultString += string.Format("{0},", faultDiskIndexes[i] + 1);
                        }
                        faultString = faultString.TrimEnd(',');
                        notification.Message = faultString;
                        FireNotificationReceived(notification);
                    }
                    // Fault Status fan
                    if (Utilities.IsDiskOrFanFailed(bytes, 12))
                    {
                        if (faultString != null)
                        {
                            faultString = faultString.Remove(0);
                        }
                        Notification notification = new Notification(NotificationType.FanFailed);
                        notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                        notification.Timestamp = DateTime.Now;
                        faultDiskIndexes = new List<int>();
                        // Same decoding as for disks, on a fresh index list, so the message lists
                        // only fan numbers.
                        fanFailBitArray = Utilities.GetBitArray(bytes, 12, 4);
                        for (int i = 0; i < fanFailBitArray.Length; i++)
                        {
                            if (fanFailBitArray[i])
                            {
                                faultDiskIndexes.Add(i);
                            }
                        }
                        for (int i = 0; i < faultDiskIndexes.Count; i++)
                        {
                            faultString += string.Format("{0},", faultDiskIndexes[i] + 1);
                        }
                        faultString = faultString.TrimEnd(',');
                        notification.Message = faultString;
                        FireNotificationReceived(notification);
                    }
                }
                // Reached only when parsing did not throw. It either requests alarm history or
                // ends the session.
                VerifyAlarmStatus();
            }
            catch (Exception ex)
            {
                FireException(RemoteEndPoint, ex);
                DisconnectDevice();
            }
        }

        /// <summary>
        /// Ends the session. It unsubscribes MessageReceived so no later frame from this socket is
        /// dispatched, disconnects, clears the field so later null checks see no connection, and
        /// signals the event. A repeated call only logs and signals again.
        /// </summary>
        private void DisconnectDevice()
        {
            string logInfo = string.Format(
                "Ge notification handler. Disconnecting device :{0} on port: {1}",
            RemoteEndPoint.Address.ToString(),
            RemoteEndPoint.Port.ToString());
            FireLogInfo(logInfo);

            if (null != _geSocketNotification)
            {
                _geSocketNotification.MessageReceived -= new GeSocketCommandAndControl.MessageHandler(_geSocketNotification_MessageReceived);
                _geSocketNotification.Disconnect();
                _geSocketNotification = null;
            }
            _notificationEvent.Set();
        }

        /// <summary>
        /// Get the Camera Number from ChannelId for SYMplicity and Rapid eye Legacy Devices
        /// </summary>
        /// <param name="channelId">IPPart Channel Id of the HDD device</param>
        /// <param name="analogChannelCount">In case of SYMplicity Devices, 
        ///                             insert e3.GetValue("AnalogNumberOfChannel").toInt </param>
        /// <returns>return the camera number from 0 to 31 </returns>
        static private int GetCameraNumberUsingChannelID (int channelId, int analogChannelCount)
        {
            // Example with an analog count of 8: channel 3 stays 3, channel 16 becomes 8, and
            // channel 17 becomes 9, so channels numbered from 16 continue after the analog
            // cameras. A count of 0 or less returns the id unchanged.
            int cameraNumber = channelId;
            if (analogChannelCount > 0 && cameraNumber >= 0 && cameraNumber >= analogChannelCount)
            {
                cameraNumber = analogChannelCount + (channelId - 16);
            }

            return cameraNumber;
        }

        /// <summary>
        /// When the alarm flag is set, the connection stays open for the history reply (class 106
        /// type 0), and that handler disconnects. Otherwise the session ends here.
        /// </summary>
        private void VerifyAlarmStatus()
        {
            byte[] alarmHistoryRequest = null;
            if (true == _isAlarmOccured)
            {
                if (null == _geSocketNotification)
                {
                    DisconnectDevice();
                    return;
                }
                alarmHistoryRequest = ProtocolRawData.AlarmHistoryRequest;
                _geSocketNotification.Send(alarmHistoryRequest);
                return;
            }
            DisconnectDevice();
        }

        /// <summary>
        /// Byte 2 of the payload is the record length, and records start at byte 4. The row count
        /// is (payload length - 4) / record length, so a partial trailing record is ignored.
        /// Example: a 90-byte payload with 40-byte records yields 2 rows, at offsets 4 and 44.
        /// </summary>
        private void ProcessUnitAlarmHistoryData(SocketMessage message)
        {
            DateTime prevTimestamp = DateTime.MinValue;
            int prevFuncFieldListID = -1;
            string logInfo = string.Format(
                "Ge notification handler. Processing alarm history for device:{0}",
                RemoteEndPoint.Address.ToString());
            FireLogInfo(logInfo);
            byte alarmHistoryMessageLength = message.MessageData[2];
            int lastMessageRowCount = (message.MessageData.Length - 4) / alarmHistoryMessageLength;
            for (int i = 0; i < lastMessageRowCount; i++)
            {
                Notification notification = new Notification(NotificationType.Alarm);
                // Byte 33 of each record holds the flags: 1 Alarm, 2 VideoLoss, 8 Pre Alarm, 16
                // Post Alarm.
                if ((message.MessageData[4 + alarmHistoryMessageLength * i + 33] & 1) != 0)
                {
                    notification.Message = "Alarm ";
                }
                if ((message.MessageData[4 + alarmHistoryMessageLength * i + 33] & 2) != 0)
                {
                    notification.Message += "VideoLoss ";
                }
                if ((message.MessageData[4 + alarmHistoryMessageLength * i + 33] & 8) != 0)
                {
                    notification.Message += "Pre Alarm ";
                }
                if ((message.MessageData[4 + alarmHistoryMessageLength * i + 33] & 16) != 0)
                {
                    notification.Message = "Post Alarm ";
                }
                notification.DeviceAddress = RemoteEndPoint.Address.ToString();
                // Within each record, byte 0 is the camera number, bytes 2 to 17 are the 16-byte
                // camera title, and bytes 34 to 37 are a time value that Utilities.DateAddCustom
                // turns into the timestamp.
                int cameraNumber = (int)(message.MessageData[4 + alarmHistoryMessageLength * i + 0]);
                notification.Message = notification.Message + "Camera Title: " + 
                        Utilities.ExtractString(message.MessageData, 4 + alarmHistoryMessageLength * i + 2, 16);
                notification.CameraNumbers.Add(cameraNumber);
                notification.Timestamp = Utilities.DateAddCustom(Utilities.ConvertBytesToLong(message.MessageData, 4 + alarmHistoryMessageLength * i + 34, 4));

                // Each record is compared only with the last record that fired, and it fires only
                // when both camera and timestamp differ. Example: rows (cam 2, t1), (cam 3, t1),
                // (cam 2, t2): the first fires, the second is skipped for its equal timestamp, and
                // the third is skipped for the same camera as the last fired.
                if (cameraNumber != prevFuncFieldListID)
                {
                    if (!notification.Timestamp.Equals(prevTimestamp))
                    {
                        FireNotificationReceived(notification);
                        prevTimestamp = notification.Timestamp;
                        prevFuncFieldListID = cameraNumber;
                    }
                }
            }

            // The history reply is the last step, so the session always ends here.
            DisconnectDevice();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The address of the device that connected in. It is used for the dial-back and as every
        /// notification's DeviceAddress, and it is read from the accepted client's socket on each
        /// access.
        /// </summary>
        public IPEndPoint RemoteEndPoint
        {
            get
            {
                return _client.Client.RemoteEndPoint as IPEndPoint;
            }
        }

        #endregion

        #region FireEvents

        /// <summary>
        /// In all three helpers, an event with no subscriber is dropped silently.
        /// </summary>
        private void FireLogInfo(string text)
        {
            if (null == LogInfo)
                return;
            LogInfo(text);
        }

        private void FireException(IPEndPoint deviceAddress, Exception ex)
        {
            if (null == Exception)
                return;
            Exception(deviceAddress, ex);
        }

        private void FireNotificationReceived(Notification notification)
        {
            if (null == NotificationReceived)
                return;
            NotificationReceived(notification);
        }

        #endregion
    }
}
