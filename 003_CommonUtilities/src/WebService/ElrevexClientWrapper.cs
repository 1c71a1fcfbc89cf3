/*
 * Wraps a generated SOAP client for a remote controller behind the IWebService interface, so that
 * each remote operation logs its failures and returns a default value instead of throwing.
 * IsWebServiceAvailable is meant to run first for a given address. It tries HTTPS, then plain
 * HTTP, then plain HTTP on port 443, using short-lived probe wrappers, and replaces the shared
 * client with a channel bound to the first address that answers. Most operations then follow one
 * path: an optional CheckConnection warning, the remote call, unwrapping the first element of the
 * returned array, and routing of CommunicationException, TimeoutException and any other exception
 * to three private handlers. Those handlers log, may fire the
 * ReDirectOnCommunicationsErrorDelegate callback, and rethrow only when RethrowExceptions is set.
 * Login stores the returned user in a static field that GetPermissionLevel later reads, so Login
 * must come before permission checks.
 */
#region

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using CommonUtilities.AcsWebservices;
using TimeSpan = System.TimeSpan;
using CommonUtilities.Data;
using CommonUtilities.Diagnostics;
using CommonUtilities.Interfaces;
using log4net;

#endregion

namespace CommonUtilities.WebService
{
    /// <summary>
    /// Each instance owns one generated client channel at a time. The constructor creates it from
    /// default configuration and IsWebServiceAvailable later replaces it, so every operation below
    /// acts on whichever channel was assigned last.
    /// </summary>
    public class ElrevexClientWrapper : IWebService
    {
        #region Private Fields

        /// <summary>
        /// Every remote operation goes through this generated client. IsWebServiceAvailable
        /// reassigns it to a channel on the binding and address of the attempt that got through
        /// Ping, so its endpoint reflects the last probe rather than configuration.
        /// </summary>
        private ElrevexTypeClient _elrevexClient;

        /// <summary>
        /// Assigned only by the public constructor. CheckConnection, the three exception handlers,
        /// IsWebServiceAvailable, SaveDefaultSettings and GetPermissionLevel all write their
        /// warnings through it.
        /// </summary>
        private ILog _diag;

        /// <summary>
        /// Callback signature with no arguments. It carries no details of the failure, so a handler
        /// only learns that a communication or timeout problem happened, not which operation failed
        /// or why.
        /// </summary>
        public delegate void ReDirectOnCommunicationsError();

        /// <summary>
        /// Invoked by HandleTimeOutException on every timeout, and by HandleCommunicationsException
        /// unless the exempted HResult is seen. Null means no callback, and every invocation is
        /// guarded by a null check.
        /// </summary>
        private ReDirectOnCommunicationsError _reDirectOnCommunicationsErrorDelegate;

        /// <summary>
        /// Static, so the users returned by the most recent Login on any instance are shared by all
        /// instances. GetPermissionLevel compares role ids against the roleId of element 0, which
        /// makes Login a precondition for meaningful permission checks.
        /// </summary>
        private static User[] _loggedInUser;

        /// <summary>
        /// Written by IsWebServiceAvailable before each attempt, not only on success. After three
        /// failed attempts it therefore holds the last address tried, and it stays null until the
        /// first probe.
        /// </summary>
        private string _endpointAddress = null;

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds a client from the generated proxy's default configuration, installs the
        /// certificate callback, then creates the logger. If constructing the proxy throws, the
        /// exception is discarded and the field stays null until IsWebServiceAvailable assigns a
        /// channel, so operations called before a probe may fail inside their handlers.
        /// </summary>
        public ElrevexClientWrapper()
        {

            // ServicePointManager is static, so this assignment changes the protocols for every
            // HTTP connection in the process, and each new wrapper writes the same value again.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Ssl3 | System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            try
            {
                _elrevexClient = new ElrevexTypeClient();
            }
            catch (Exception)
            {     
            }

            // Initialize writes to the static ServicePointManager, so the callback applies to
            // every HTTPS request in the process and is reinstalled by each instance created
            // through this constructor.
            Initialize();
            _diag = Logger.Create(this);
        }

        public bool PerformICMPPing(string ipAddress)
        {
            Ping pingSender = new Ping();
            PingReply reply = null;

            var ipAddressAndPort = ipAddress.Split(new char[] { ':' });
            reply = pingSender.Send(ipAddressAndPort[0]);

            if (reply.Status != IPStatus.Success)
                return false;

            return true;
        }

        /// <summary>
        /// Wraps a channel built from an explicit binding and address. Only IsWebServiceAvailable
        /// uses it, for its short-lived probe instances. It runs neither Initialize nor logger
        /// creation, so a probe instance holds nothing but its channel.
        /// </summary>
        private ElrevexClientWrapper(Binding binding, EndpointAddress endpointAddress)
        {
            _elrevexClient = new ElrevexTypeClient(binding, endpointAddress);
        }

        private void Initialize()
        {
            ServicePointManager.ServerCertificateValidationCallback = RemoteCertValidate;
        }

        /// <summary>
        /// When true, HandleException, HandleTimeOutException and HandleCommunicationsException
        /// rethrow the caught exception. Operations then propagate errors instead of returning
        /// their null or zero defaults. The auto-property starts false, and SaveDefaultSettings
        /// ignores it.
        /// </summary>
        public Boolean RethrowExceptions { get; set; }

        private bool RemoteCertValidate(Object objValue, X509Certificate certificate,
                                        X509Chain x509Chain, SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }

        /// <summary>
        /// Exposes the channel's per-operation timeout in whole milliseconds. The getter truncates
        /// TotalMilliseconds, so 1.5 ms reads back as 1. The setter builds a TimeSpan from
        /// milliseconds, so 30000 means 30 seconds. Both accessors go through InnerChannel, so a
        /// client must already exist.
        /// </summary>
        public Int32 OperationTimeout
        {
            get
            {
                return (int)_elrevexClient.InnerChannel.OperationTimeout.TotalMilliseconds;
            }
            set
            {
                _elrevexClient.InnerChannel.OperationTimeout = new TimeSpan(0, 0, 0, 0, value);
            }
        }

        /// <summary>
        /// Diagnostic only. When the channel is in any state other than Opened, it logs a warning
        /// that names the actual state. It never opens, reopens or aborts the channel and never
        /// throws, so the remote call that follows runs regardless and any failure surfaces there.
        /// </summary>
        private void CheckConnection()
        {
            if (_elrevexClient.State != CommunicationState.Opened)
            {
                switch (_elrevexClient.State)
                {
                    case (CommunicationState.Opened):
                        {
                            break;
                        }
                    case (CommunicationState.Closed):
                        {
                            _diag.Warn("The web service connection was in an unexpected state. Expected State:Open, Actual State:Closed.");
                            break;
                        }
                    case (CommunicationState.Closing):
                        {
                            _diag.Warn("The web service connection was in an unexpected state. Expected State:Open, Actual State:Closing.");
                            break;
                        }
                    case (CommunicationState.Created):
                        {
                            _diag.Warn("The web service connection was in an unexpected state. Expected State:Open, Actual State:Created.");
                            break;
                        }
                    case (CommunicationState.Faulted):
                        {
                            _diag.Warn("The web service connection was in an unexpected state. Expected State:Open, Actual State:Faulted.");
                            break;
                        }
                    case (CommunicationState.Opening):
                        {
                            _diag.Warn("The web service connection was in an unexpected state. Expected State:Open, Actual State:Opening.");
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Plain accessor for the callback field. Assigning null turns off the callback for both
        /// communication and timeout failures.
        /// </summary>
        public ReDirectOnCommunicationsError ReDirectOnCommunicationsErrorDelegate
        {
            get { return _reDirectOnCommunicationsErrorDelegate; }
            set { _reDirectOnCommunicationsErrorDelegate = value; }
        }

        /// <summary>
        /// Will open the web service communications.
        /// </summary>
        public void Open()
        {
            // Failures go only to HandleException, so the redirect callback does not fire. Unless
            // RethrowExceptions is set, the caller gets no sign that opening failed, and later
            // operations just log CheckConnection warnings.
            try
            {
                _elrevexClient.Open();
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception trying to open the web service.", ex);
            }
        }

        /// <summary>
        /// Will close the web service communications.
        /// </summary>
        public void Close()
        {
            // Handled like Open: logged through HandleException with no callback, and rethrown
            // only when RethrowExceptions is true.
            try
            {
                _elrevexClient.Close();
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception trying to close the web service.", ex);
            }
        }

        /// <summary>
        /// Will ping an OSDP controller.
        /// </summary>
        /// <returns>The firmware version reported by the panel or an empty string.</returns>
        public String Ping()
        {
            // There is no try block and no CheckConnection, so any communication or timeout
            // exception reaches the caller. IsWebServiceAvailable depends on that: an exception
            // from Ping is what moves it on to the next connection attempt.
            String pingReply = String.Empty;

            pingReply = _elrevexClient.Ping();

            return pingReply;
        }

        /// <summary>
        /// Will return controller's system information.
        /// </summary>
        /// <returns>Controller's system information or null if unsuccessful.</returns>
        public SystemInformation GetSystemInformation()
        {
            // Calls Ping2 and keeps only the first element of the returned array. An empty array,
            // or any exception the handlers absorb, yields null.
            SystemInformation[] systemInformation;
            SystemInformation systemInfo = null;

            try
            {

                CheckConnection();
                systemInformation = _elrevexClient.Ping2();

                if (systemInformation.Length > 0)
                {
                    systemInfo = systemInformation[0];
                }

            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetSystemInformation.", ex);
            }

            return systemInfo;
        }

        /// <summary>
        /// Will return access points.
        /// </summary>
        /// <param name="count">The number of access points to return.</param>
        /// <param name="offset">The amount of access points to oofset.</param>
        /// <returns>Access points on success; null on error.</returns>
        public AccessPoint[] GetAccessPoints(String username, String password, Int32 count, Int32 offset)
        {
            // Paged read. count and offset go to the service unchanged, followed by a fixed 0. The
            // service answers with an array of change wrappers, and only the items of the first
            // wrapper are returned. An empty outer array or a handled exception leaves null. The
            // other *Changes readers below follow this same shape.
            AccessPointChanges[] accessPointChanges = null;
            AccessPoint[] accessPoints = null;

            try
            {
                CheckConnection();
                accessPointChanges = _elrevexClient.GetAccessPoints(username, password, count, offset, 0);

                // A reply with several wrappers still returns only the first wrapper's items; any
                // later wrappers are dropped.
                if (accessPointChanges.Length > 0)
                {
                    accessPoints = accessPointChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetAccessPoints.", ex);
            }

            return accessPoints;
        }

        /// <summary>
        /// Will return the controller object.
        /// </summary>
        /// <returns>The controller object.</returns>
        public Controller[] GetController(String username, String password)
        {
            // The service array is returned as received, with no unwrapping. The result is null
            // only after a handled exception.
            Controller[] controller = null;

            try
            {
                CheckConnection();
                controller = _elrevexClient.GetController(username, password);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetController.", ex);
            }

            return controller;
        }

        /// <summary>
        /// Return information abot the device.
        /// </summary>
        /// <param name="deviceInfo">Device info for access panels or intelligent readers.</param>
        /// <returns>The results of the operation.</returns>
        public Results GetDeviceInformation(String username, String password, out DeviceInfo[] deviceInfo)
        {
            // deviceInfo is cleared first because an out parameter must be assigned on every path.
            // It also means a failure leaves the caller with null rather than an old value.
            deviceInfo = null;
            Results results = null;

            try
            {
                // Results is created before the call so the timeout branch can set MessageCode on
                // it. Callers read the outcome from this object, not from a null return.
                results = new Results();
                CheckConnection();
                _elrevexClient.GetDeviceInformation(username, password, out deviceInfo);
            }
            catch(System.TimeoutException ex)
            {
                HandleCommunicationsException(ex);
                results.MessageCode = Constants.ERROR_MESSAGE_CODE.CONNECTION_TIMEOUT;
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception trying to get device information.", ex);
            }

            return results;
        }

        /// <summary>
        /// Will return the number of digits that can be entered on a keypad
        /// </summary>
        /// <returns>The number of digits to enter for a PIN</returns>
        public Int32 GetMaxPinCount(String username, String password)
        {
            // 4 is the fallback whenever the configuration cannot be read. Otherwise the first
            // reader configuration's maxPinLength replaces it. An empty array throws on index 0,
            // the generic handler logs it, and 4 is returned. Unlike most reads, this one skips
            // CheckConnection.
            Int32 pinCount = 4;

            try
            {
                PinReaderConfig[] pinReader = _elrevexClient.GetPinReaderConfig(username, password);

                pinCount = pinReader[0].maxPinLength;
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetMaxPinCount.", ex);
            }

            return pinCount;
        }

        /// <summary>
        /// Will get the object count for the current webservice.
        /// </summary>
        /// <returns></returns>
        public ObjectCount GetObjectCount(String username, String password)
        {
            // getObjectCountReturnValue and every count below start at 0. After a handled failure
            // the returned ObjectCount therefore carries zeros rather than stale or unset values.
            UInt32 getObjectCountReturnValue = 0;
            ObjectCount objCounts = new ObjectCount();
            CheckConnection();

            UInt32 userDefinedFieldsCount = 0, roleCount = 0, areaCount = 0, accessPointCount = 0,
                   readerCount = 0, cameraCount = 0, dvrCount = 0, inputCount = 0, outputCount = 0,
                   ioBoardCount = 0, floorGroupCount = 0, scheduleCount = 0, accessLevelCount = 0,
                cardCount = 0,cardFormatCount = 0, compassDesCount = 0, compassDecCount = 0,
                videoLayoutsCount = 0, holidayGroupCount = 0, visitorCount = 0, floorCount = 0,compassPinCount=0,
                ngpElevCount = 0, compassElevCount = 0;

            try
            {
                // The out arguments are bound by position, and many of them share the UInt32 type.
                // Their order must match the generated proxy signature exactly, because swapping
                // two would still compile and silently mislabel the counts.
                getObjectCountReturnValue = _elrevexClient.GetObjectCount(username, password, out cardCount, out floorGroupCount, out compassDesCount, out compassDecCount,
                                                                        out ioBoardCount, out readerCount, out accessPointCount, out scheduleCount, out accessLevelCount, out holidayGroupCount,
                                                                        out cardFormatCount, out userDefinedFieldsCount, out roleCount, out areaCount, out cameraCount, out dvrCount,
                                                                        out inputCount, out outputCount, out videoLayoutsCount, out ngpElevCount, out compassElevCount);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetObjectCount.", ex);
            }

            // This copying runs after the try block, so it happens on success and after a handled
            // failure alike. ResultCount receives the service's own return value.
            objCounts.AccessLevelCount = accessLevelCount;
            objCounts.AccessPointCount = accessPointCount;
            objCounts.AreaCount = areaCount;
            objCounts.CameraCount = cameraCount;
            objCounts.CardCount = cardCount;
            objCounts.CardFormatCount = cardFormatCount;
            objCounts.CompassDecCount = compassDecCount;
            objCounts.CompassDesCount = compassDesCount;
            objCounts.CompassPinCount = compassPinCount;
            objCounts.DvrCount = dvrCount;
            objCounts.FloorCount = floorCount;
            objCounts.FloorGroupCount = floorGroupCount;
            objCounts.HolidayGroupCount = holidayGroupCount;
            objCounts.InputsCount = inputCount;
            objCounts.IoBoardCount = ioBoardCount;
            objCounts.OutputsCount = outputCount;
            objCounts.ReaderCount = readerCount;
            objCounts.ResultCount = getObjectCountReturnValue;
            objCounts.RolesCount = roleCount;
            objCounts.ScheduleCount = scheduleCount;
            objCounts.UserDefinedFieldsCount = userDefinedFieldsCount;
            objCounts.VideoLayoutsCount = videoLayoutsCount;
            objCounts.VisitorCount = visitorCount;
            objCounts.NgpElevCount = ngpElevCount;
            objCounts.CompassElevCount = compassElevCount;
            return objCounts;
        }

        /// <summary>
        /// Return the hardware status object.
        /// </summary>
        /// <param name="type">1 querying panel; 2 querying a reader; 3 quering a reader.</param>
        /// <param name="hardwareStatus">Hardware status for panel, reader, input, or output.</param>
        /// <returns>Count of the hardware status array.</returns>
        public UInt32 GetHardwareStatus(String username, String password, Int32 deviceId, Int32 type, out HardwareStatus[] hardwareStatus)
        {
            // hardwareStatus must be assigned before the try for the out contract, and it stays
            // null if the call fails.
            UInt32 hardwareStatusCount = 0;
            hardwareStatus = null;
            UInt32 getObjectCountReturnValue = 0;

            try
            {
                CheckConnection();
                // Sends deviceId with two fixed zeros and a ref counter seeded with 0. The method
                // returns the count the service reports, and the status array comes back through
                // the out parameter.
                hardwareStatusCount = _elrevexClient.GetHardwareStatus(username, password, deviceId, 0, 0, ref getObjectCountReturnValue, out hardwareStatus);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetHardwareStatus.", ex);
            }

            return hardwareStatusCount;
        }

        /// <summary>
        /// Will return IO Boards.
        /// </summary>
        /// <returns>IO boards on success; null on error.</returns>
        public IOBoard[] GetIOBoards(String username, String password, Int32 count, Int32 offset)
        {
            IOBoardChanges[] ioBoardChanges = null;
            IOBoard[] ioBoards = null;

            try
            {
                CheckConnection();
                // Same paged shape as GetAccessPoints: the caller's count and offset, a trailing
                // 0, and the first wrapper's items.
                ioBoardChanges = _elrevexClient.GetIOBoards(username, password, count, offset, 0);

                if (ioBoardChanges.Length > 0)
                {
                    ioBoards = ioBoardChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetIOBoards.", ex);
            }

            return ioBoards;
        }

        /// <summary>
        /// Will return inputs.
        /// </summary>
        /// <param name="count">The number of inputs to return.</param>
        /// <param name="offset">The amount of inputs to offset.</param>
        /// <returns>Inputs on success; null on error.</returns>
        public Input[] GetInputs(String username, String password, Int32 count, Int32 offset)
        {
            Input[] inputs = null;
            InputChanges[] inputChanges = null;

            try
            {
                CheckConnection();
                // Same paged shape. An empty outer array leaves inputs null, which callers cannot
                // tell apart from a failed call.
                inputChanges = _elrevexClient.GetInputs(username, password, count, offset, 0);
                if (inputChanges.Length > 0)
                {
                    inputs = inputChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetInputs.", ex);
            }

            return inputs;
        }

        /// <summary>
        /// Will return outputs.
        /// </summary>
        /// <param name="count">The number of outputs to return.</param>
        /// <param name="offset">The amount of outputs to offset.</param>
        /// <returns>Outputs on success; null on error.</returns>
        public Output[] GetOutputs(String username, String password, Int32 count, Int32 offset)
        {
            Output[] outputs = null;
            OutputChanges[] outputChanges = null;

            try
            {
                CheckConnection();
                // Same paged shape as GetInputs; a null result means either an empty reply or a
                // handled failure.
                outputChanges = _elrevexClient.GetOutputs(username, password, count, offset, 0);

                if (outputChanges.Length > 0)
                {
                    outputs = outputChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetOutputs.", ex);
            }

            return outputs;
        }

        /// <summary>
        /// Will return time and date information.
        /// </summary>
        /// <returns>Time and date info on success; null on error.</returns>
        public TimeDate[] GetTimeDate(String username, String password)
        {
            TimeDate[] timeDate = null;

            try
            {
                CheckConnection();
                // Returned as received; null only after a handled exception.
                timeDate = _elrevexClient.GetTimeDate(username, password);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetTimeDate.", ex);
            }

            return timeDate;
        }

        /// <summary>
        /// Will return readers.
        /// </summary>
        /// <param name="count">The number of readers to return.</param>
        /// <param name="offset">The amount of readers to offset.</param>
        /// <returns>Readers on success; null on error.</returns>
        public Reader[] GetReaders(String username, String password, Int32 count, Int32 offset)
        {
            ReaderChanges[] readerChanges = null;
            Reader[] readers = null;

            try
            {
                CheckConnection();
                // Same paged shape as the other reader calls, with CheckConnection first.
                readerChanges = _elrevexClient.GetReaders(username, password, count, offset, 0);

                if (readerChanges.Length > 0)
                {
                    readers = readerChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetReaders.", ex);
            }

            return readers;
        }

        /// <summary>
        /// Will return network parameters.
        /// </summary>
        /// <returns>Network parameters on success; null on error.</returns>
        public NetworkParams[] GetNetworkParameters(String username, String password)
        {
            NetworkParams[] networkParameters = null;

            try
            {
                CheckConnection();
                // Returned as received; null only after a handled exception.
                networkParameters = _elrevexClient.GetNetworkParameters(username, password);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetNetworkParameters.", ex);
            }

            return networkParameters;
        }

        /// <summary>
        /// Will return holiday groups.
        /// </summary>
        /// <returns>Holiday groups on success; null on error.</returns>
        public HolidayGroup[] GetHolidayGroups(String username, String password)
        {
            HolidayGroup[] holidayGroups = null;
            HolidayGroupChanges[] holidayGroupChanges = null;

            try
            {
                // The caller cannot page here: this always requests 500 entries starting at offset
                // 0 with the trailing 0. It also skips CheckConnection.
                holidayGroupChanges = _elrevexClient.GetHolidayGroups(username, password, 500, 0, 0);

                if (holidayGroupChanges.Length > 0)
                {
                    holidayGroups = holidayGroupChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception e)
            {
                HandleException("Caught an exception in GetHolidayGroups.", e);
            }

            return holidayGroups;
        }

        /// <summary>
        /// Will return schedules.
        /// </summary>
        /// <returns>Schedules on success; null on error.</returns>
        public Schedule[] GetSchedules(String username, String password)
        {
            ScheduleChanges[] scheduleChanges = null;
            Schedule[] schedules = null;

            try
            {
                // Same fixed request as GetHolidayGroups: 500 entries from offset 0, no
                // CheckConnection.
                scheduleChanges = _elrevexClient.GetSchedules(username, password, 500, 0, 0);

                if (scheduleChanges.Length > 0)
                {
                    schedules = scheduleChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetSchedules.", ex);
            }

            return schedules;
        }

        /// <summary>
        /// Will add a schedule.
        /// </summary>
        /// <param name="schedule">The schedule object to add.</param>
        /// <returns>
        /// The id number of the added schedule if successful; 0 on error.
        /// </returns>
        public int? AddSchedule(String username, String password, Schedule schedule)
        {
            // The id starts at 0 and is replaced by the first RevisionStatus's id when the reply
            // is non-null. Every exception goes to the generic handler, so the redirect callback
            // never fires for schedule additions.
            int? id = 0;
            RevisionStatus[] revisionStatus;

            try
            {

                revisionStatus = _elrevexClient.AddSchedule(username, password, schedule);
                if (revisionStatus != null)
                {
                    id = revisionStatus[0].id;
                }

            }
            catch (Exception ex)
            {
                HandleException("Caught an exception trying to add a schedule.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will delete a schedule.
        /// </summary>
        /// <param name="schedule">The schedule object to delete.</param>
        /// <returns>
        /// The id number of the deleted schedule if successful; 0 on error.
        /// </returns>
        public int? DeleteSchedule(String username, String password, Schedule schedule)
        {
            int? id = 0;
            RevisionStatus[] revisionStatus;

            try
            {
                // Only schedule.id is sent; the rest of the Schedule object is not used. Failures
                // are handled as in AddSchedule: logged generically, with 0 returned.
                revisionStatus = _elrevexClient.DeleteSchedule(username, password, schedule.id);

                if (revisionStatus != null)
                {
                    id = revisionStatus[0].id;
                }
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception trying to delete a schedule.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will login with the user/pass provided.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <returns>An array with a user tag.</returns>
        public User[] Login(String username, String password)
        {
            //this call will throw a Message security error if the username/password does not match
            CheckConnection();
            // No handler wraps this call, so failures reach the caller directly. The reply is
            // written to the static _loggedInUser before it is returned, replacing whatever an
            // earlier Login on any instance stored.
            _loggedInUser = _elrevexClient.Login(username, password);
            return _loggedInUser;

        }

        /// <summary>
        /// Will modify an IO board entry.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="ioBoard">The object to modify.</param>
        /// <param name="inputs">The inputs for the IO board.</param>
        /// <param name="outputs">The outputs for the IO board.</param>
        /// <returns>
        /// The id number of the modified IO board if successful; 0 on error.
        /// </returns>
        public int? ModifyIOBoard(String username, String password, IOBoard ioBoard, Input[] inputs, Output[] outputs)
        {
            int? id = 0;
            RevisionStatus[] revisionStatus;

            try
            {
                CheckConnection();
                // -1 is passed as the fixed third argument, as in the other modify calls here. The
                // returned id comes from the first RevisionStatus, or stays 0 when the reply is
                // null or a failure is handled.
                revisionStatus = _elrevexClient.ModifyIOBoard(username, password, -1, ioBoard, inputs, outputs);
                if (revisionStatus != null)
                {
                    id = revisionStatus[0].id;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in ModifyIOBoard.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will modify a network parameter entry.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="networkParams">The object to modify.</param>
        /// <returns>
        /// 0 if successful; the SOAP error code if a communication exception was thrown.
        /// </returns>
        public int? ModifyNetworkParameters(String username, String password, NetworkParams networkParams)
        {
            // Here 0 means success, because no reply value is read.
            int? id = 0;

            try
            {
                CheckConnection();
                _elrevexClient.ModifyNetworkParameters(username, password, -1, networkParams);
            }
            catch (CommunicationException ex)
            {
                // The SOAP code taken from the fault detail replaces the 0. For example, a detail
                // containing <Error>42</Error> makes the method return 42. Timeouts and other
                // failures still return 0, and so look the same as success.
                id = HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in ModifyNetworkParameters.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will modify a controller entry.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="inputs">The inputs for the controller.</param>
        /// <param name="outputs">The outputs for the controller.</param>
        /// <returns>
        /// The id number of the modified controller if successful; 0 on error.
        /// </returns>
        public int? ModifyController(String username, String password, Input[] inputs, Output[] outputs)
        {
            int? id = 0;
      
            try
            {
                // Reads the current controller first and sends its first element back together
                // with the new inputs and outputs. That makes two round trips, and the
                // controller's own fields are resent as they were read. Neither call is preceded
                // by CheckConnection.
                Controller[] controller = _elrevexClient.GetController(username, password);
                RevisionStatus[] revisionStatus = _elrevexClient.ModifyController(username, password, -1, controller[0], inputs, outputs);
                if (revisionStatus != null)
                {
                    id = revisionStatus[0].id;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in ModifyController.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will add an io board entry.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="ioBoard">The object to add.</param>
        /// <param name="inputs">The inputs for the IO board.</param>
        /// <param name="outputs">The outputs for the IO board.</param>
        /// <returns>
        /// The id number of the added IO board if successful; 0 on error.
        /// </returns>
        public int? AddIOBoard(String username, String password, IOBoard ioBoard, Input[] inputs, Output[] outputs)
        {
            int? id = 0;
            RevisionStatus[] revisionStatus;

            try
            {
                CheckConnection();
                // The id of the new board comes from the first RevisionStatus. A null reply leaves
                // 0, which is also what every handled failure returns.
                revisionStatus = _elrevexClient.AddIOBoard(username, password, ioBoard, inputs, outputs);
                if (revisionStatus != null)
                {
                    id = revisionStatus[0].id;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception adding an I/O board.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will delete an IO board.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="devId">The id of the object to delete.</param>
        /// <returns>
        /// The id number of the deleted IO board if successful; 0 on error.
        /// </returns>
        public int? DeleteIOBoard(String username, String password, int devId)
        {
            int? id = 0;
            RevisionStatus[] revisionStatus;

            try
            {
                CheckConnection();
                // Only devId is sent. The return value follows the same rule: first RevisionStatus
                // id, or 0.
                revisionStatus = _elrevexClient.DeleteIOBoard(username, password, devId);
                if (revisionStatus != null)
                {
                    id = revisionStatus[0].id;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception deleting an I/O board.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will modify an user.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="user">The object to modify.</param>
        /// <param name="soapErrorCode">The soap error code returned.</param>
        /// <returns>
        /// The revision status of the modification if successful; if an exception was thrown then return
        /// the revision status with a revision number of 0.
        /// </returns>
        public RevisionStatus ModifyUser(String username, String password, User user, out Int32 soapErrorCode)
        {
            // soapErrorCode is assigned up front to satisfy the out contract. It keeps 0 unless a
            // CommunicationException occurs.
            RevisionStatus[] revisionStatus = null;
            soapErrorCode = 0;

            try
            {
                // A placeholder array with one blank RevisionStatus is built before the call. When
                // an exception is handled, the method returns that blank status instead of
                // indexing a null array.
                revisionStatus = new RevisionStatus[1];
                revisionStatus[0] = new RevisionStatus();

                CheckConnection();
                // The user object comes first and -1 last here, the reverse of the argument order
                // ModifyIOBoard uses.
                revisionStatus = _elrevexClient.ModifyUser(username, password, user, -1);
            }
            catch (CommunicationException ex)
            {
                // The extracted SOAP code goes back to the caller through the out parameter, while
                // the returned RevisionStatus stays the blank placeholder.
                soapErrorCode = HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception modifying an User.", ex);
            }

            return revisionStatus[0];
        }

        /// <summary>
        /// Will reboot the controller.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <returns>
        /// The value returned by the controller if sucessful; 0 if an error occured.
        /// </returns>
        public int? RebootController(String username, String password)
        {
            int? revNumber = 0;

            try
            {
                CheckConnection();
                // The controller's returned value is passed through unchanged. A handled failure
                // leaves 0.
                revNumber = _elrevexClient.RebootController(username, password);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception Rebooting the controller.", ex);
            }

            return revNumber;
        }

        /// <summary>
        /// Will unlock a door.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="devId">The id of the door.</param>
        /// <returns>
        /// The value returned by the controller if successful; 0 on error.
        /// </returns>
        public int? DoorUnlock(String username, String password, int devId)
        {
            int? id = 0;

            try
            {
                CheckConnection();
                // The door commands share one pattern: the id goes out and the service's nullable
                // result comes back, with 0 after a handled failure.
                id = _elrevexClient.DoorUnlock(username, password, devId);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception unlocking the door.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will lock a door.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="devId">The id of the door.</param>
        /// <returns>
        /// The value returned by the controller if successful; 0 on error.
        /// </returns>
        public int? DoorLock(String username, String password, int devId)
        {
            int? id = 0;

            try
            {
                CheckConnection();
                id = _elrevexClient.DoorLock(username, password, devId);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception locking the door.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will grant access to a door.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="devId">The id of the door.</param>
        /// <returns>
        /// The value returned by the controller if successful; null on error.
        /// </returns>
        public int? DoorGrantAccess(String username, String password, int devId)
        {
            // Unlike the other door commands, the default is null, so a handled failure here
            // returns null rather than 0.
            int? id = null;

            try
            {
                CheckConnection();
                id = _elrevexClient.DoorGrantAccess(username, password, devId);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception granting door access.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will put door into normal mode.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="devId">The id of the door.</param>
        /// <returns>
        /// The value returned by the controller if successful; 0 on error.
        /// </returns>
        public int? DoorNormalMode(String username, String password, int devId)
        {
            int? id = 0;

            try
            {
                CheckConnection();
                // Same pattern as DoorUnlock and DoorLock, with 0 as the failure default.
                id = _elrevexClient.DoorNormalMode(username, password, devId);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception setting the door to normal mode.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will update the output point state.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="devId">The id of the output.</param>
        /// <param name="state">The new output state.</param>
        /// <returns>
        /// The value returned by the controller if successful; 0 on error.
        /// </returns>
        public int? UpdateOutputPointState(String username, String password, int devId, Int32 state)
        {
            int? id = 0;
            // The service takes an array of output commands, so one outputID/outputCommand pair is
            // wrapped in a one-element array.
            UpdateOutputState[] outputStates = new UpdateOutputState[1];

            try
            {
                outputStates[0] = new UpdateOutputState();
                outputStates[0].outputCommand = state;
                outputStates[0].outputID = devId;
                CheckConnection();
                id = _elrevexClient.UpdateOutputsState(username, password, outputStates);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception updating the output point state.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will modify an access point entry.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="accessPoint">The object to modify.</param>
        /// <returns>
        /// The id number of the modified access point if successful; 0 on error.
        /// </returns>
        public int? ModifyAccessPoint(String username, String password, AccessPoint accessPoint)
        {
            int? id = 0;
            RevisionStatus[] revisionStatus;

            try
            {
                CheckConnection();
                // Uses the same fixed -1 third argument as the other modify calls. The id comes
                // from the first RevisionStatus.
                revisionStatus = _elrevexClient.ModifyAccessPoint(username, password, -1, accessPoint);
                if (revisionStatus != null)
                {
                    id = revisionStatus[0].id;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception modifying the access point.", ex);
            }

            return id;

        }

        /// <summary>
        /// Read-only. It reports the last URI IsWebServiceAvailable tried, which can be a failed
        /// one, and it is null before any probe.
        /// </summary>
        public string EndPointAddress
        {
            get
            {

                return _endpointAddress;
            }
        }

        public bool IsWebServiceAvailable(string selectedIPAddress, out String firmwareVersion, bool useDefaultProxy, out bool isSSL)
        {
            // isWebServiceAvailable becomes false only when all three attempts fail. isSSL stays
            // true only if the first HTTPS attempt succeeds, because both fallbacks set it to
            // false before they try.
            bool isWebServiceAvailable = true;
            isSSL = true;
            IWebService tempWebService = null;
            // One binding object is reused and mutated across every attempt. The long-lived client
            // is built from its state at the moment a probe succeeds.
            BasicHttpBinding binding = new BasicHttpBinding();
            // Transport security over HTTPS with Windows client credentials. The message
            // credential type is set too, but it applies only in modes that use message security.
            binding.Security.Mode = BasicHttpSecurityMode.Transport;
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
            binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            binding.MaxReceivedMessageSize = 2500000;  //2.5 Megabytes of space
            binding.UseDefaultWebProxy = useDefaultProxy;
            // Probes use a 20-second send timeout so an unreachable address fails quickly. After a
            // probe succeeds, the timeout is raised to one minute before the kept client is built.
            binding.SendTimeout = new TimeSpan(0, 0, 20);
            firmwareVersion = String.Empty;
            EndpointAddress endpointAddress = new EndpointAddress(String.Format(@"https://{0}", selectedIPAddress));
            _endpointAddress = endpointAddress.Uri.ToString();

            try
            {
                // The probe runs on a separate wrapper, and Open, Ping and Close must all succeed.
                // The firmware string that Ping returns is what this method reports.
                tempWebService = new ElrevexClientWrapper(binding, endpointAddress);
                tempWebService.Open();
                firmwareVersion = tempWebService.Ping();
                tempWebService.Close();
                binding.SendTimeout = new TimeSpan(0, 1, 0);
                // The shared client is replaced only after the probe succeeds. It gets a new
                // channel on the same binding and address and is opened right away, and all later
                // operations use this channel.
                _elrevexClient = new ElrevexTypeClient(binding, endpointAddress);
                _elrevexClient.Open();
            }
            catch (Exception ex1)
            {

                // Second attempt: plain HTTP on the default port, with security turned off on the
                // same binding.
                try
                {
                    // Closes the probe from the failed attempt before building a new one. Any
                    // exception here also moves control to the next fallback.
                    tempWebService.Close();
                    isSSL = false;
                    Console.WriteLine("Attempt to login over a SSL connection has failed, the panel may have SSL turned off. " + selectedIPAddress);
                    _diag.Info("Attempt to login over a SSL connection has failed, the panel may have SSL turned off.");
                    binding.Security.Mode = BasicHttpSecurityMode.None;
                    binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                    binding.MaxReceivedMessageSize = 2500000;
                    binding.SendTimeout = new TimeSpan(0, 0, 20);
                    endpointAddress = new EndpointAddress(String.Format(@"http://{0}", selectedIPAddress));
                    _endpointAddress = endpointAddress.Uri.ToString();
                    tempWebService = new ElrevexClientWrapper(binding, endpointAddress);
                    tempWebService.Open();
                    firmwareVersion = tempWebService.Ping();
                    tempWebService.Close();
                    binding.SendTimeout = new TimeSpan(0, 1, 0);
                    _elrevexClient = new ElrevexTypeClient(binding, endpointAddress);
                    _elrevexClient.Open();
                }
                catch (Exception ex2)
                {
                    try
                    {
                        tempWebService.Close();
                        isSSL = false;
                        Console.WriteLine("Attempt to login over a non SSL connection has failed. Trying to connect on port 443. " + selectedIPAddress);
                        _diag.Info("Attempt to login over a non SSL connection has failed. Trying to connect on port 443.");
                        binding.Security.Mode = BasicHttpSecurityMode.None;
                        binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                        binding.MaxReceivedMessageSize = 2500000;
                        binding.SendTimeout = new TimeSpan(0, 0, 20);
                        endpointAddress = new EndpointAddress(String.Format(@"http://{0}:443", selectedIPAddress));
                        _endpointAddress = endpointAddress.Uri.ToString();
                        tempWebService = new ElrevexClientWrapper(binding, endpointAddress);
                        tempWebService.Open();
                        firmwareVersion = tempWebService.Ping();
                        tempWebService.Close();
                        binding.SendTimeout = new TimeSpan(0, 1, 0);
                        _elrevexClient = new ElrevexTypeClient(binding, endpointAddress);
                        _elrevexClient.Open();
                    }
                    catch (Exception ex3)
                    {
                        // Reached only when all three attempts threw. One warning combines the
                        // three exception messages, the method returns false, and _endpointAddress
                        // is left on the port-443 URI.
                        String errorMessage = String.Format("Three attempts were made to open a connection to webservices on url = {0}. First was over an SSL connection with the following error - {1}.  The second was over an unsecure connection with the following error - {2}. The Third was on port 443 with the following error - {3}.", selectedIPAddress, ex1.Message, ex2.Message, ex3.Message);
                        _diag.Warn(errorMessage);
                        isWebServiceAvailable = false;
                    }
                }
            }



            return isWebServiceAvailable;

        }

        /// <summary>
        /// Will update time and date.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="timeDate">The object to modify.</param>
        /// <returns>
        /// The value returned by the controller if successful; 0 on error.
        /// </returns>
        public int? ModifyTimeDate(String username, String password, TimeDate timeDate)
        {
            int? id = 0;

            try
            {
                CheckConnection();
                // The service's nullable result is passed through; 0 after a handled failure.
                id = _elrevexClient.ModifyTimeDate(username, password, timeDate);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception modifying the time and date.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will save the default log settings.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <returns>
        /// The results of the operation.
        /// </returns>
        public Results SaveDefaultSettings(String username, String password)
        {
            Results results = null;

            try
            {
                results = new Results();

                CheckConnection();
                // A null result or any nonzero value counts as failure. A result of 0 leaves
                // Success at whatever value Results starts with.
                int? result = _elrevexClient.SaveDefaultSettings(username, password);
                if (result != 0 || !result.HasValue)
                {
                    results.Success = false;
                }
            }
            catch (Exception ex)
            {
                // Handled here instead of through the shared handlers: the message is copied into
                // Results, the callback never fires, and RethrowExceptions is ignored, so this
                // method never throws for a failed call.
                results.Success = false;
                results.Message = ex.Message;
                _diag.Warn("Caught an exception trying to save the default settings. Error - " + ex.Message);
            }

            return results;
        }

        /// <summary>
        /// Will return cards.
        /// </summary>
        /// <param name="count">The number of cards to return.</param>
        /// <param name="offset">The amount of cards to oofset.</param>
        /// <returns>Cards on success; null on error.</returns>
        public Card[] GetCards(String username, String password, Int32 count, Int32 offset)
        {
            CardChanges[] cardChanges = null;
            Card[] cards = null;

            try
            {
                // Same paged shape as GetAccessPoints, but without CheckConnection first.
                cardChanges = _elrevexClient.GetCards(username, password, count, offset, 0);

                if (cardChanges.Length > 0)
                {
                    cards = cardChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetCards.", ex);
            }

            return cards;
        }

        public User GetUser(String username, String password, Int32 id)
        {
          
            // No exception handling, so failures propagate. Only the first element of the service
            // array is returned, and an empty reply makes the indexing throw to the caller.
            User[] users = _elrevexClient.GetUser(username, password, id);
            return users[0];
        }

        /// <summary>
        /// Will return users.
        /// </summary>
        /// <param name="count">The number of users to return.</param>
        /// <param name="offset">The amount of users to oofset.</param>
        /// <returns>Users on success; null on error.</returns>
        public User[] GetUsers(String username, String password, Int32 count, Int32 offset)
        {
            UserChanges[] userChanges = null;
            User[] users = null;

            try
            {
                // Same paged shape as GetCards: count and offset from the caller, trailing 0,
                // first wrapper's items.
                userChanges = _elrevexClient.GetUsers(username, password, count, offset, 0);

                if (userChanges.Length > 0)
                {
                    users = userChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception getting users.", ex);
            }

            return users;
        }

        /// <summary>
        /// Will return user defined fields.
        /// </summary>
        /// <returns>User defined fields on success; null on error.</returns>
        public UserDefinedField[] GetUserDefinedFields(String username, String password)
        {
            UserDefinedField[] fields = null;
            UserDefinedFieldChanges[] fieldChanges = null;

            try
            {
                // Fixed request of 10 fields from offset 0; the caller cannot page this list.
                fieldChanges = _elrevexClient.GetUserDefinedFields(username, password, 10, 0, 0);

                if (fieldChanges.Length > 0)
                {
                    fields = fieldChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception getting user defined fields.", ex);
            }

            return fields;
        }

        /// <summary>
        /// Will return access permissions.
        /// </summary>
        /// <returns>Access permissions never return null.</returns>
        public Constants.PERMISSION GetPermissionLevel(String username, String password, Constants.PERMISSION_OBJECT permissionObject)
        {
            Boolean priviledgedRoleFound = false;
            Boolean permissionFound = false;
            // NONE is the result on every path where no matching permission is found, including
            // handled failures, which is why this method never returns null.
            Constants.PERMISSION permission = Constants.PERMISSION.NONE;

            try
            {
                // Requests up to 1000 roles from offset 0 and scans only the first wrapper's
                // items.
                RoleChanges[] roleChanges = _elrevexClient.GetRoles(username, password, 1000, 0, 0);
                Role[] roles = null;


                if (roleChanges.Length > 0)
                {
                    roles = roleChanges[0].items;

                    //find the logged in role
                    foreach (Role role in roles)
                    {
                        //keep looking for the logged in role until we find it
                        if (role.id == _loggedInUser[0].roleId)
                        {
                            // A role matches when its id equals the roleId of the first user
                            // stored by the most recent Login. If Login has not run, the static
                            // field is null, the first comparison throws, the generic handler logs
                            // it, and NONE is returned.
                            priviledgedRoleFound = true;
                            //now find the permission associated with this role
                            foreach (Permission perm in role.permissions)
                            {
                                // perm.@object is compared with the enum's numeric value, and
                                // perm.permission is cast straight to Constants.PERMISSION. Both
                                // enums must therefore keep the service's numbering.
                                if (perm.@object == (Int32)permissionObject) //found our match
                                {
                                    permission = (Constants.PERMISSION)perm.permission;
                                    permissionFound = true;
                                    break;
                                }
                            }

                            // The outer loop stops only once a permission is found. A matching
                            // role without an entry for this object lets the scan continue over
                            // the remaining roles.
                            if (permissionFound)
                                break;
                        }
                    }

                    // The warning fires only when no role id matched at all. A matched role
                    // without a matching permission is silent and still yields NONE.
                    if (!priviledgedRoleFound)
                    {
                        _diag.Warn("Unable to find a matching role for the logged in user, therefore import/export operations will not be allowed.");
                    }
                }

            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception getting permission levels.", ex);
            }

            return permission;
        }

        /// <summary>
        /// Will return devices.
        /// </summary>
        /// <returns>Devices on success; null on error.</returns>
        public Device[] GetDevices(String username, String password, Int32 count, Int32 offset)
        {
            Device[] devices = null;

            try
            {
                // count and offset are passed with no trailing argument, and the array comes back
                // unwrapped.
                devices = _elrevexClient.GetDevices(username, password, count, offset);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception getting devices.", ex);
            }

            return devices;
        }

        /// <summary>
        /// Will return latest event.
        /// </summary>
        /// <returns>Latest event on success; null on error.</returns>
        public Event[] GetLatestEvent(String username, String password)
        {
            Event[] latestEvent = null;

            try
            {
                // Returned as received; null only after a handled exception.
                latestEvent = _elrevexClient.GetLatestEvent(username, password);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception getting latest event.", ex);
            }

            return latestEvent;
        }

        /// <summary>
        /// Will return latest resolved event.
        /// </summary>
        /// <returns>Latest event on success; null on error.</returns>
        public EventResolved GetLatestEventResolved(String user, String pwd, String languageCode)
        {
            // Credentials are carried inside the request object rather than as separate arguments,
            // and languageCode is copied into the request's Language.
            GetLatestEventResolvedRequest request = new GetLatestEventResolvedRequest();
            request.ClientCredentials = new ClientCredentials();
            request.ClientCredentials.User = user;
            request.ClientCredentials.Password = pwd;
            request.Language = languageCode;
            EventResolved latestEvent = null;

            try
            {
                latestEvent = _elrevexClient.GetLatestEventResolved(request);
            }
            catch (CommunicationException ex)
            {
                // There is no TimeoutException clause, so timeouts reach the generic handler and
                // do not fire the redirect callback.
                HandleCommunicationsException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception getting latest resolved event.", ex);
            }

            return latestEvent;
        }

        /// <summary>
        /// Will return resolved historical events.
        /// </summary>
        /// <returns>Resolved historical events on success; null on error.</returns>
        public EventResolved[] GetHistoricalEventsResolved(String user, String pwd, String languageCode, int eventId)
        {
            EventResolved[] historicalEvents = null;

            try
            {
                GetHistoricalEventsResolvedRequest request = new GetHistoricalEventsResolvedRequest();
                request.ClientCredentials = new ClientCredentials();
                request.ClientCredentials.User = user;
                request.ClientCredentials.Password = pwd;
                // With both *Specified flags false, the XML serializer leaves the start and end
                // dates out of the message. The request then carries only the credentials,
                // Language and EventId.
                request.EndDateSpecified = false;
                request.StartDateSpecified = false;
                request.Language = languageCode;
                request.EventId = eventId;
                historicalEvents = _elrevexClient.GetHistoricalEventsResolved(request);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception getting resolved historical events.", ex);
            }

            return historicalEvents;
        }

        /// <summary>
        /// Will return historical events.
        /// </summary>
        /// <returns>Historical events on success; null on error.</returns>
        public Event[] GetHistoricalEvents(String username, String password, int id)
        {
            Event[] historicalEvents = null;

            try
            {
                // No TimeoutException clause here either; timeouts are logged by the generic
                // handler without firing the callback.
                historicalEvents = _elrevexClient.GetHistoricalEvents(username, password, id);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception getting historical events.", ex);
            }

            return historicalEvents;
        }

        /// <summary>
        /// Will return resolved new events that occur after the last event.
        /// </summary>
        /// <returns>Resolved new events on success; null on error.</returns>
        public EventResolved[] GetNewEventsResolved(String user, String pwd, String languageCode, int eventId)
        {
            EventResolved[] newEvents = null;

            try
            {
                // Builds the same request and calls the same GetHistoricalEventsResolved operation
                // as GetHistoricalEventsResolved; only the logged message differs.
                GetHistoricalEventsResolvedRequest request = new GetHistoricalEventsResolvedRequest();
                request.ClientCredentials = new ClientCredentials();
                request.ClientCredentials.User = user;
                request.ClientCredentials.Password = pwd;
                request.EndDateSpecified = false;
                request.StartDateSpecified = false;
                request.Language = languageCode;
                request.EventId = eventId;
                newEvents = _elrevexClient.GetHistoricalEventsResolved(request);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception getting new resolved events.", ex);
            }

            return newEvents;
        }

        /// <summary>
        /// Will return new events that occur after the last event.
        /// </summary>
        /// <returns>New events on success; an array with an empty event on error.</returns>
        public Event[] GetNewEvents(String username, String password, int id)
        {
            // Seeded with one blank Event, so a handled failure returns a one-element array
            // instead of null. A non-null result is not proof that the call succeeded.
            Event[] newEvents = new Event[1];

            try
            {
                newEvents[0] = new Event();
                // On success the service array replaces the seed completely, so the blank Event
                // never appears alongside real events.
                newEvents = _elrevexClient.GetNewEvents(username, password, id);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception getting new events.", ex);
            }

            return newEvents;
        }

        /// <summary>
        /// Will add access groups.
        /// </summary>
        /// <param name="accessGroup">The access group to add.</param>
        /// <returns>The revision number returned from the operation; 0 if unsuccessful.</returns>
        public Int32 AddAccessGroup(String username, String password, AccessGroup accessGroup)
        {
            // Returns a plain Int32 rather than int?, with 0 signalling a null reply or a handled
            // failure.
            Int32 id = 0;
            RevisionStatus[] revisionStatus;

            try
            {
                revisionStatus = _elrevexClient.AddAccessGroup(username, password, accessGroup);

                if (revisionStatus != null)
                {
                    id = revisionStatus[0].id;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception adding access groups.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will delete an access group.
        /// </summary>
        /// <param name="id">The ID of the access group to delete.</param>
        /// <returns>The revision number returned from the operation; 0 if unsuccessful.</returns>
        public Int32 DeleteAccessGroup(String username, String password, Int32 id)
        {
            Int32 revId = 0;
            RevisionStatus[] revisionStatus;

            try
            {
                // The id parameter names the group to delete, and revId carries back the id from
                // the first RevisionStatus.
                revisionStatus = _elrevexClient.DeleteAccessGroup(username, password, id);

                if (revisionStatus != null)
                {
                    revId = revisionStatus[0].id;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception deleting access groups.", ex);
            }

            return revId;
        }

        /// <summary>
        /// Will get access groups.
        /// </summary>
        /// <returns>Access groups on success; null on error.</returns>
        public AccessGroup[] GetAccessGroups(String username, String password, Int32 count, Int32 offset)
        {
            // The pre-sized array is overwritten by the reply and never returned itself. The
            // method returns accessGroups, which stays null on an empty reply or a failure.
            AccessGroupChanges[] accessGroupChanges = new AccessGroupChanges[1];
            AccessGroup[] accessGroups = null;

            try
            {
                accessGroupChanges = _elrevexClient.GetAccessGroups(username, password, count, offset, 0);

                if (accessGroupChanges.Length > 0)
                {
                    accessGroups = accessGroupChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception getting access groups.", ex);
            }

            return accessGroups;
        }

        public String GetSessionKey(String username, String password)
        {
           // No exception handling, so failures propagate. WriteMultipartFile takes a session key
           // of this kind as one of its arguments.
           return  _elrevexClient.GetSessionKey(username, password);
        }

        /// <summary>
        /// Will delete a user.
        /// </summary>
        /// <param name="userId">The id of the user to delete</param>
        /// <returns>The id number of the deleted user if successful; 0 on error.
        /// </returns>
        public int? DeleteUser(String username, String password, int userId)
        {
            int? id = 0;
            RevisionStatus[] revisionStatus;

            try
            {

                // Same pattern as DeleteCard: first RevisionStatus id, or 0 after a null reply or
                // handled failure.
                revisionStatus = _elrevexClient.DeleteUser(username, password, userId);
                if (revisionStatus != null)
                {
                    id = revisionStatus[0].id;
                }

            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception deleting a user.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will add an user.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="user">The object to add.</param>
        /// <returns>
        /// The revision status of the addition if successful; if the addition fails, then return
        /// the revision status with a revision number of 0.
        /// </returns>
        public RevisionStatus AddUser(String username, String password, User user)
        {
            RevisionStatus revisionStatus = null;

            try
            {
                // A blank RevisionStatus is kept as the failure result. On success it is replaced
                // by the first element of the reply, and a null or empty reply ends in the generic
                // handler with the blank one returned.
                revisionStatus = new RevisionStatus();
                RevisionStatus[] revstatus = _elrevexClient.AddUser(username, password, user);

                revisionStatus = revstatus[0];
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception adding a user.", ex);
            }

            return revisionStatus;
        }

        /// <summary>
        /// Will delete a card.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="cardId">The card ID to delete.</param>
        /// <returns>
        /// The id number of the deleted card if successful; 0 on error.
        /// </returns>
        public int? DeleteCard(String username, String password, int cardId)
        {
            int? id = 0;
            RevisionStatus[] revisionStatus;

            try
            {
                // Only the card id is sent; 0 is returned for a null reply or handled failure.
                revisionStatus = _elrevexClient.DeleteCard(username, password, cardId);
                if (revisionStatus != null)
                {
                    id = revisionStatus[0].id;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception deleting a card.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will add a card.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="card">The object to add.</param>
        /// <returns>
        /// The id number of the added card if successful; 0 on error.
        /// </returns>
        public int? AddCard(String username, String password, Card card)
        {
            int? id = 0;
            RevisionStatus[] revisionStatus;

            try
            {
                // The id of the added card comes from the first RevisionStatus; 0 otherwise.
                revisionStatus = _elrevexClient.AddCard(username, password, card);

                if (revisionStatus != null)
                {
                    id = revisionStatus[0].id;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception adding a card.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will modify a card entry.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="card">The object to modify.</param>
        /// <returns>
        /// The id number of the modified card if successful; 0 on error.
        /// </returns>
        public int? ModifyCard(String username, String password, Card card)
        {
            int? id = 0;
            RevisionStatus[] revisionStatus;

            try
            {
                // The card comes before the fixed -1 here, the same order ModifyUser uses.
                revisionStatus = _elrevexClient.ModifyCard(username, password, card, -1);
                if (revisionStatus != null)
                {
                    id = revisionStatus[0].id;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception modifying a card.", ex);
            }

            return id;
        }

        /// <summary>
        /// Will save an user image.
        /// </summary>
        /// <param name="userId">The id of the user to save the image for.</param>
        /// <param name="revision">The revision of the access panel.</param>
        /// <returns>Revision statuses on success; null on error.</returns>
        public RevisionStatus[] SaveUserImage(String username, String password, Int32 userId, int revision, BinaryData binaryData)
        {
            RevisionStatus[] revisionStatus = null;

            try
            {
                // The argument order differs from this method's own parameters: binaryData is sent
                // before revision. The reply array is returned unchanged.
                revisionStatus = _elrevexClient.SaveUserImage(username, password, userId, binaryData, revision);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception saving user images.", ex);
            }

            return revisionStatus;
        }

        /// <summary>
        /// Will get end of line configuration for monitoring inputs.
        /// </summary>
        /// <returns>End of line terminations.</returns>
        public EOLConfig[] GetEOLConfig(String username, String password)
        {
            // Seeded with a one-element array whose entry is null. A handled failure therefore
            // returns a non-null array containing a null element.
            EOLConfig[] eolConfigurations = new EOLConfig[1];

            try
            {
                eolConfigurations = _elrevexClient.GetEOLConfig(username, password);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception getting end of line termination.", ex);
            }

            return eolConfigurations;
        }

        /// <summary>
        /// Will return the error code embedded in a SOAP exception.
        /// </summary>
        /// <param name="ex">The exception containing a SOAP error code.</param>
        /// <returns>The SOAP error code from the exception.</returns>
        private int ReturnSoapErrorCode(Exception ex)
        {
            Int32 errorCode = 0;
            // GetBaseException walks to the innermost exception, so a fault wrapped inside another
            // exception is still found. Anything that is not a FaultException yields 0 without
            // logging.
            Exception baseException = ex.GetBaseException();
            FaultException faultException = baseException as FaultException;

            if (faultException != null)
            {
                try
                {
                    MessageFault messageFault = faultException.CreateMessageFault();
                    XmlElement xmlElement = messageFault.GetDetail<XmlElement>();
                    string innerXml = xmlElement.InnerXml;

                    // Worked example: a fault detail of <Code>5</Code><Error>42</Error> becomes
                    // <Code>5</Code>~42</Error>. Splitting on ~ gives "<Code>5</Code>" and
                    // "42</Error>", and stripping the closing tag from the second part leaves 42.
                    // Only the first Error element is read.
                    innerXml = innerXml.Replace("<Error>", "~");
                    String[] splitString = innerXml.Split(new char[] { '~' });

                    // A detail without an Error element leaves a single part, so index 1 throws.
                    // Text that is not a number makes Convert throw. Either way the warning is
                    // logged and 0 is returned.
                    errorCode = Convert.ToInt32(splitString[1].Replace("</Error>", ""));
                }
                catch (Exception)
                {
                    _diag.Warn("Unable to determine soap return code");
                }
            }

            return errorCode;
        }

        /// <summary>
        /// Will handle a communications exception.
        /// </summary>
        /// <param name="ex">The communications exception to handle.</param>
        /// <returns>The SOAP error code.</returns>
        private int HandleCommunicationsException(Exception ex)
        {
            // GetHRForException maps the exception to its HRESULT, and the cast to uint lets it be
            // compared with the unsigned constant below.
            uint hResult = (uint)System.Runtime.InteropServices.Marshal.GetHRForException(ex);
            // The SOAP code is computed before branching so it appears in both log messages and is
            // returned to callers such as ModifyNetworkParameters and ModifyUser.
            int soapResult = ReturnSoapErrorCode(ex);

            //test for hresult of "Permission Denied".  This hresult is sent when there is an exception in the browser and
            //we do not want to re-direct to login since the user is already logged in. 
            if (2148734209 != hResult) //Permission denined HResult Code
            {
                _diag.Warn(String.Format("Caught communications exception. HResults = {0}, Error - {1}, Soap result code = {2}", hResult, ex.Message, soapResult));
                //let the client know there was an error, so that the client may decide to handle it
                //as an exception.
                if (_reDirectOnCommunicationsErrorDelegate != null)
                {
                    // Fires for every communication failure except the exempted HResult, which the
                    // else branch only logs and writes to the console.
                    _reDirectOnCommunicationsErrorDelegate();
                }
            }
            else
            {
                _diag.Warn(String.Format("Caught communications exception. HResults = {0}, Error - {1}, Soap result code = {2}", hResult, ex.Message, soapResult));
                Console.WriteLine(String.Format("Caught communications exception. HResults = {0}, Error - {1}, Soap result code = {2}", hResult, ex.Message, soapResult));
            }

            if (RethrowExceptions)
            {
                // When this throws, the return value is never produced, so callers that read the
                // SOAP code never see it.
                throw ex;
            }

            return soapResult;
        }

        /// <summary>
        /// Will handle a timeout exception.
        /// </summary>
        /// <param name="ex">The timeout exception to handle.</param>
        private void HandleTimeOutException(Exception ex)
        {
            // Unlike the communications handler, this always fires the callback, with no HResult
            // exemption, and writes to the console as well as the log.
            uint hResult = (uint)System.Runtime.InteropServices.Marshal.GetHRForException(ex);
            _diag.Warn(String.Format("Caught timeout exception. HResults = {0}, Error - {1}", hResult, ex.Message));

            Console.WriteLine(String.Format("Caught timeout exception. HResults = {0}, Error - {1}", hResult, ex.Message));

            if (_reDirectOnCommunicationsErrorDelegate != null)
            {
                _reDirectOnCommunicationsErrorDelegate();
            }

            if (RethrowExceptions)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Will handle a generic exception.
        /// </summary>
        /// <param name="message">Message to log when exception occurs.</param>
        /// <param name="ex">The exception to handle.</param>
        private void HandleException(String message, Exception ex)
        {
            uint hResult = (uint)System.Runtime.InteropServices.Marshal.GetHRForException(ex);
            // Logs the caller's message together with the HResult and exception text. The callback
            // never fires for these failures, which is why most operations catch
            // CommunicationException and TimeoutException first.
            _diag.Warn(String.Format("{0} HResults = {1}, Error - {2}", message, hResult, ex.Message));

            if (RethrowExceptions)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Will modify an eol configuration entry.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <param name="eolConfig">The end of line configuration for supervised inputs.</param>
        /// <returns>
        /// The id number of the modified configuration if successful; 0 on error.
        /// </returns>
        public int? ModifyEolConfig(String username, String password, EOLConfig eolConfig)
        {
            int? id = 0;
            RevisionStatus[] revisionStatus;

            try
            {
                // Uses the ModEOLConfig operation with -1 as the fixed third argument. The id is
                // read from the first RevisionStatus.
                revisionStatus = _elrevexClient.ModEOLConfig(username, password, -1, eolConfig);

                id = revisionStatus[0].id;
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception modifying end of line termination.", ex);

            }

            return id;
        }

        /// <summary>
        /// Will return usage statistics.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <returns>Usage statistics on success; null on error.</returns>
        public UsageStatistics[] GetUsageStatistics(String username, String password)
        {
            UsageStatistics[] statistics = null;

            try
            {
                // Returned as received; null only after a handled exception.
                statistics = _elrevexClient.GetUsageStatistics(username, password);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception attempting to retreive usage statistics.", ex);
            }

            return statistics;
        }


        /// <summary>
        /// Will return license code.
        /// </summary>
        /// <returns>The license code.</returns>
        public String GetLicenseCode()
        {
            // No exception handling, so failures propagate to the caller.
            return _elrevexClient.GetLicenseCode("", "");
        }

        /// <summary>
        /// Will initialize backup.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <returns>Backup success on success; 0 on error.</returns>
        public Int32 InitBackup(String username, String password, Int32 backuplevel, ref String backupFilename)
        {
            int backupStatus = 0;
            // backupFilename is cleared before the call, so a failure leaves it empty rather than
            // holding the caller's value. The status comes from the service's out parameter and
            // starts at 0.
            backupFilename = "";

            try
            {
                backupFilename = _elrevexClient.InitBackup(username, password, backuplevel, out backupStatus);

            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception attempting to retreive backup file.", ex);
            }

            return backupStatus;
        }

        public Int32? WriteMultipartFile(String username, String password, String sessionKey, String fileName, FileTypes fileType, ChecksumTypes checksum,
                                      uint totalSize, uint chunkSize, byte[] fileData, UploadState uploadState)
        {

            // 0 is the value returned after a handled failure.
            int? result = 0;
            //Create the parameters
            var uploadDescriptor = new FileUploadDescriptor();
            // Packs one chunk into the descriptor. fileType and checksum are sent as their uint
            // enum values, totalSize and chunkSize describe the upload, and the file name and this
            // chunk's bytes go into a BinaryData.
            uploadDescriptor.type = (uint)fileType;
            uploadDescriptor.totalSize = totalSize;
            uploadDescriptor.chunkSize = chunkSize;
            uploadDescriptor.checksum = new Checksum();
            uploadDescriptor.checksum.checksumType = (uint)checksum;
            uploadDescriptor.file = new BinaryData();
            uploadDescriptor.file.filename = fileName;
            uploadDescriptor.file.file = fileData;

            try
            {
                // sessionKey is passed alongside the credentials, and uploadState is sent as its
                // int enum value.
                result = _elrevexClient.WriteMultipartFile(username, password, sessionKey, uploadDescriptor, (int)uploadState);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception attempting to send a multipart file.", ex);
            }

            return result;
        }

        /// <summary>
        /// Will restore from backup.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <returns>Restore success on success; 0 on error.</returns>
        public Int32? RestoreFromBackup(String username, String password, Int32 backuplevel)
        {
            int? restoreStatus = 0;

            try
            {
                // The service's nullable status is passed through; 0 after a handled failure.
                restoreStatus = _elrevexClient.RestoreFromBackup(username, password, backuplevel);

            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception attempting to retreive backup file.", ex);
            }

            return restoreStatus;
        }

        /// <summary>
        /// Will return system options.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <returns>System options on success; null on error.</returns>
        public SystemOption[] GetSystemOptions(String username, String password)
        {
            // Credentials go inside the request object, as in GetLatestEventResolved, rather than
            // as separate arguments.
            GetSystemOptionsRequest request = new GetSystemOptionsRequest();
            request.ClientCredentials = new ClientCredentials();
            request.ClientCredentials.User = username;
            request.ClientCredentials.Password = password;
            SystemOption[] system_options = null;

            try
            {
                system_options = _elrevexClient.GetSystemOptions(request);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception attempting to retreive backup file.", ex);
            }

            return system_options;
        }

        /// <summary>
        /// Will return reader groups.
        /// </summary>
        /// <param name="count">The number of reader groups to return.</param>
        /// <param name="offset">The amount of reader groups to offset.</param>
        /// <returns>Reader groups on success; null on error.</returns>
        public ReaderGroup[] GetReaderGroups(String username, String password, Int32 count, Int32 offset)
        {
            ReaderGroupChanges[] readerGroupChanges = null;
            ReaderGroup[] readerGroups = null;

            try
            {
                CheckConnection();
                // Same paged shape as GetAccessPoints, with CheckConnection first and the first
                // wrapper's items returned.
                readerGroupChanges = _elrevexClient.GetReaderGroups(username, password, count, offset, 0);

                if (readerGroupChanges.Length > 0)
                {
                    readerGroups = readerGroupChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetReaderGroups.", ex);
            }

            return readerGroups;
        }

        /// <summary>
        /// Will return areas.
        /// </summary>
        /// <param name="count">The number of areas to return.</param>
        /// <param name="offset">The amount of areas to oofset.</param>
        /// <returns>Areas on success; null on error.</returns>
        public Area[] GetAreas(String username, String password, Int32 count, Int32 offset)
        {
            AreaChanges[] areaChanges = null;
            Area[] areas = null;

            try
            {
                CheckConnection();
                // Same paged shape; null for an empty reply or a handled failure.
                areaChanges = _elrevexClient.GetAreas(username, password, count, offset, 0);

                if (areaChanges.Length > 0)
                {
                    areas = areaChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetAreas.", ex);
            }

            return areas;
        }

        /// <summary>
        /// Will get the pin configuration details.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <returns>
        /// On success, the PinReaderConfig object array; null on failure.
        /// </returns>
        public PinReaderConfig[] GetPinReaderConfig(String username, String password)
        {
            PinReaderConfig[] pinReaderConfig = null;

            try
            {
                CheckConnection();
                // Returns the whole array, whereas GetMaxPinCount keeps only the first entry's
                // maxPinLength.
                pinReaderConfig = _elrevexClient.GetPinReaderConfig(username, password);

            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetPinReaderConfig.", ex);
            }

            return pinReaderConfig;
        }

        /// <summary>
        /// Will get the door degraded mode operation details.
        /// </summary>
        /// <param name="username">The username to login with.</param>
        /// <param name="password">The password to login with.</param>
        /// <returns>
        /// On success, the DoorDegradedModeOperation object array; null on failure.
        /// </returns>
        public DoorDegradedModeOperation[] GetDoorDegrOp(String username, String password)
        {
            DoorDegradedModeOperation[] doorDegradedModeOperation = null;

            try
            {
                CheckConnection();
                // The service operation is named GetDoorDgrMdOpn; its array is returned unchanged.
                doorDegradedModeOperation = _elrevexClient.GetDoorDgrMdOpn(username, password);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetDoorDgrMdOpn.", ex);
            }

            return doorDegradedModeOperation;
        }

        /// <summary>
        /// Will return card formats.
        /// </summary>
        /// <param name="count">The number of card formats to return.</param>
        /// <param name="offset">The amount of card formats to oofset.</param>
        /// <returns>CardFormats on success; null on error.</returns>
        public CardFormat[] GetCardFormats(String username, String password, Int32 count, Int32 offset)
        {
            CardFormatChanges[] cardFormatChanges = null;
            CardFormat[] cardFormats = null;

            try
            {
                CheckConnection();
                // Same paged shape as the other *Changes readers.
                cardFormatChanges = _elrevexClient.GetCardFormats(username, password, count, offset, 0);

                if (cardFormatChanges.Length > 0)
                {
                    cardFormats = cardFormatChanges[0].items;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetCardFormats.", ex);
            }

            return cardFormats;
        }

        /// <summary>
        /// Will return UI object revisions.
        /// </summary>
        /// <returns>UI Object revisions on success; null on error.</returns>
        public UIObjectRevision[] GetUIObjectRevisions(String username, String password)
        {
            UIObjectRevisions[] uiObjectRevisions = null;
            UIObjectRevision[] parsedUiObjectRevisions = null;

            try
            {
                CheckConnection();
                uiObjectRevisions = _elrevexClient.GetUIObjectRevisions(username, password);

                if (uiObjectRevisions.Length > 0)
                {
                    // Unwraps objectRevisions from the first element rather than items, but
                    // otherwise follows the paged-read rules: empty reply or failure gives null.
                    parsedUiObjectRevisions = uiObjectRevisions[0].objectRevisions;
                }
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception in GetUIObjectRevisions.", ex);
            }

            return parsedUiObjectRevisions;
        }

        /// <summary>
        /// Will return locales.
        /// </summary>
        /// <returns>
        /// Locales on success; null on error.
        /// </returns>
        public Locale[] GetLocales(String username, String password, Int32 count, Int32 offset)
        {
            LocaleChanges[] localeChanges = null;

            try
            {
                // Passes -1 as the last argument, where the other paged reads pass 0.
                localeChanges = _elrevexClient.GetLocales(username, password, count, offset, -1);
            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception attempting to retreive backup file.", ex);
            }

            // Unwrapping happens after the try block, so a null or empty reply, or a handled
            // failure, returns null without indexing.
            if (localeChanges == null || localeChanges.Length == 0)
            {
                return null;
            }

            return localeChanges[0].items;
        }

        public Int32? ValidateFirmwareCksum(String username, String password, String filename, Int32 restartOnNoError)
        {
            Int32? result = 0;

            try
            {

                // restartOnNoError is forwarded as an Int32. The service's nullable result is
                // returned, or 0 after a handled failure.
                result = _elrevexClient.ValidateFirmwareCksum(username, password, filename, restartOnNoError);

            }
            catch (CommunicationException ex)
            {
                HandleCommunicationsException(ex);
            }
            catch (TimeoutException ex)
            {
                HandleTimeOutException(ex);
            }
            catch (Exception ex)
            {
                HandleException("Caught an exception attempting to validate firmware checksum.", ex);
            }

            return result;

        }


        #endregion
    }
}
