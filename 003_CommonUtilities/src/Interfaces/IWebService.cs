/*
 * Declares the operations used to reach a panel's web service: reachability probes, reads of
 * configuration, status and events, and commands that add, modify or delete objects or drive doors
 * and outputs. Most calls take the user name and password, so each request carries its own
 * credentials. List reads take count and offset to fetch a page of records. Many commands return a
 * nullable int, and what a missing value means is left to implementations. File uploads go through
 * WriteMultipartFile step by step, marked with UploadState.
 */
using System.Linq;
using CommonUtilities.AcsWebservices;
using CommonUtilities.Data;

namespace CommonUtilities.Interfaces
{
    public interface IWebService
    {
        /// <summary>
        /// Works from the address alone with no credentials, unlike Ping, which goes through the
        /// service itself.
        /// </summary>
        bool PerformICMPPing(string ipAddress);
        /// <summary>
        /// The bool gives the answer, while the firmware version and whether SSL is in use come
        /// back through the out parameters.
        /// </summary>
        bool IsWebServiceAvailable(string selectedIPAddress, out string firmwareVersion, bool useDefaultProxy, out bool isSsl);
        /// <summary>
        /// count and offset select a page of records, and the same pair appears on the other list
        /// reads such as GetIOBoards, GetCards and GetUsers.
        /// </summary>
        AccessPoint[] GetAccessPoints(string userName, string password, int count, int offset);
        Controller[] GetController(string userName, string password);
        /// <summary>
        /// Returns a Results status and hands the data back through the out array, unlike most
        /// reads here, which return their arrays directly.
        /// </summary>
        Results GetDeviceInformation(string userName, string password, out DeviceInfo[] deviceInfo);
        UIObjectRevision[] GetUIObjectRevisions(string username, string password);
        bool RethrowExceptions { get; set; }
        int OperationTimeout { get; set; }
        ObjectCount GetObjectCount(string userName, string password);
        /// <summary>
        /// This returns the input and output status for all IO boards depending on the requested type.
        /// </summary>
        /// <param name="userName">username for login</param>
        /// <param name="password">password for login</param>
        /// <param name="deviceId">0 for all, non-zero for specific board</param>
        /// <param name="type">one of the hardwarestatus types from (HWSTAT_ALL_INPUTS,HWSTAT_ALL_OUTPUTS,HWSTAT_ALL_COUNTERS,HWSTAT_ALL_INPUTS_STATES,HWSTAT_ALL_OUTPUTS_STATES</param>
        uint GetHardwareStatus(string userName, string password, int deviceId, int type, out HardwareStatus[] hardwareStatus);

        IOBoard[] GetIOBoards(string userName, string password, int count, int offset);

        Input[] GetInputs(string userName, string password, int count, int offset);

        Output[] GetOutputs(string userName, string password, int count, int offset);

        TimeDate[] GetTimeDate(string userName, string password);

        Reader[] GetReaders(string userName, string password, int count, int offset);

        ReaderGroup[] GetReaderGroups(string username, string password, int count, int offset);

        Area[] GetAreas(string username, string password, int count, int offset);

        PinReaderConfig[] GetPinReaderConfig(string userName, string password);

        DoorDegradedModeOperation[] GetDoorDegrOp(string username, string password);

        CardFormat[] GetCardFormats(string username, string password, int count, int offset);

        NetworkParams[] GetNetworkParameters(string userName, string password);

        HolidayGroup[] GetHolidayGroups(string userName, string password);

        Schedule[] GetSchedules(string userName, string password);

        UsageStatistics[] GetUsageStatistics(string userName, string password);

        CommonUtilities.AcsWebservices.User[] Login(string userName, string password);

        /// <summary>
        /// Takes the board together with its input and output arrays, the same shape AddIOBoard
        /// uses.
        /// </summary>
        int? ModifyIOBoard(string userName, string password, IOBoard ioBoard, Input[] inputs, Output[] outputs);

        int? ModifyNetworkParameters(string userName, string password, NetworkParams networkParams);

        /// <summary>
        /// Returns the revision status and reports the SOAP error code through soapErrorCode, while
        /// AddUser returns only the status.
        /// </summary>
        RevisionStatus ModifyUser(string userName, string password, User user, out int soapErrorCode);

        int? RebootController(string userName, string password);

        /// <summary>
        /// devId selects the door, and DoorLock, DoorGrantAccess and DoorNormalMode take the same
        /// id.
        /// </summary>
        int? DoorUnlock(string userName, string password, int devId);

        int? DoorLock(string userName, string password, int devId);

        int? DoorGrantAccess(string userName, string password, int devId);

        int? DoorNormalMode(string userName, string password, int devId);

        int? AddIOBoard(string userName, string password, IOBoard ioBoard, Input[] inputs, Output[] outputs);

        int? AddSchedule(string userName, string password, Schedule schedule);

        int? DeleteSchedule(string userName, string password, Schedule schedule);

        int? DeleteIOBoard(string userName, string password, int devId);

        int? UpdateOutputPointState(string userName, string password, int devId, int state);
      
        int? ModifyTimeDate(string userName, string password, TimeDate timeDate);
     
        int? ModifyAccessPoint(string userName, string password, AccessPoint accessPoint);
       
        int? ModifyController(string userName, string password, Input[] inputs, Output[] outputs);
       
        /// <summary>
        /// Sends the user's revision along with the image data and gets back an array of revision
        /// statuses rather than a single one.
        /// </summary>
        RevisionStatus[] SaveUserImage(string userName, string password, int userId, int revision, BinaryData binaryData);
        
        Results SaveDefaultSettings(string userName, string password);
     
        void Close();

        void Open();

        /// <summary>
        /// Pings the service.  This is used to check if the panel is online and reachable.
        /// </summary>
        string Ping();

        SystemInformation GetSystemInformation();

        /// <summary>
        /// Events come in three reads: the latest one, historical ones from an id, and new ones
        /// from an id. The Resolved variants below add a language code.
        /// </summary>
        Event[] GetLatestEvent(string userName, string password);

        Event[] GetHistoricalEvents(string userName, string password, int id);

        Event[] GetNewEvents(string userName, string password, int id);

        EventResolved GetLatestEventResolved(string user, string pwd, string languageCode);

        EventResolved[] GetHistoricalEventsResolved(string user, string pwd, string languageCode, int eventId);

        EventResolved[] GetNewEventsResolved(string user, string pwd, string languageCode, int eventId);

        Card[] GetCards(string userName, string password, int count, int offset);

        User GetUser(string userName, string password, int id);

        User[] GetUsers(string userName, string password, int count, int offset);

        UserDefinedField[] GetUserDefinedFields(string userName, string password);

        Device[] GetDevices(string userName, string password, int count, int offset);

        /// <summary>
        /// Returns a plain int, unlike AddCard and AddSchedule, which return int?.
        /// </summary>
        int AddAccessGroup(string userName, string password, AccessGroup accessGroup);

        int DeleteAccessGroup(string username, string password, int id);

        AccessGroup[] GetAccessGroups(string userName, string password, int count, int offset);

        string EndPointAddress { get; }

        int? DeleteUser(string userName, string password, int userId);

        /// <summary>
        /// Yields the kind of value WriteMultipartFile takes as its sessionKey argument.
        /// </summary>
        string GetSessionKey(string userName, string password);

        /// <summary>
        /// Asks which permission level the given credentials hold for one kind of object.
        /// </summary>
        Constants.PERMISSION GetPermissionLevel(string userName, string password, Constants.PERMISSION_OBJECT permissionObject);

        RevisionStatus AddUser(string userName, string password, User user);

        int? DeleteCard(string userName, string password, int cardId);

        int? AddCard(string userName, string password, Card card);

        int? ModifyCard(string userName, string password, Card card);

        EOLConfig[] GetEOLConfig(string userName, string password);

        int? ModifyEolConfig(string userName, string password, EOLConfig eolConfig);
		
        int GetMaxPinCount(string userName, string password);

        string GetLicenseCode();
        /// <summary>
        /// backupFilename is passed by ref, so the call can read it and also replace it. The
        /// backuplevel parameter appears again on RestoreFromBackup.
        /// </summary>
        int InitBackup(string username, string password, int backuplevel, ref string backupFilename);
        /// <summary>
        /// totalSize gives the size of the whole file, and chunkSize with fileData give the piece
        /// being sent. uploadState tells whether this call begins, continues or finishes the write.
        /// fileType and checksum take values from FileTypes and ChecksumTypes.
        /// </summary>
        int? WriteMultipartFile(string username, string password, string sessionKey, string fileName, FileTypes fileType, ChecksumTypes checksum, uint totalSize, uint chunkSize, byte[] fileData, UploadState uploadState);
        int? RestoreFromBackup(string username, string password, int backuplevel);
        SystemOption[] GetSystemOptions(string username, string password);
        Locale[] GetLocales(string username, string password, int count, int offset);
        /// <summary>
        /// restartOnNoError is passed as an int, not a bool.
        /// </summary>
        int? ValidateFirmwareCksum(string username, string password, string filename, int restartOnNoError);
    }
}
