using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Linq;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionNetraDriver : HikvisionDriver
    {
        // Networkable DVR global variables
        // Export Speed for Networkable DVRs
        protected const int MaxExportSpeed = 48000;
        /// <summary>
        /// The configuration control created by the most recent GetUi call. It stays null until a
        /// dialog or bulk control is built, and ConfigurationCameraIsValid,
        /// ConfigurationDeviceIsValid and ConfigurationDeviceShouldReboot all read null as meaning
        /// no edits were made.
        /// </summary>
        protected HikvisionNetraDeviceConfigurationUi _configurationNetraDeviceUiControl = null;

        // a commonly used structure
        private NET_DVR_PTZCFG _ptzProtocols = default(NET_DVR_PTZCFG);
        /// <summary>
        /// Backing store for the DeviceInfo property; it starts as the default structure and
        /// changes only through that setter.
        /// </summary>
        private DeviceInfo_V30 _deviceInfo = default(DeviceInfo_V30);

        /// <summary>
        /// The statistics form most recently built by ObjectCountingStatisticsGetUiForm; the
        /// retrieve and export handlers send their data to whatever form this field holds.
        /// </summary>
        private HikVisionNetraObjectCountingStatistics formObjectCountingStatistics = null;
        /// <summary>
        /// Builds the relative ISAPI path that resets a channel's counter. The channel is the
        /// one-based number the caller supplies, so ObjectCountingReset passes slot plus one;
        /// channel 2 gives ISAPI/System/Video/inputs/channels/2/counting/resetCount, with no
        /// leading slash because the HTTP helpers insert one after the port.
        /// </summary>
        public string ObjectCountingResetCommand(int channel)
        {
            return string.Format("ISAPI/System/Video/inputs/channels/{0}/counting/resetCount", channel);
        }

        /// <summary>
        /// Sends one authenticated PUT with no body to the command path on address and port, and
        /// returns the reply text with xmlns declarations removed. Unlike SendHttpCommand it
        /// catches nothing: text that IPAddress.Parse rejects raises FormatException, and a failed
        /// or timed-out request raises WebException to the caller.
        /// </summary>
        public string SendIsapiCommand(string ipAddress, int webPort, string userName, string password, string command)
        {
            string xmlResponse = string.Empty;
            string url = string.Empty;
            string tempIP = ipAddress;
            // Parse only validates that the text is an IP literal before it goes into the URL; a
            // host name throws here.
            IPAddress addr = IPAddress.Parse(tempIP);
            int port = webPort;
            url = string.Format("http://{0}:{1}/{2}", tempIP, port, command);

            // SetupHttpRequest gets isEncrypt false here, so the user name and password go into
            // the Digest credential exactly as given.
            using (HttpWebResponse response = (HttpWebResponse)SetupHttpRequest(userName, password, url, false, string.Empty, "PUT").GetResponse())
            {
                Stream stream = response.GetResponseStream();
                using (StreamReader sreader = new StreamReader(stream))
                {
                    xmlResponse = sreader.ReadToEnd();
                    sreader.Close();
                }
                stream.Close();
                response.Close();
            }
            return RemoveExtraXmlInfo(xmlResponse.ToString());
        }

        /// <summary>
        /// General HTTP helper used by the object-counting and resolution code. A non-empty
        /// postData is written as the request body while the request is being built, and method is
        /// used as given. Any WebException, including an authentication rejection, an HTTP error
        /// status or the five-second timeout, makes it return an empty string, which callers test
        /// for before parsing; other exception types are not caught.
        /// </summary>
        public string SendHttpCommand(string ipAddress, int webPort, string username, string password, string command, bool isEncrypt, string postData = "", string method = "GET")
        {
            string xmlResponse = string.Empty;
            string url = string.Empty;

            string tempIP = ipAddress;

            IPAddress addr;
            // TryParse accepts only an IP literal, so a host name or malformed text returns an
            // empty string before any request is made.
            if (!IPAddress.TryParse(tempIP, out addr))
                return string.Empty;
            url = string.Format("http://{0}:{1}/{2}", tempIP, webPort, command);
            try
            {
                // GetResponse sends the request, together with any body SetupHttpRequest already
                // wrote, and waits for the reply within the request timeout.
                using (HttpWebResponse response = (HttpWebResponse)SetupHttpRequest(username, password, url, isEncrypt, postData, method).GetResponse())
                {
                    Stream stream = response.GetResponseStream();
                    using (StreamReader sreader = new StreamReader(stream))
                    {
                        xmlResponse = sreader.ReadToEnd();
                        sreader.Close();
                    }
                    stream.Close();
                    response.Close();
                }
                // Stripping the namespace declarations lets later XDocument queries such as
                // Descendants("Video") match elements by their plain local names.
                return RemoveExtraXmlInfo(xmlResponse.ToString());
            }
            catch (WebException ex)
            {
                var message = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the HttpWebRequest used by both HTTP helpers. Credentials go into a
        /// CredentialCache under the Digest scheme for the URL's scheme, host and port, so they are
        /// offered only to a Digest challenge from that authority. With isEncrypt true, both name
        /// and password first pass through Encode. A non-empty postData is written to the request
        /// stream here, so the body is already sent when this returns and the caller's next step
        /// must be GetResponse.
        /// </summary>
        private HttpWebRequest SetupHttpRequest(string username, string password, string commandString, bool isEncrypt, string postData, string method)
        {
            Uri uri = new Uri(commandString);
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(commandString);
            req.KeepAlive = true;
            // Timeout is in milliseconds, so a device that does not answer within five seconds
            // ends in a WebException.
            req.Timeout = 5000;
            // With PreAuthenticate false, the first request carries no credentials; they are sent
            // only after the device answers with a Digest challenge.
            req.PreAuthenticate = false;
            req.Accept = "*/*";
            req.Headers[HttpRequestHeader.AcceptEncoding] = "gzip";
            req.Method = method;

            if (method != "PUT")
            {
                if (postData.Length > 0)
                    method = "POST";
            }

            string usernameEncoded, passwordEncoded;
            if (isEncrypt)
            {
                usernameEncoded = Encode(username);
                passwordEncoded = Encode(password);
            }
            else
            {
                usernameEncoded = username;
                passwordEncoded = password;
            }

            CredentialCache credentialCache = new CredentialCache();
            // GetLeftPart(UriPartial.Authority) keeps only scheme, host and port, so one cache
            // entry covers whatever command path follows on the same device.
            credentialCache.Add(new Uri(uri.GetLeftPart(UriPartial.Authority)), "Digest", new NetworkCredential(usernameEncoded, passwordEncoded));
            req.Credentials = credentialCache;


            // A null Proxy sends the request straight to the device and bypasses any system proxy
            // setting.
            req.Proxy = null;

            // The body is encoded as UTF-8, and its byte count, not its character count, goes into
            // ContentLength. The stream is closed here, so the body is complete before GetResponse
            // is called.
            if (postData.Length > 0)
            {
                byte[] buffer = Encoding.UTF8.GetBytes(postData);
                req.ContentLength = buffer.Length;
                req.ContentType = "application/x-www-form-urlencoded";
                Stream postStream = req.GetRequestStream();
                postStream.Write(buffer, 0, buffer.Length);
                postStream.Close();
            }


            return req;
        }

        /// <summary>
        /// Removes the xmlns declarations from XML text so that its elements parse with no
        /// namespace. The pattern needs at least one whitespace character before xmlns, allows an
        /// optional colon followed by a single word character, and requires a double-quoted value.
        /// Each matched span, including the leading whitespace, is replaced with nothing; for &lt;a
        /// xmlns="u"&gt; the match is the text from the space through the closing quote, and the
        /// result is &lt;a&gt;.
        /// </summary>
        private string RemoveExtraXmlInfo(string xmlData)
        {
            string xmlnsPattern = "\\s+xmlns\\s*(:\\w)?\\s*=\\s*\\\"(?<url>[^\\\"]*)\\\"";
            MatchCollection matchCol = Regex.Matches(xmlData, xmlnsPattern);
            foreach (Match match in matchCol)
            {
                // Replace removes every occurrence of the matched text, so a declaration repeated
                // on several elements disappears in one pass, and later matches of the same text
                // find nothing left to remove.
                xmlData = xmlData.Replace(match.ToString(), string.Empty);
            }
            return xmlData;
        }

        /// <summary>
        /// Converts a credential into a short string of letters and the digit 9 for the encrypted
        /// HTTP login. It sums (character code × position) XOR position over one-based positions,
        /// multiplies the sum by the mask, keeps the remainder modulo 2^32, prints that number in
        /// decimal and maps each digit by its range. An empty value returns an empty string.
        /// </summary>
        private string Encode(string value)
        {
            StringBuilder retVal = new StringBuilder();
            int nSize = value.Length;
            if (nSize == 0)
            {
                return String.Empty;
            }
            long hashKey = 0;
            long nMask = 0x686B7773;
            long ret;
            for (int i = 0; i < nSize; i++)
            {
                // Worked example for the value "A": (65 × 1) XOR 1 = 64, and 64 × mask mod 2^32 =
                // 450747584, whose digits the loop below turns into csrXcXsYc.
                hashKey += (value[i] * (i + 1)) ^ (i + 1);
            }
            ret = ((hashKey * nMask) % 0x0100000000);
            String buf = string.Format("{0}", ret);
            int ch = 0;
            // Each decimal digit becomes one character. Digits 0 to 2 add 'B' (66), 3 and 4 add
            // '/' (47), 5 and 6 add '>' (62), 7 and 8 add '!' (33), and 9 is kept. So 0, 1 and 2
            // become r, s and t; 3 and 4 become b and c; 5 and 6 become s and t; and 7 and 8
            // become X and Y.
            for (int i = 0; i < buf.Length; i++)
            {
                if (buf[i] < '3')
                {
                    ch = (buf[i] + 'B');
                }
                else
                {
                    if (buf[i] < '5')
                    {
                        ch = (buf[i] + '/');
                    }
                    else
                    {
                        if (buf[i] < '7')
                        {
                            ch = (buf[i] + '>');
                        }
                        else
                        {
                            if (buf[i] < '9')
                            {
                                ch = (buf[i] + '!');
                            }
                            else
                            {
                                ch = buf[i];
                            }
                        }
                    }
                }
                // Every mapped code is at most 'Y' (89), so the single-byte ASCII conversion
                // returns the same character.
                retVal.Append(Encoding.ASCII.GetChars(new byte[] { (byte)ch })[0]);
            }
            return retVal.ToString();
        }

        #region Search, What to play
        /// <summary>
        /// Starts an SDK file search for one camera and leaves its handle in _searchHandle for
        /// FindNextFile. It returns nothing; a failed start leaves a negative handle and a logged
        /// warning rather than an exception. searchCommand goes straight into the file-type field,
        /// for example 0xff, 1 or 3 as SearchImplementation passes it, and an earlier open search
        /// is closed first so its handle is released before being replaced.
        /// </summary>
        public override void FindFile(int camera, uint searchCommand)
        {
            // If a FindFile search is active stop it.
            if (_searchHandle > -1)
                this.FindClose();

            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                // MaxValue marks the device clock as not yet read, so at most one
                // GetDeviceDateTime call serves both ends of the range.
                DateTime deviceDayTime = DateTime.MaxValue;

                DvrTime starttime = new DvrTime();
                // With no FromDate, the range starts from the device's own clock: ten days back
                // when cached data is wanted, five years back otherwise.
                if (_searchRequest.FromDate == DateTime.MinValue)
                {
                    deviceDayTime = GetDeviceDateTime();

                    if (_searchRequest.UseCachedData)
                        starttime.Set(deviceDayTime.AddDays(-10));
                    else
                        starttime.Set(deviceDayTime.AddYears(-5));
                }
                else
                    starttime.Set(_searchRequest.FromDate);

                DvrTime endtime = new DvrTime();
                // With no ToDate, the range ends at the device's current time, reusing the clock
                // value if the start branch already read it.
                if (_searchRequest.ToDate == DateTime.MaxValue)
                {
                    if (deviceDayTime == DateTime.MaxValue)
                        deviceDayTime = GetDeviceDateTime();
                    endtime.Set(deviceDayTime);
                }
                else
                    endtime.Set(_searchRequest.ToDate);

                NET_DVR_FILECOND_V40 fileSearchCriteria = new NET_DVR_FILECOND_V40();
                // The SDK channel comes from DeviceChannelIndex(camera), not from the camera
                // number itself.
                fileSearchCriteria.Channel = this.DeviceChannelIndex(camera);
                fileSearchCriteria.FileType = searchCommand;
                fileSearchCriteria.StartTime = starttime;
                fileSearchCriteria.EndTime = endtime;
                fileSearchCriteria.UseCardNumber = 0;
                fileSearchCriteria.Locked = 0xFF; //Search for locked and unlocked files
                fileSearchCriteria.CardNumber = new byte[32];
                fileSearchCriteria.StreamType = (byte)(_searchRequest.searchThinRecord == 1 ? 2 : 0);//0-all,1-Main Strem,2-Sub Stream
                

                // The structure is copied into unmanaged memory because the SDK takes a pointer,
                // and the finally block frees it whether or not the call succeeds.
                ptrStruct = Marshal.AllocHGlobal(Marshal.SizeOf(fileSearchCriteria));
                Marshal.StructureToPtr(fileSearchCriteria, ptrStruct, false);

                _searchHandle = HikvisionInterop.NET_DVR_FindFile_V40(_userId, ptrStruct);
                if (_searchHandle < 0)
                {
                    var errorMessage = string.Format(CoordinatorText.GetText(TextId.HikvisionSearchExceptionReceivedFileException), HikvisionDriver.GetErrorMessage());
                    FireLogWarning("SDK FindFile() call failed. " + HikvisionDriver.GetErrorMessage());
                }
            }
            finally
            {
                // Free the hglobal memory we took for the unmanaged structure
                Marshal.FreeHGlobal(ptrStruct);
            }
        }
        /// <summary>
        /// Fetches one result from the search that FindFile opened and reports whether the caller
        /// should call again. Success adds at most one SearchResult and returns true; IsFinding
        /// returns true with nothing added, so the caller polls again; any other response closes
        /// the search and returns false. With no open handle it returns false at once.
        /// </summary>
        public override bool FindNextFile(int camera)
        {
            IntPtr ptrStruct = IntPtr.Zero;
            if (_searchHandle < 0)
                return false;

            // make sure this gets cleared, get executed no matter what!
            try
            {
                ptrStruct = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_DVR_FINDDATA_V30)));
                SearchResponse findnext = (SearchResponse)HikvisionInterop.NET_DVR_FindNextFile_V30(_searchHandle, ptrStruct);

                // The structure is read back after every response, but its fields are used only in
                // the Success branch.
                NET_DVR_FINDDATA_V30 fileFound = (NET_DVR_FINDDATA_V30)System.Runtime.InteropServices.Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_FINDDATA_V30));

                switch (findnext)
                {
                    case SearchResponse.Success: //one found
                        string fileName = new string(fileFound.FileName);
                        long fileSize = fileFound.FileSize;
                        // The times are rebuilt from the SDK's separate fields; an out-of-range
                        // field, such as month 0, makes the DateTime constructor throw
                        // ArgumentOutOfRangeException.
                        DateTime startTime = new DateTime(fileFound.StartTime.Year, fileFound.StartTime.Month, fileFound.StartTime.Day, fileFound.StartTime.Hour, fileFound.StartTime.Minute, fileFound.StartTime.Second);
                        DateTime stopTime = new DateTime(fileFound.StopTime.Year, fileFound.StopTime.Month, fileFound.StopTime.Day, fileFound.StopTime.Hour, fileFound.StopTime.Minute, fileFound.StopTime.Second);
                        // MapResultType may also set _searchResultDescription while mapping, and
                        // the SearchResult built below carries that text.
                        SearchResultType resultType = MapResultType(fileFound.FileType);

                        // When the request's first event type is All, the filter type is replaced
                        // by each file's own type, so every file passes the equality test below.
                        if (_searchRequest.EventTypes[0] == SearchRequestType.All)
                            _searchResulType = resultType;
                        else
                        {
                            // For an Other request, a file that maps to Other gets the schedule
                            // description, which replaces any text MapResultType set for codes 5,
                            // 6 and 8, and it takes the filter type so it passes the test below.
                            if (_searchRequest.EventTypes[0] == SearchRequestType.Other && resultType == SearchResultType.Other)
                            {
                                _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchSchedule);
                                resultType = _searchResulType;
                            }
                        }

                        // skip if we don't want this type of search
                        if (resultType == _searchResulType)
                        {
                            // add Locked attribute
                            resultType = (fileFound.FileLocked == Convert.ToByte(FileIsLocked.locked)) ? (_searchResulType | SearchResultType.Protected) : (_searchResulType & (~SearchResultType.Protected));
                            // Thse files were found so mark as video cached
                            SearchResult foundVideo = new SearchResult(startTime, stopTime, this.Device, camera, resultType, _searchResultDescription, fileName, string.Empty, fileSize);
                            _searchResults.Add(foundVideo);
                        }
                        return true;
                    case SearchResponse.IsFinding: //in the progress of search
                        return true;
                    default:
                        this.FindClose();
                        return false;
                }
            }
            finally
            {
                // Free the hglobal memory we took for the unmanaged structure
                Marshal.FreeHGlobal(ptrStruct);
            }
        }

        /// <summary>
        /// Maps an SDK file-type code to a result type. Codes 1 and 4 give Motion, 2 gives Text, 3
        /// gives Alarms, 13 and 19 give Vca, 5, 6 and 8 give Other, and any other code gives
        /// NormalVideo. Codes 5, 6 and 8 also overwrite _searchResultDescription, and the text
        /// stays in that field for later files until something resets it.
        /// </summary>
        public override SearchResultType MapResultType(int ftype)
        {
            switch (ftype)
            {
                case 1:
                case 4:
                    return SearchResultType.Motion;
                case 2:
                    return SearchResultType.Text;
                case 3:
                    return SearchResultType.Alarms;
                case 13:
                case 19:
                    return SearchResultType.Vca;
                case 5:
                    this._searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchCommandTrigger);
                    return SearchResultType.Other;
                case 6:
                case 8:
                    this._searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchManuallyRecord);
                    return SearchResultType.Other;
                default:
                    return SearchResultType.NormalVideo;
            }
        }

        /// <summary>
        /// Runs a motion smart search for one camera over the requested range and fires the
        /// accumulated results once, after the SDK reports no more. Cancellation is checked before
        /// the start and between results; it stops the SDK search and returns without firing. A
        /// failed start throws an exception rather than logging.
        /// </summary>
        private void SearchCameraSmart(int cameraNumber, SearchRequest searchRequest, BackgroundWorker worker)
        {
            if (worker.CancellationPending)
                return;

            NET_DVR_SMART_SEARCH_PARAM smartSearchParams = new NET_DVR_SMART_SEARCH_PARAM();
            DateTime deviceDayTime = this.GetDeviceDateTime();
            smartSearchParams.StartTime = new DvrTime();
            smartSearchParams.EndTime = new DvrTime();

            // A missing FromDate searches from ten years before the device clock, and a missing
            // ToDate ends at the device clock.
            if (_searchRequest.FromDate == DateTime.MinValue)
                smartSearchParams.StartTime.Set(deviceDayTime.AddYears(-10));
            else
                smartSearchParams.StartTime.Set(searchRequest.FromDate);

            DvrTime endtime = new DvrTime();
            if (_searchRequest.ToDate == DateTime.MaxValue)
                smartSearchParams.EndTime.Set(deviceDayTime);
            else
                smartSearchParams.EndTime.Set(searchRequest.ToDate);

            smartSearchParams.ChannelNumber = (byte)this.DeviceChannelIndex(cameraNumber);
            // GetMotionScope reshapes the region of interest into the 96-column motion grid the
            // SDK structure takes.
            smartSearchParams.MotionScope = this.GetMotionScope(searchRequest.RegionOfInterest);
            smartSearchParams.Sensitivity = 3;

            IntPtr ptrStruct = IntPtr.Zero;
            int searchHandle;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(Marshal.SizeOf(smartSearchParams));
                Marshal.StructureToPtr(smartSearchParams, ptrStruct, false);

                // Unlike FindFile, this keeps the handle in a local variable, and the loop below
                // owns it.
                searchHandle = HikvisionInterop.NET_DVR_SmartSearch(UserId, ptrStruct);
                if (searchHandle < 0)
                    throw new Exception("Smart search failed");
            }
            finally
            {
                // Free the hglobal memory we took for the unmanaged structure
                Marshal.FreeHGlobal(ptrStruct);
            }

            // FindNextSmartSearchResult returns true both for a new result and for a
            // still-searching response, so this loop keeps polling until the SDK reports anything
            // else.
            while (FindNextSmartSearchResult(searchHandle, cameraNumber))
            {
                if (worker.CancellationPending)
                {
                    // On cancel, the SDK search is stopped before returning, so a cancelled search
                    // fires no results.
                    HikvisionInterop.NET_DVR_StopSearch(searchHandle);
                    return;
                }
            }

            this.FireSearchResultsRetrieved(Device, _searchResults);
        }

        /// <summary>
        /// Reads one smart-search answer. On Success it fills a new SearchResult with the camera,
        /// start and end times, type SmartSearch and the device, appends it to _searchResults and
        /// returns true. IsFinding returns true with nothing added, and any other response returns
        /// false. The SDK structure is read only after Success, whereas FindNextFile reads it on
        /// every response.
        /// </summary>
        private bool FindNextSmartSearchResult(int searchHandle, int cameraNumber)
        {
            SearchResponse findResult;
            IntPtr smartSearchResultPtr = IntPtr.Zero;
            try
            {
                smartSearchResultPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_DVR_SMART_SEARCH_RET)));
                findResult = (SearchResponse)HikvisionInterop.NET_DVR_SearchNextInfo(searchHandle, smartSearchResultPtr);

                switch (findResult)
                {
                    case SearchResponse.Success: //one found
                        NET_DVR_SMART_SEARCH_RET smartSearchResultStruct = (NET_DVR_SMART_SEARCH_RET)System.Runtime.InteropServices.Marshal.PtrToStructure(smartSearchResultPtr, typeof(NET_DVR_SMART_SEARCH_RET));
                        SearchResult searchResult = new SearchResult();
                        searchResult.CameraNumber = cameraNumber;
                        searchResult.StartTime = new DateTime(smartSearchResultStruct.StartTime.Year, smartSearchResultStruct.StartTime.Month, smartSearchResultStruct.StartTime.Day, smartSearchResultStruct.StartTime.Hour, smartSearchResultStruct.StartTime.Minute, smartSearchResultStruct.StartTime.Second);
                        searchResult.EndTime = new DateTime(smartSearchResultStruct.EndTime.Year, smartSearchResultStruct.EndTime.Month, smartSearchResultStruct.EndTime.Day, smartSearchResultStruct.EndTime.Hour, smartSearchResultStruct.EndTime.Minute, smartSearchResultStruct.EndTime.Second);
                        searchResult.Type = SearchResultType.SmartSearch;
                        searchResult.Device = Device;

                        _searchResults.Add(searchResult);
                        return true;
                    case SearchResponse.IsFinding: //in the progress of search
                        return true;
                    default:
                        return false;
                }
            }
            finally
            {
                // Free the hglobal memory we took for the unmanaged structure
                Marshal.FreeHGlobal(smartSearchResultPtr);
            }

        }

        /// <summary>
        /// Copies the 18 × 22 region grid, stored row by row, into a 96 × 64 byte buffer, placing
        /// each source row at the start of a 96-byte row and leaving the rest zero. Row u, column v
        /// moves from index u × 22 + v to u × 96 + v; for example, row 1, column 0 moves from 22 to
        /// 96. regionOfInterest must hold at least 396 bytes, or the copy throws
        /// IndexOutOfRangeException.
        /// </summary>
        private byte[] GetMotionScope(byte[] regionOfInterest)
        {
            // These are used to convert the design-time grid into a 96x64 byte in in-memory grid.  This
            // seemingly odd structure is the format required by Hikvision.
            const int rows = 18;
            const int columns = 22;
            const int roiMaxHorizontialArea = 96;
            byte[] ret = new byte[roiMaxHorizontialArea * 64];

            for (int u = 0; u < rows; u++)
            {
                for (int v = 0; v < columns; v++)
                {
                    ret[u * roiMaxHorizontialArea + v] = regionOfInterest[u * columns + v];
                }
            }
            return ret;
        }

        /// <summary>
        /// Starts an SDK event search for one major event type over the request's date range and
        /// stores the handle in _searchHandle for FindNextFileByEvent. The switch fills the
        /// event-specific part of the parameter union: type 1 flags every input alarm, 16 flags the
        /// requested channels and sets the keyword, 0 flags the requested channels for motion, and
        /// 17 sets the intrusion minor type and panel list. Other types are sent with only the
        /// common fields, and a failed start logs a warning and leaves a negative handle.
        /// </summary>
        protected void FindFileByEvent(int mainEventType)
        {
            // If a FindFile search is active stop it.
            if (_searchHandle > -1)
                this.FindClose();

            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                DateTime deviceDayTime = DateTime.MaxValue;

                DvrTime starttime = new DvrTime();
                // Without a FromDate, the event search reaches ten years back from the device
                // clock, further than the FindFile default.
                if (_searchRequest.FromDate == DateTime.MinValue)
                {
                    deviceDayTime = GetDeviceDateTime();

                    starttime.Set(deviceDayTime.AddYears(-10));
                }
                else
                    starttime.Set(_searchRequest.FromDate);

                DvrTime endtime = new DvrTime();
                if (_searchRequest.ToDate == DateTime.MaxValue)
                {
                    if (deviceDayTime == DateTime.MaxValue)
                        deviceDayTime = GetDeviceDateTime();
                    endtime.Set(deviceDayTime);
                }
                else
                    endtime.Set(_searchRequest.ToDate);

                NET_DVR_SEARCH_EVENT_PARAM seachEventParam = new NET_DVR_SEARCH_EVENT_PARAM();
                // Event types 1 and 16 are for input alarms and text-in which have Hikvision specific wild card values
                seachEventParam.MajorType = (ushort)mainEventType;
                seachEventParam.MinorType = 65535;
                seachEventParam.StartTime = starttime;
                seachEventParam.EndTime = endtime;
                seachEventParam.EventValue = 0;
                seachEventParam.InitSearchEventParam();

                switch (seachEventParam.MajorType)
                {
                    case 1: // input alarm search
                        NET_DVR_SEARCH_ALARM_PARAM searchAlarmParam = new NET_DVR_SEARCH_ALARM_PARAM();
                        // Inputs 0 through _maxInputAlarms − 1 are flagged, so _maxInputAlarms
                        // must not exceed the 160-entry array.
                        searchAlarmParam.AlarmInNumber = new byte[160];
                        for (int n = 0; n < _maxInputAlarms; n++)
                            searchAlarmParam.AlarmInNumber[n] = 1;

                        seachEventParam.UnionSearchEventParam.SetAlarmSearchParam(searchAlarmParam);
                        break;
                    case 16: // input text search
                        NET_DVR_SEARCH_TEXTIN_PARAM searchTextInParam = new NET_DVR_SEARCH_TEXTIN_PARAM();
                        searchTextInParam.Type = 1;                     // proprietary
                        searchTextInParam.Protocol = 1;                 // proprietary
                        searchTextInParam.TextCond.MatchCase = 1;       // case sensitive
                        searchTextInParam.TextCond.KeyWords = _searchRequest.TextToFind;
                        searchTextInParam.ChannelNumber = new byte[64];

                        // Channel flags are zero-based while channel numbers start at one, so
                        // channel 1 sets entry 0. A channel number of 0 or above 64 would fall
                        // outside the 64-entry array.
                        for (int n = 0; n < _searchRequest.CameraNumbers.Count; n++)
                        {
                            int RealChannelNumber = DeviceChannelIndex(_searchRequest.CameraNumbers[n]);
                            searchTextInParam.ChannelNumber[RealChannelNumber - 1] = 1;
                        }

                        seachEventParam.UnionSearchEventParam.SetTextSearchParam(searchTextInParam);
                        break;
                    case 0: // video motion search
                        NET_DVR_SEARCH_MOTION_PARAM searchMotionParam = new NET_DVR_SEARCH_MOTION_PARAM();
                        // The motion search uses the same one-based-to-zero-based channel mapping
                        // as the text search above.
                        searchMotionParam.MotDectectChanNum = new byte[64];

                        for (int n = 0; n < _searchRequest.CameraNumbers.Count; n++)
                        {
                            int RealChannelNumber = DeviceChannelIndex(_searchRequest.CameraNumbers[n]);
                            searchMotionParam.MotDectectChanNum[RealChannelNumber - 1] = 1;
                        }

                        seachEventParam.UnionSearchEventParam.SetMotionSearchParam(searchMotionParam);
                        break;
                    case 17: // intrusion alarm
                        // Event 17 replaces the 65535 wildcard with the minor type derived from
                        // the requested intrusion filter.
                        seachEventParam.MinorType = GetHikvisionOhAlarmMinorType(_searchRequest.OhAlarm);

                        // EventValue = 0 for all intrusions
                        // EventValue = 1 for heartbeat
                        seachEventParam.EventValue = 1;

                        Search_OHParam_ByValue searchOHParam;
                        searchOHParam = new Search_OHParam_ByValue();
                        searchOHParam.PanelNum = new byte[128];
                        // The first three panel entries get 1, 2 and 3, and the remaining 125 get
                        // 0xff.
                        for (int n = 0; n < 128; n++)
                        {
                            if (n < 3)
                                searchOHParam.PanelNum[n] = (byte)(n + 1);
                            else
                                searchOHParam.PanelNum[n] = 0xff;
                        }

                        seachEventParam.UnionSearchEventParam.SetOhAlarmSearchParam(searchOHParam);
                        break;
                }

                // The whole event parameter, union included, is copied to unmanaged memory after
                // the switch, so every case's changes are part of the copy.
                ptrStruct = Marshal.AllocHGlobal(Marshal.SizeOf(seachEventParam));
                Marshal.StructureToPtr(seachEventParam, ptrStruct, false);
                // NET_DVR_FindFile_V30 and NET_DVR_FindNextFile_V30 do not work on iPro only DVRS
                _searchHandle = HikvisionInterop.NET_DVR_FindFileByEvent(_userId, ptrStruct);

                if (_searchHandle < 0)
                {
                    var errorMessage = string.Format(CoordinatorText.GetText(TextId.HikvisionSearchExceptionReceivedFileException), HikvisionDriver.GetErrorMessage());
                    FireLogWarning(errorMessage);
                }
            }
            finally
            {
                // Free the hglobal memory we took for the unmanaged structure
                Marshal.FreeHGlobal(ptrStruct);
            }
        }

        /// <summary>
        /// Reads one event result and turns it into zero or more SearchResults according to its
        /// major type. It returns true after Success or IsFinding so the caller keeps polling. It
        /// returns false at the end of the search, on a FileException (which is reported through
        /// FireException), or on a record whose start time is unset. Only the default branch closes
        /// the search here; SearchByEvents closes it after its loop ends.
        /// </summary>
        protected bool FindNextFileByEvent()
        {
            IntPtr ptrStruct = IntPtr.Zero;
            if (_searchHandle < 0)
                return false;

            // make sure this gets cleared, get executed no matter what!
            try
            {
                ptrStruct = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_DVR_SEARCH_EVENT_RET)));
                SearchResponse findnext = (SearchResponse)HikvisionInterop.NET_DVR_FindNextEvent(_searchHandle, ptrStruct);

                NET_DVR_SEARCH_EVENT_RET fileFound = (NET_DVR_SEARCH_EVENT_RET)System.Runtime.InteropServices.Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_SEARCH_EVENT_RET));

                switch (findnext)
                {
                    case SearchResponse.Success: //one found
                        DateTime startTime = fileFound.StartTime.AsDateTime;
                        // An unset start time ends the whole search, not just this record, because
                        // the false return stops the caller's loop.
                        if (startTime == DateTime.MinValue) // some DVRs show 1970 on the first file - just wrong on their part
                            return false;

                        DateTime stopTime = fileFound.EndTime.AsDateTime;
                        // A record starting at 10:00:00 with no end time gets 10:00:01, and in an
                        // alarm search one more minute, giving 10:01:01.
                        if (stopTime == DateTime.MinValue)
                            stopTime = startTime.AddSeconds(1);
                        // alarms do not have a stopTime so make it off 1 minute long
                        if (_searchResulType == SearchResultType.Alarms)
                            stopTime = stopTime.AddMinutes(1);

                        int triggerCamera = 0;
                        bool addSearchResult = false;
                        switch (fileFound.MajorType) // see what kind of search it is
                        {
                            case 0:  // reverse motion, video loss, hide alarm, exception
                            case 16: // text-in 
                                // For motion and text records, the camera numbers index Channels
                                // directly, and one result is added for each requested camera
                                // whose entry is 1. With no cameras requested, these types add
                                // nothing.
                                for (int n = 0; n < _searchRequest.CameraNumbers.Count; n++)
                                {
                                    triggerCamera = _searchRequest.CameraNumbers[n];
                                    addSearchResult = false;

                                    if (fileFound.Channels[triggerCamera] == 1)
                                        addSearchResult = true;

                                    if (addSearchResult)
                                    {
                                        SearchResult matchingVideo = new SearchResult(startTime, stopTime, this.Device, triggerCamera, _searchResulType, _searchResultDescription, string.Empty, string.Empty, 0);
                                        _searchResults.Add(matchingVideo);
                                    }
                                }
                                break;
                            case 1:  // input alarm - video field is used to trigger, not alarm in
                                // The SDK's alarm-input number is zero-based, so one is added for
                                // the description; input 0 is shown as input 1.
                                int alarmInIndex = fileFound.UnionSearchEventRet.AlarmResults.AlarmInputNumber + 1;
                                _searchResultDescription = string.Format("{0} {1}", CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsGroupBoxAlarmInputs), alarmInIndex);
                                // Despite its name, noResults turns true once any per-camera
                                // result is added, and the device-level entry below is added only
                                // while it stays false.
                                bool noResults = false;
                                for (int camera = 0; camera < fileFound.Channels.Length; camera++)
                                {
                                    addSearchResult = false;
                                    if (fileFound.Channels[camera] == 1) // 0 results mean nothing in that video/camera was triggered by the alarm
                                    {
                                        addSearchResult = IsRequestedSearchCamera(camera);
                                        if (addSearchResult)
                                        {
                                            SearchResult matchingVideo = new SearchResult(startTime, stopTime, this.Device, camera, _searchResulType, _searchResultDescription, string.Empty, string.Empty, 0);
                                            _searchResults.Add(matchingVideo);
                                            noResults = true;
                                        }
                                    }
                                }

                                // Camera −1 records an alarm that matched no requested camera, so
                                // the alarm still appears in the results.
                                if (!noResults)
                                {
                                    SearchResult matchingVideo = new SearchResult(startTime, stopTime, this.Device, -1, _searchResulType, _searchResultDescription, string.Empty, string.Empty, 0);
                                    _searchResults.Add(matchingVideo);
                                }
                                break;
                            case 17: // Intrusion Alarms
                                // An empty description means the minor type is not in the
                                // requested intrusion filter, and the record is dropped.
                                _searchResultDescription = MatchRequestAlarmOhType(fileFound.MinorType);
                                if (!string.IsNullOrEmpty(_searchResultDescription))
                                {
                                    bool areAnyCameraViewsTriggered = false;
                                    for (int camera = 0; camera < fileFound.Channels.Length; camera++)
                                    {
                                        addSearchResult = false;
                                        if (fileFound.Channels[camera] == 1) // Or specific camera view(s) triggered
                                        {
                                            // Multiple camera views may be triggered by one event
                                            addSearchResult = IsRequestedSearchCamera(camera);
                                            if (addSearchResult)
                                            {
                                                SearchResult matchingVideo = new SearchResult(startTime, stopTime, this.Device, camera, _searchResulType, _searchResultDescription, string.Empty, string.Empty, 0);
                                                _searchResults.Add(matchingVideo);
                                            }
                                            // This is set for any flagged channel, requested or
                                            // not, so the camera −1 entry below appears only when
                                            // no channel is flagged at all.
                                            areAnyCameraViewsTriggered = true;
                                        }
                                    }
                                    if (!areAnyCameraViewsTriggered)
                                    {
                                        SearchResult matchingVideo = new SearchResult(startTime, stopTime, this.Device, -1, _searchResulType, _searchResultDescription, string.Empty, string.Empty, 0);
                                        _searchResults.Add(matchingVideo);
                                    }
                                }
                                break;
                        }

                        return true;
                    case SearchResponse.IsFinding: //in the progress of search
                        return true;
                    // A FileException is reported to listeners and ends the polling loop;
                    // SearchByEvents then closes the handle.
                    case SearchResponse.FileException: // File Exception (File not found)
                        string errorMessage = string.Format(CoordinatorText.GetText(TextId.HikvisionSearchExceptionReceivedFileException), HikvisionDriver.GetErrorMessage());
                        Exception searchException = new Exception(errorMessage);
                        FireException(searchException);
                        return false;
                    default:
                        this.FindClose();
                        return false;
                }
            }
            finally
            {
                // Free the hglobal memory we took for the unmanaged structure
                Marshal.FreeHGlobal(ptrStruct);
            }
        }

        /// <summary>
        /// Converts the requested intrusion filter into one SDK minor type; All gives the wildcard
        /// 0xFFFF. Each branch tests (ohminor | flag) == flag, which holds only when ohminor has no
        /// bits outside that flag, and the first flag that passes, in the order BA, EA through ZA,
        /// then Arming, Disarming and Heartbeat, decides the result. A filter that combines two or
        /// more flags passes no branch and also gets 0xFFFF.
        /// </summary>
        protected ushort GetHikvisionOhAlarmMinorType(OhAlarmSearchType ohminor)
        {
            if (ohminor == OhAlarmSearchType.All)
                return 0xFFFF;

            ushort ret = 0;
            if ((ohminor | OhAlarmSearchType.Intrusion_BA) == OhAlarmSearchType.Intrusion_BA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_BA;
            else if ((ohminor | OhAlarmSearchType.Intrusion_EA) == OhAlarmSearchType.Intrusion_EA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_EA;
            else if ((ohminor | OhAlarmSearchType.Intrusion_FA) == OhAlarmSearchType.Intrusion_FA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_FA;
            else if ((ohminor | OhAlarmSearchType.Intrusion_GA) == OhAlarmSearchType.Intrusion_GA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_GA;
            else if ((ohminor | OhAlarmSearchType.Intrusion_HA) == OhAlarmSearchType.Intrusion_HA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_HA;
            else if ((ohminor | OhAlarmSearchType.Intrusion_JA) == OhAlarmSearchType.Intrusion_JA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_JA;
            else if ((ohminor | OhAlarmSearchType.Intrusion_KA) == OhAlarmSearchType.Intrusion_KA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_KA;
            else if ((ohminor | OhAlarmSearchType.Intrusion_MA) == OhAlarmSearchType.Intrusion_MA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_MA;
            else if ((ohminor | OhAlarmSearchType.Intrusion_PA) == OhAlarmSearchType.Intrusion_PA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_PA;
            else if ((ohminor | OhAlarmSearchType.Intrusion_QA) == OhAlarmSearchType.Intrusion_QA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_QA;
            else if ((ohminor | OhAlarmSearchType.Intrusion_TA) == OhAlarmSearchType.Intrusion_TA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_TA;
            else if ((ohminor | OhAlarmSearchType.Intrusion_UA) == OhAlarmSearchType.Intrusion_UA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_UA;
            else if ((ohminor | OhAlarmSearchType.Intrusion_WA) == OhAlarmSearchType.Intrusion_WA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_WA;
            else if ((ohminor | OhAlarmSearchType.Intrusion_ZA) == OhAlarmSearchType.Intrusion_ZA)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_ZA;
            else if ((ohminor | OhAlarmSearchType.Arming) == OhAlarmSearchType.Arming)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_C;
            else if ((ohminor | OhAlarmSearchType.Disarming) == OhAlarmSearchType.Disarming)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_O;
            else if ((ohminor | OhAlarmSearchType.Heartbeat) == OhAlarmSearchType.Heartbeat)
                ret = (ushort)OH_EVENT_TYPE.OH_EVENT_HEARTBEAT;
            else ret = 0XFFFF;

            return ret;
        }

        /// <summary>
        /// Returns the display text for an SDK intrusion minor type, or an empty string when the
        /// request's OhAlarm flags do not include the matching flag. Known types map to a localized
        /// text and one flag; any other value maps to the enum's name and to All, and the request
        /// must contain all of All's bits for that text to be returned. For example, a BA record
        /// passes when OhAlarm includes Intrusion_BA and yields the BA text.
        /// </summary>
        protected string MatchRequestAlarmOhType(ushort minorType)
        {
            string ret = string.Empty;
            OhAlarmSearchType minorFound = OhAlarmSearchType.None;

            switch ((OH_EVENT_TYPE)minorType)
            {
                case OH_EVENT_TYPE.OH_EVENT_C:
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHArming);
                    minorFound |= OhAlarmSearchType.Arming;
                    break;
                case OH_EVENT_TYPE.OH_EVENT_O:
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHDisarming);
                    minorFound |= OhAlarmSearchType.Disarming;
                    break;
                case OH_EVENT_TYPE.OH_EVENT_HEARTBEAT:
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHHeartbeat);
                    minorFound |= OhAlarmSearchType.Heartbeat;
                    break;
                case OH_EVENT_TYPE.OH_EVENT_BA:
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionBA);
                    minorFound |= OhAlarmSearchType.Intrusion_BA;
                    break;
                case OH_EVENT_TYPE.OH_EVENT_EA:
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionEA);
                    minorFound |= OhAlarmSearchType.Intrusion_EA;
                    break;
                case OH_EVENT_TYPE.OH_EVENT_FA:
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionFA);
                    minorFound |= OhAlarmSearchType.Intrusion_FA;
                    break;
                case OH_EVENT_TYPE.OH_EVENT_GA:
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionGA);
                    minorFound |= OhAlarmSearchType.Intrusion_GA;
                    break;
                case OH_EVENT_TYPE.OH_EVENT_HA:
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionHA);
                    minorFound |= OhAlarmSearchType.Intrusion_HA;
                    break;
                case OH_EVENT_TYPE.OH_EVENT_JA:
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionJA);
                    minorFound |= OhAlarmSearchType.Intrusion_JA;
                    break;
                case OH_EVENT_TYPE.OH_EVENT_KA:
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionKA);
                    minorFound |= OhAlarmSearchType.Intrusion_KA;
                    break;
                case OH_EVENT_TYPE.OH_EVENT_MA:
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionMA);
                    minorFound |= OhAlarmSearchType.Intrusion_MA;
                    break;
                case OH_EVENT_TYPE.OH_EVENT_PA:
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionPA);
                    minorFound |= OhAlarmSearchType.Intrusion_PA;
                    break;
                case OH_EVENT_TYPE.OH_EVENT_QA:
                    minorFound |= OhAlarmSearchType.Intrusion_QA;
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionQA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_TA:
                    minorFound |= OhAlarmSearchType.Intrusion_TA;
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionTA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_UA:
                    minorFound |= OhAlarmSearchType.Intrusion_UA;
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionUA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_WA:
                    minorFound |= OhAlarmSearchType.Intrusion_WA;
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionWA);
                    break;
                case OH_EVENT_TYPE.OH_EVENT_ZA:
                    minorFound |= OhAlarmSearchType.Intrusion_ZA;
                    ret = CoordinatorText.GetText(TextId.NotificationTypeAlarmOHIntrusionZA);
                    break;
                default:
                    minorFound |= OhAlarmSearchType.All;
                    // Enum ToString gives the member name, or the number itself for a value the
                    // enum does not define.
                    ret = string.Format("{0}", ((OH_EVENT_TYPE)minorType).ToString());
                    break;

            }

            return (_searchRequest.OhAlarm & minorFound) == minorFound ? ret : string.Empty;
        }

        /// <summary>
        /// Returns true when the request lists no cameras or lists this camera number, checking
        /// CameraNumbers by a linear scan.
        /// </summary>
        protected bool IsRequestedSearchCamera(int triggedCam)
        {
            // test if we are only looking for a specific camera to be involved in the search
            if (_searchRequest.CameraNumbers.Count == 0)
                return true;

            for (int c = 0; c < _searchRequest.CameraNumbers.Count; c++)
            {
                if (triggedCam == _searchRequest.CameraNumbers[c])
                    return true;
            }

            return false;
        }

        #endregion

        #region Driver routines
        public DeviceInfo_V30 DeviceInfo
        {
            set { _deviceInfo = value; }
            get { return _deviceInfo; }
        }

        /// <summary>
        /// The configuration holder is created right after the base constructor, so
        /// _configurationDevice exists before any configuration method runs.
        /// </summary>
        public HikvisionNetraDriver(Device device)
            : base(device)
        {
            this.InitiateDeviceConfiguration(device);
        }

        /// <summary>
        /// Replaces the configuration holder with a new ConfigurationNetraDeviceInterop and new
        /// alarm lists. The 16 and 4 are only initial capacities, so both lists start with Count 0.
        /// GetCamerasInAlarm relies on that empty count to load input alarms on demand, and
        /// ConfigurationDeviceBulkRetrieve calls this method to drop earlier data before reading
        /// again.
        /// </summary>
        protected void InitiateDeviceConfiguration(Device device)
        {
            this._configurationDevice = new ConfigurationNetraDeviceInterop(device.Type, this);
            this._configurationDevice.InputAlarms = new List<INET_DVR_ALARMINCFG>(16);
            this._configurationDevice.OutputAlarms = new List<INET_DVR_ALARMOUTCFG>(4);
        }

        public override CameraModelInfo GetCameraModelInfo(EquipmentManufacturer manufacturer, string model, VideoCodec codec)
        {
            // For networked DVRs/NVRs the manufacturer will unfortunately always be 0, even when an Lorreria IP camera is connected
            if (manufacturer == EquipmentManufacturer.Unknown)
            {
                // An unknown manufacturer is treated as Lorreria so the model lookup in the base
                // class can match.
                manufacturer = EquipmentManufacturer.Lorreria;
            }

            return base.GetCameraModelInfo(manufacturer, model, codec);
        }

        /// <summary>
        /// Builds the single-camera dialog. The state is loaded from _configurationDevice as last
        /// filled, and _initialDeviceState is rebuilt from that state's XML to serve as the
        /// baseline ConfigurationCameraSet compares against. The control is kept in
        /// _configurationNetraDeviceUiControl for the validate and set calls that follow.
        /// </summary>
        public override System.Windows.Forms.Form ConfigurationCameraGetUi(Camera camera)
        {
            var deviceState = new HikvisionStateDevice(this, this._configurationDevice.CameraConfiguration.Count);
            deviceState.LoadState(this._configurationDevice);
            string deviceStateXML = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), deviceState);
            this._initialDeviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), deviceStateXML);

            this._configurationNetraDeviceUiControl = new HikvisionNetraDeviceConfigurationUi(deviceState, camera);

            FormCameraConfiguration cameraConfigForm = new FormCameraConfiguration(this, camera);
            cameraConfigForm.ConfigurationControl = this._configurationNetraDeviceUiControl;
            return cameraConfigForm;
        }

        /// <summary>
        /// Builds the whole-device dialog with the same baseline step as the camera dialog. On NVR
        /// and hybrid devices the control also receives the list from
        /// CameraIpGetManufacturerInfoList.
        /// </summary>
        public override Form ConfigurationDeviceGetUi()
        {
            var deviceState = new HikvisionStateDevice(this, this._configurationDevice.CameraConfiguration.Count);
            deviceState.LoadState(this._configurationDevice);
            string deviceStateXML = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), deviceState);
            this._initialDeviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), deviceStateXML);

            this._configurationNetraDeviceUiControl = new HikvisionNetraDeviceConfigurationUi(deviceState);

            if((this.Device.Capabilities.IsNvr || this.Device.Capabilities.IsHybrid))
                this._configurationNetraDeviceUiControl.CameraManufacturers = this.CameraIpGetManufacturerInfoList();

            FormDeviceConfiguration deviceConfigForm = new FormDeviceConfiguration();
            deviceConfigForm.ConfigurationControl = this._configurationNetraDeviceUiControl;
            deviceConfigForm.DeviceDriver = this;

            return deviceConfigForm;
        }

        /// <summary>
        /// Returns the bulk-edit control. A null state produces a blank template, a new state sized
        /// DefaultCameras − 1, in BulkBlank mode. Otherwise the object must be a
        /// HikvisionStateDevice, and the mode is BulkFromDevice. No baseline is taken here.
        /// </summary>
        public override UserControl ConfigurationDeviceBulkGetUi(object deviceStateObject)
        {
            ConfigMode configMode = ConfigMode.BulkFromDevice;
            if (deviceStateObject == null)
            {
                deviceStateObject = new HikvisionStateDevice(this, this.DefaultCameras - 1);
                configMode = ConfigMode.BulkBlank;
            }
            HikvisionStateDevice configXML = (HikvisionStateDevice)deviceStateObject;
            _configurationNetraDeviceUiControl = new HikvisionNetraDeviceConfigurationUi(configXML);
            _configurationNetraDeviceUiControl.ConfigMode = configMode;
            return _configurationNetraDeviceUiControl;
        }

        /// <summary>
        /// Refreshes the V40 device config, this one camera's configuration and the alarm data,
        /// leaving CameraConfiguration with exactly one entry. Because of that single entry,
        /// ConfigurationCameraSet compares Cameras[0], and SetCameraConfig uses index 0 when the
        /// state holds one camera.
        /// </summary>
        protected override void ConfigurationCameraGet(Camera camera)
        {
            // This new Hikvision configuration only refreshes the desired camera from a Networkable DVR/NVR device.
            _configurationDevice.DeviceConfig = this.GetDeviceConfiguration_V40();
            List<ConfigurationCameraInterop> cameraConfigs = new List<ConfigurationCameraInterop>();
            ConfigurationCameraInterop cameraConfig = GetCameraConfig(camera.Slot);
            cameraConfigs.Add(cameraConfig);

            _configurationDevice.CameraConfiguration = cameraConfigs;
            _configurationDevice.DigitalInputConfiguration = this.GetDigitalInputConfiguration();
            _configurationDevice.DigitalOutputConfiguration = this.GetDigitalOutputConfiguration();
            _configurationDevice.InputAlarms = GetInputAlarms();
            _configurationDevice.OutputAlarms = GetOutputAlarms();
            _configurationDevice.AlarmAudioCfg = GetAlarmAudioConfig();
        }

        public override bool ConfigurationCameraIsValid(Camera camera)
        {
            if (this._configurationNetraDeviceUiControl == null)
                return true; // We never brought up the UI so the state is already good
            return this._configurationNetraDeviceUiControl.IsDeviceValidData();
        }

        /// <summary>
        /// Applies the single-camera dialog in order. It fires Changing, saves the control into its
        /// state, writes the camera if it differs from the baseline, and writes the V40 device
        /// config if circular recording changed. It then either reboots or clears the camera's
        /// cached Settings, and fires Changed. ConfigurationCameraGetUi must have run first,
        /// because the control and _initialDeviceState are used without null checks.
        /// </summary>
        public override void ConfigurationCameraSet(Camera camera)
        {
            this.FireConfigurationCameraChanging(camera);

            this._configurationNetraDeviceUiControl.Save();

            HikvisionStateDevice currentDeviceState = this._configurationNetraDeviceUiControl.DeviceState;
            // SetCameraConfig compares this dialog's state, not one an earlier dialog left.
            this._currentDeviceState = currentDeviceState;
            ConfigurationCameraInterop cameraNewConfig;

            // this single camera got refreshed so configure the new values to the device
            if (!this._initialDeviceState.Cameras[0].Equals(currentDeviceState.Cameras[0]))
            {
                // SaveStateCamera pushes the edited values into _configurationDevice, whose
                // CameraConfiguration holds only this camera, at index 0.
                currentDeviceState.SaveStateCamera(camera.Slot, this._configurationDevice);
                cameraNewConfig = this._configurationDevice.CameraConfiguration[0];
                SetCameraConfig(cameraNewConfig, false);
            }

            if (this._initialDeviceState.SystemState.CircularRecording != currentDeviceState.SystemState.CircularRecording)
            {
                // A null CircularRecording leaves RecycleRecord as it was read, but the V40 config
                // is still written because the two values differed.
                if (currentDeviceState.SystemState.CircularRecording != null)
                    this._configurationDevice.DeviceConfig.RecycleRecord = Convert.ToUInt32(currentDeviceState.SystemState.CircularRecording);
                SetDeviceConfiguration_V40((NET_DVR_DEVICECFG_V40)this._configurationDevice.DeviceConfig);
            }

            // ConfigurationDeviceShouldReboot saves the control again and refreshes
            // _currentDeviceState before comparing.
            if (this.ConfigurationDeviceShouldReboot())
                this.RebootDevice(); // this will restart the device and clear out  the live state global, only do this if we need to.
            else
                camera.Settings = string.Empty; // the data cache isn't invalidated if we reboot

            this.FireConfigurationCameraChanged(camera);
        }

        /// <summary>
        /// Reads one camera's settings from the device into a new interop object: record, picture,
        /// video input effect, compression, compression and capture abilities, JPEG capture and
        /// PTZ, each for the channel that DeviceChannelIndex gives. Enabled is forced to true,
        /// which SetCameraConfig requires before it writes anything.
        /// </summary>
        protected override ConfigurationCameraInterop GetCameraConfig(int cameraNumber)
        {
            ConfigurationCameraInterop configInterop = new ConfigurationCameraInterop(this._configurationDevice, cameraNumber);

            configInterop.Enabled = true;
            int channelNumber = this.DeviceChannelIndex(cameraNumber);
            configInterop.DvrRecord = this.GetConfigurationForRecord_V30(channelNumber);
            configInterop.PictureConfig = this.GetConfigurationForPicture_V30(channelNumber);
            configInterop.VideoInputEffect = this.GetConfigForVideoInputEffect(channelNumber);
            configInterop.CompressionConfig = this.GetConfigurationForCompression_Para(channelNumber);
            configInterop.CompressionAbility = GetCameraAbilities_V30(channelNumber, CapabilityCommand.COMPRESSIONCFG_ABILITY_V30);
            configInterop.OSDCaptureConfig = this.Get_JPEG_CaptureConfig(channelNumber);
            configInterop.PicCaptureAbility = this.GetCameraAbilities(channelNumber, CapabilityCommand.PIC_CAPTURE_ABILITY);
            configInterop.PtzConfiguration = GetConfigurationForPtz_V30(channelNumber);
            // Cameras numbered 16 and above get no text overlay read, so their TextOverlayConfig
            // keeps the interop object's initial value.
            if (cameraNumber < 16) // getting Text Overlay for the first 16 cameras only
                configInterop.TextOverlayConfig = this.GetConfigurationForTextOverlay_V30(channelNumber);

            return configInterop;
        }

        /// <summary>
        /// Compares one camera's recording fields between the edited state and the baseline,
        /// returning true at the first mismatch. Schedules are lists, so both are serialized to XML
        /// and the strings compared, which means the order of entries matters. Both states must
        /// contain a camera at cameraIndex.
        /// </summary>
        protected bool IsCameraRecordChanged(int cameraIndex)
        {
            if (_currentDeviceState.Cameras[cameraIndex].PreEvent != _initialDeviceState.Cameras[cameraIndex].PreEvent)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].PostEvent != _initialDeviceState.Cameras[cameraIndex].PostEvent)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].IsRecordingOn != _initialDeviceState.Cameras[cameraIndex].IsRecordingOn)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].IsRedundantOn != _initialDeviceState.Cameras[cameraIndex].IsRedundantOn)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].IsRecordAudio != _initialDeviceState.Cameras[cameraIndex].IsRecordAudio)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].ExpiredTime != _initialDeviceState.Cameras[cameraIndex].ExpiredTime)
                return true;

            string oldValue = ConfigUtilities.GetXML(typeof(List<HikvisionStateCamera.HikvisionStateCameraSchedule>), _initialDeviceState.Cameras[cameraIndex].RecordingSchedules);
            string newValue = ConfigUtilities.GetXML(typeof(List<HikvisionStateCamera.HikvisionStateCameraSchedule>), _currentDeviceState.Cameras[cameraIndex].RecordingSchedules);
            if (!oldValue.Equals(newValue))
                return true;

            return false;
        }

        /// <summary>
        /// Compression lists are compared as XML text, so any change in a stream's settings or in
        /// list order counts as a change.
        /// </summary>
        protected bool IsCameraCompressionChanged(int cameraIndex)
        {
            string oldValue = ConfigUtilities.GetXML(typeof(List<HikvisionStateCamera.HikvisionStateCameraCompression>), _initialDeviceState.Cameras[cameraIndex].Compressions);
            string newValue = ConfigUtilities.GetXML(typeof(List<HikvisionStateCamera.HikvisionStateCameraCompression>), _currentDeviceState.Cameras[cameraIndex].Compressions);
            if (!oldValue.Equals(newValue))
                return true;

            return false;
        }

        /// <summary>
        /// A difference in any of the seven PTZ decoder and serial fields returns true.
        /// </summary>
        protected bool IsCameraPTZChanged(int cameraIndex)
        {
            if (_currentDeviceState.Cameras[cameraIndex].PtzDecoderAddress != _initialDeviceState.Cameras[cameraIndex].PtzDecoderAddress)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].PtzDecoderType != _initialDeviceState.Cameras[cameraIndex].PtzDecoderType)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].PtzBaudRate != _initialDeviceState.Cameras[cameraIndex].PtzBaudRate)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].PtzParity != _initialDeviceState.Cameras[cameraIndex].PtzParity)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].PtzFlowControl != _initialDeviceState.Cameras[cameraIndex].PtzFlowControl)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].PtzDataBits != _initialDeviceState.Cameras[cameraIndex].PtzDataBits)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].PtzStopBits != _initialDeviceState.Cameras[cameraIndex].PtzStopBits)
                return true;

            return false;
        }

        /// <summary>
        /// Text overlays are compared as XML text, in the same way as the schedules.
        /// </summary>
        protected bool IsCameraTextoverlayChanged(int cameraIndex)
        {
            string oldValue = ConfigUtilities.GetXML(typeof(List<CameraTextOverlay>), _initialDeviceState.Cameras[cameraIndex].TextOverlayList);
            string newValue = ConfigUtilities.GetXML(typeof(List<CameraTextOverlay>), _currentDeviceState.Cameras[cameraIndex].TextOverlayList);
            if (!oldValue.Equals(newValue))
                return true;

            return false;
        }

        /// <summary>
        /// Compares the mode plus brightness, contrast, saturation and hue; SetCameraConfig writes
        /// the video input effect only when one of these differs.
        /// </summary>
        protected bool IsCameraVideoInputEffectChanged(int cameraIndex)
        {
            if (_currentDeviceState.Cameras[cameraIndex].VideoInputMode != _initialDeviceState.Cameras[cameraIndex].VideoInputMode)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].Brightness != _initialDeviceState.Cameras[cameraIndex].Brightness)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].Contrast != _initialDeviceState.Cameras[cameraIndex].Contrast)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].Saturation != _initialDeviceState.Cameras[cameraIndex].Saturation)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].Hue != _initialDeviceState.Cameras[cameraIndex].Hue)
                return true;

            return false;
        }

        /// <summary>
        /// Compares JPEG capture quality and size; SetCameraConfig also requires the stored capture
        /// config to have a non-zero Size before writing it.
        /// </summary>
        protected bool IsCameraCaptureChanged(int cameraIndex)
        {
            if (_currentDeviceState.Cameras[cameraIndex].CaptureQuality != _initialDeviceState.Cameras[cameraIndex].CaptureQuality)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].CaptureSize != _initialDeviceState.Cameras[cameraIndex].CaptureSize)
                return true;

            return false;
        }

        /// <summary>
        /// Compares the IR, defog, day/night, mirror and rotation flags, the analog title, date and
        /// week display flags, the new enabled value and the IPC mode.
        /// </summary>
        protected bool IsCameraOverlayChanged(int cameraIndex)
        {
            if (_currentDeviceState.Cameras[cameraIndex].VideoIrModeEnabled != _initialDeviceState.Cameras[cameraIndex].VideoIrModeEnabled)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].VideoAutoDefogEnabled != _initialDeviceState.Cameras[cameraIndex].VideoAutoDefogEnabled)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].VideoDayNightEnabled != _initialDeviceState.Cameras[cameraIndex].VideoDayNightEnabled)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].VideoMirrorMode != _initialDeviceState.Cameras[cameraIndex].VideoMirrorMode)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].VideoRotateImage != _initialDeviceState.Cameras[cameraIndex].VideoRotateImage)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].IsDisplayTitleAnalog != _initialDeviceState.Cameras[cameraIndex].IsDisplayTitleAnalog)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].IsShowDateTimeAnalog != _initialDeviceState.Cameras[cameraIndex].IsShowDateTimeAnalog)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].IsDisplayWeekAnalog != _initialDeviceState.Cameras[cameraIndex].IsDisplayWeekAnalog)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].EnabledNewValue != _initialDeviceState.Cameras[cameraIndex].EnabledNewValue)
                return true;

            if (_currentDeviceState.Cameras[cameraIndex].IpcMode != _initialDeviceState.Cameras[cameraIndex].IpcMode)
                return true;

            return false;
        }

        /// <summary>
        /// Writes one camera's configuration to the device section by section, sending a section
        /// only when its state differs from the baseline. The picture config is the exception and
        /// is written on every call. A camera with Enabled false is skipped and still reports true,
        /// text overlays are skipped in bulk mode and for IP cameras, and every path returns true.
        /// </summary>
        protected override bool SetCameraConfig(ConfigurationCameraInterop cameraConfig, bool isBulk)
        {
            if (!cameraConfig.Enabled)
                return true;

            int channelIndex = DeviceChannelIndex(cameraConfig.ChannelNumber);
            // channelIndex addresses the device, while cameraIndex addresses the state lists. With
            // a one-camera state, as from the single-camera dialog, the index is 0; otherwise the
            // channel number indexes the list directly, so channel 3 in a full-device state
            // compares Cameras[3].
            int cameraIndex = _currentDeviceState.Cameras.Count == 1 ? 0 : cameraConfig.ChannelNumber;

            NET_DVR_PICCFG_V30 pictureConfig = (NET_DVR_PICCFG_V30)cameraConfig.PictureConfig;
            // The picture config is written before any change test, so every enabled camera has it
            // written.
            SetConfigurationForPicture(pictureConfig, channelIndex, 1003u);

            if (this.IsCameraRecordChanged(cameraIndex))
            {
                INET_DVR_RECORD recordConfig = cameraConfig.DvrRecord;
                SetConfigurationForRecord_V30(recordConfig, channelIndex);
            }

            if (this.IsCameraCompressionChanged(cameraIndex))
            {
                INET_DVR_COMPRESSIONCFG compressionConfig = cameraConfig.CompressionConfig;
                SetConfigurationForCompression_Para(compressionConfig, channelIndex);
            }

            if (IsCameraPTZChanged(cameraIndex))
            {
                INET_DVR_DECODERCFG ptzConfig = cameraConfig.PtzConfiguration;
                SetConfigurationForPtz_V30(ptzConfig, channelIndex);
            }

            // Text overlays are skipped for bulk writes and IP cameras, and are otherwise written
            // only when their XML differs.
            if (!isBulk && !cameraConfig.IsIPCamera && IsCameraTextoverlayChanged(cameraIndex))
            {
                List<CameraTextOverlay> textOverlayList = cameraConfig.TextOverlayConfig;
                SetTextOverlay_V30(textOverlayList, channelIndex);
            }

            if (this.IsCameraVideoInputEffectChanged(cameraIndex))
            {
                NET_DVR_VIDEO_INPUT_EFFECT videoInputEffect = cameraConfig.VideoInputEffect;
                SetConfigForVideoInputEffect(videoInputEffect, channelIndex);
            }

            if (this.IsCameraCaptureChanged(cameraIndex) && cameraConfig.OSDCaptureConfig.Size > 0)
            {
                NET_DVR_JPEG_CAPTURE_CFG jpegConfig = cameraConfig.OSDCaptureConfig;
                SetConfigForJPEGCaptureConfig(jpegConfig, channelIndex);
            }

            return true;
        }

        /// <summary>
        /// Fills _configurationDevice from the device: V40 config, all cameras, network,
        /// notifications, serial, clock, DST, holidays, text insertion, HDD management, alarm audio
        /// and the advanced network and system blocks, with digital alarm IO last.
        /// ConfigurationDeviceGet calls this after reading the zero-channel config.
        /// </summary>
        protected void CommonDeviceConfigurationGet()
        {
            _configurationDevice.DeviceConfig = this.GetDeviceConfiguration_V40();
            _configurationDevice.CameraConfiguration = GetCameraConfiguration(false);
            _configurationDevice.NetworkConfig = this.GetNetworkConfig();
            _configurationDevice.NotificationConfig = this.GetNotificationConfig_V30();
            _configurationDevice.SerialConfiguration = this.GetSerialConfig();
            _configurationDevice.DeviceDateTime = this.GetDeviceDateTime();
            _configurationDevice.DstConfiguration = this.GetDaylightSavingsTimeConfiguration();
            _configurationDevice.HolidaysConfig = this.GetDeviceHolidaysConfig();
            _configurationDevice.TextInsertionCfg = this.GetDeviceTextInsertConfig();
            _configurationDevice.HDDManagementCfg = this.GetDeviceHDDManagement();
            _configurationDevice.AlarmAudioCfg = GetAlarmAudioConfig();
            _configurationDevice.AdvNetConfig = this.GetNetraAdvancedNetworkConfig();
            _configurationDevice.AdvSysConfig = this.GetNetraAdvanceSystemConfig();
            UpdateDigitalAlarmIO(); // we don't fetch these unless the device has them
        }

        protected override void ConfigurationDeviceGet()
        {
            //  Instantiate a new configuration object and fills all its fields with current Network DVR settings.
            _configurationDevice.VStreamConfig = this.GetZeroChannelConfig();
            CommonDeviceConfigurationGet();
        }

        public override bool ConfigurationDeviceIsValid()
        {
            if (this._configurationNetraDeviceUiControl == null)
                return true; // We never brought up the UI so the state is already good
            return this._configurationNetraDeviceUiControl.IsDeviceValidData();
        }

        /// <summary>
        /// Applies the device dialog. After firing Changing it takes the edited state, and if that
        /// equals the baseline it fires Changed and stops. Otherwise SaveState pushes the edits
        /// into _configurationDevice, and each section is written only when its state changed:
        /// cameras, alarms, notifications, system, zero channel, network storage, advanced system,
        /// PoE, the V40 device config, advanced network and network. It then updates the device's
        /// address and port, disables cameras or reboots as needed, clears cached Settings and
        /// fires Changed, and only after that raises an exception for cameras that could not be
        /// written.
        /// </summary>
        public override void ConfigurationDeviceSet()
        {
            FireConfigurationDeviceChanging(this.Device);

            var invalidCameraList = new List<KeyValuePair<int, string>>();
            bool rebootDevice = false;

            // The edited state is taken from the control as it stands;
            // ConfigurationDeviceShouldReboot later saves the control and reassigns this field.
            _currentDeviceState = _configurationNetraDeviceUiControl.DeviceState;
            if (_initialDeviceState.Equals(_currentDeviceState))
            {
                FireConfigurationDeviceChanged(this.Device);
                return;
            }

            // SaveState must run before the camera loop, because the camera writes read
            // CameraConfiguration from _configurationDevice.
            _currentDeviceState.SaveState(_configurationDevice);

            HikvisionStateCamera currentCamera;
            ConfigurationCameraInterop currentCameraConfig;
            for (int i = 0; i < _currentDeviceState.Cameras.Count; i++)
            {
                currentCamera = _currentDeviceState.Cameras[i];
                // Disabled cameras are not written, even when their state differs.
                if (currentCamera.Enabled && !_initialDeviceState.Cameras[i].Equals(currentCamera))
                {
                    currentCameraConfig = _configurationDevice.CameraConfiguration[i];
                    if (!(this.SetCameraConfig(currentCameraConfig, false)))
                        invalidCameraList.Add(new KeyValuePair<int, string>(currentCamera.CameraIndex, currentCamera.Title));
                }
            }

            //Set V-Stream
            foreach (Camera cam in Device.Cameras)
            {
                // For every camera titled "V-Stream" or flagged as a virtual stream, visibility
                // follows the zero-channel switch; a null switch leaves visibility unchanged.
                if (_currentDeviceState.VstreamState.IsEnableVstream.HasValue)
                {
                    if (_currentDeviceState.VstreamState.IsEnableVstream.Value)
                    {
                        if (cam.Title == "V-Stream" || cam.IsVirtualStream)
                            cam.IsVisible = true;
                    }
                    else
                    {
                        if (cam.Title == "V-Stream" || cam.IsVirtualStream)
                            cam.IsVisible = false;
                    }
                }
            }
            // Set alarms
            if (!_initialDeviceState.Alarms.Equals(_currentDeviceState.Alarms))
            {
                // Input and output alarms are written together whenever any alarm state differs;
                // alarm audio is written only when its own part differs.
                SetInputAlarms(_configurationDevice.InputAlarms);
                SetOutputAlarms(_configurationDevice.OutputAlarms);
                if (!_initialDeviceState.AlarmState.AlarmAudio.Equals(_currentDeviceState.AlarmState.AlarmAudio))
                {
                    SetAlarmAudioConfiguration(_configurationDevice.AlarmAudioCfg);
                }
            }
            // SetDvrNotifications compares the notification states itself, so it is called
            // unconditionally.
            this.SetDvrNotifications();

            if (!_initialDeviceState.System.Equals(_currentDeviceState.System))
            {
                this.ConfigurationDeviceSetSystem();
            }

            // Set V-Stream
            if (_currentDeviceState.VstreamState.IsEnableVstream != null && !_initialDeviceState.VstreamState.Equals(_currentDeviceState.VstreamState))
            {
                // The zero-channel config is written only when the switch has a value and the
                // zero-channel state differs.
                SetDeviceVstreamConfig(_configurationDevice.VStreamConfig);
            }

            //Set network storage
            if (_configurationDevice.AdvNetConfig.IsDeviceSupportNetHDD)
            {
                // Network storage is checked only on devices that report network HDD support.
                if (!_currentDeviceState.StateNetStorage.Equals(_initialDeviceState.StateNetStorage))
                {
                    this.SetNetworkStorageConfiguration(_configurationDevice.AdvNetConfig.NetStorageCfg);
                }
            }

            // Each advanced system item is written only if the device reports support for it. The
            // date-time config goes whenever the advanced system state differs at all, while
            // archive, hot spare and screen resolution each need their own field to differ.
            if (!_currentDeviceState.StateNetraAdvSystem.Equals(_initialDeviceState.StateNetraAdvSystem))
            {
                if (_configurationDevice.AdvSysConfig.IsDeviceSupportSysConfigDateTime)
                {
                    this.SetSystemDateTimeConfig(_configurationDevice.AdvSysConfig.SystemDateTime);
                }

                if (_configurationDevice.AdvSysConfig.IsDeviceSupportAutoArchive)
                {
                    if (!_currentDeviceState.StateNetraAdvSystem.StateArchive.Equals(_initialDeviceState.StateNetraAdvSystem.StateArchive))
                    {
                        this.SetSystemAutoArchiveConfig(_configurationDevice.AdvSysConfig.SystemAutoArchive);
                    }
                }

                if (_configurationDevice.AdvSysConfig.IsDeviceSupportHotSpare)
                {
                    if (_currentDeviceState.StateNetraAdvSystem.HotSpareWorkMode != _initialDeviceState.StateNetraAdvSystem.HotSpareWorkMode)
                    {
                        this.SetSystemHotSpareWorkModeConfig(_configurationDevice.AdvSysConfig.SystemHotSpare);
                    }
                }

                if (_configurationDevice.AdvSysConfig.IsDeviceSupportScreenResolutionCfg)
                {
                    if (_currentDeviceState.StateNetraAdvSystem.CurrentHdmiScreenResol != _initialDeviceState.StateNetraAdvSystem.CurrentHdmiScreenResol ||
                        _currentDeviceState.StateNetraAdvSystem.CurrentVgaScreenResol != _initialDeviceState.StateNetraAdvSystem.CurrentVgaScreenResol)
                    {
                        this.SetDeviceScreenResolution(_configurationDevice.AdvSysConfig.SystemOutputScreenResolution);
                    }
                }
            }

            // Set PoE Power Values
            if (!_currentDeviceState.StateNetraPoePower.Equals(_initialDeviceState.StateNetraPoePower) && _configurationDevice.AdvNetConfig != null && _configurationDevice.AdvNetConfig.IsPoEPowerDevice)
                this.SetPSEConfig();

            // SetNetraDeviceConfig decides on its own whether the V40 device config needs writing.
            this.SetNetraDeviceConfig();

            // Any change in the advanced network state sets rebootDevice, which in this method
            // only leads to SetAlarmHostCfg below. Telnet, the PoE address and the RTSP port are
            // written only when their own values differ.
            if (!_currentDeviceState.StateNetraAdvNet.Equals(_initialDeviceState.StateNetraAdvNet))
            {
                if (_configurationDevice.AdvNetConfig.IsDeviceSupportTelnet && _configurationDevice.AdvNetConfig.NetTelnetCfg.IsTelnetSupported)
                {
                    if (_currentDeviceState.StateNetraAdvNet.EnableTelnet != _initialDeviceState.StateNetraAdvNet.EnableTelnet)
                        this.SetNetworkTelnetConfiguration(_configurationDevice.AdvNetConfig.NetTelnetCfg);
                }

                // set Internal PoE IP Address
                if (_configurationDevice.AdvNetConfig.IsPoEPowerDevice && _currentDeviceState.StateNetraAdvNet.PoeIpAddress != _initialDeviceState.StateNetraAdvNet.PoeIpAddress)
                    this.SetInternalPoEIPAddress(_configurationDevice.AdvNetConfig.NetPoeIPCfg);

                if (_currentDeviceState.StateNetraAdvNet.RtspPort != _initialDeviceState.StateNetraAdvNet.RtspPort)
                    this.SetNetworkRtspPort(_configurationDevice.AdvNetConfig.RtspCfg);
                rebootDevice = true;
            }

            // Notification changes also lead to SetNetworkConfig, whose sections each check their
            // own change properties before writing.
            if (!_initialDeviceState.Network.Equals(_currentDeviceState.Network) || !_initialDeviceState.Notifications.Equals(_currentDeviceState.Notifications))
            {
                SetNetworkConfig(_configurationDevice.NetworkConfig);
            }

            if (rebootDevice)
                SetAlarmHostCfg();

            // A new IP address is recorded on the Device, and the device is marked disconnected.
            if (!_currentDeviceState.Network.IpAddress.Equals(_initialDeviceState.Network.IpAddress))
            {
                this.Device.Address = _currentDeviceState.Network.IpAddress;
                this.Device.IsConnected = false;
            }

            // ControlPort must have a value when it changed, because .Value on a null port throws
            // InvalidOperationException.
            if (!_currentDeviceState.Network.ControlPort.Equals(_initialDeviceState.Network.ControlPort))
            {
                this.Device.Port = _currentDeviceState.Network.ControlPort.Value;
            }

            // When any camera's enabled flag changed, EnableAnalogCameras runs and the device is
            // marked disconnected, in place of the reboot check.
            if (_currentDeviceState.HasCamerasEnableStateChanged())
            {
                // disable tv cameras and SDK addressable channels
                this.EnableAnalogCameras(_currentDeviceState.Cameras);
                this.Device.IsConnected = false;
            }
            else
            {
                if (this.ConfigurationDeviceShouldReboot())
                    this.RebootDevice();
            }

            // Cached Settings are cleared whether or not a reboot happened.
            this.Device.Settings = string.Empty;
            this.FireConfigurationDeviceChanged(this.Device);

            // Only the first entry's key is tested: the exception is raised when that camera index
            // is above 31, after Changed has already fired.
            if (invalidCameraList.Count > 0 && invalidCameraList[0].Key > 31)
            {
                var cameras = this.CreateCameraList(invalidCameraList);
                throw new Exception(string.Format("May not saved all of the configuration changes because the camera authentication credentials or port for Camera(s) {0} may be incorrect.", cameras));
            }
        }

        /// <summary>
        /// Writes the V40 device config once if any of the alarm buzz times, circular recording,
        /// eSATA usage or HDD storage mode differs from the baseline. The buzz times are compared
        /// only when both current values are set, and each other field only when its current value
        /// is not null.
        /// </summary>
        protected void SetNetraDeviceConfig()
        {
            bool setDeviceConfig = false;

            if (_currentDeviceState.AlarmState.AlarmAudio.CameraBuzzTime != null && _currentDeviceState.AlarmState.AlarmAudio.SystemBuzzTime != null)
                if ((_currentDeviceState.AlarmState.AlarmAudio.CameraBuzzTime != _initialDeviceState.AlarmState.AlarmAudio.CameraBuzzTime) ||
                    (_currentDeviceState.AlarmState.AlarmAudio.SystemBuzzTime != _initialDeviceState.AlarmState.AlarmAudio.SystemBuzzTime))
                    setDeviceConfig = true;

            if (_currentDeviceState.SystemState.CircularRecording != null)
                if (_currentDeviceState.SystemState.CircularRecording != _initialDeviceState.SystemState.CircularRecording)
                    setDeviceConfig = true;

            if (_currentDeviceState.StateNetraAdvSystem.System_eSataUsage != null)
                if (_currentDeviceState.StateNetraAdvSystem.System_eSataUsage != _initialDeviceState.StateNetraAdvSystem.System_eSataUsage)
                    setDeviceConfig = true;

            if (_currentDeviceState.SystemState.HDDState != null)
                if (_currentDeviceState.SystemState.HDDState.HDDStorageMode != _initialDeviceState.SystemState.HDDState.HDDStorageMode)
                    setDeviceConfig = true;

            if(setDeviceConfig)
                this.SetDeviceConfiguration_V40((NET_DVR_DEVICECFG_V40)this._configurationDevice.DeviceConfig);
        }

        /// <summary>
        /// Writes the basic V30 network structure. For a multi-network state that is not a PoE
        /// switch, the settings object is the complex form and its NetGenCfg part is used;
        /// otherwise the settings object itself must be a NET_DVR_NETCFG_V30, or the cast throws.
        /// </summary>
        protected void SetAlarmHostCfg()
        {
            NET_DVR_NETCFG_V30 networkConfig;
            if (_currentDeviceState.isMultiNetwork && !_currentDeviceState.StateNetraPoePower.IsPoEPowerSwitch)
            {
                networkConfig = ((NET_DVR_NETCFG_COMPLEX)this._configurationDevice.NetworkConfig.NetworkSettings).NetGenCfg;
            }
            else
            {
                networkConfig = (NET_DVR_NETCFG_V30)this._configurationDevice.NetworkConfig.NetworkSettings;
            }

            this.SetConfigurationForNetwork_V30(networkConfig);
        }

        /// <summary>
        /// Sends the PoE port power modes only when IsPowerChanged finds a difference.
        /// </summary>
        protected void SetPSEConfig()
        {
            if (IsPowerChanged())
                this.SetPortPowerMode(_configurationDevice.AdvNetConfig.NetPoEPortPowerModeCfg);
        }

        /// <summary>
        /// Returns true when the auto PoE switch or any port's power mode differs. It checks ports
        /// 0 to TotalPowerPorts − 1 of the current state, so both port lists must have at least
        /// that many entries.
        /// </summary>
        private bool IsPowerChanged()
        {
            if (_currentDeviceState.StateNetraPoePower.AutoPoeModeEnable != _initialDeviceState.StateNetraPoePower.AutoPoeModeEnable)
                return true;

            for (int i = 0; i < _currentDeviceState.StateNetraPoePower.TotalPowerPorts; i++)
            {
                if (_currentDeviceState.StateNetraPoePower.PowerPortList[i].PowerMode != _initialDeviceState.StateNetraPoePower.PowerPortList[i].PowerMode)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Reads a full configuration from the device for bulk editing, stores it on the Device
        /// both as XML Settings and as SettingsObject, and fires BulkRetrieved. Calling
        /// InitiateDeviceConfiguration first discards any data read earlier. Unlike the
        /// single-device read, it skips HDD management and the advanced system block.
        /// </summary>
        public override void ConfigurationDeviceBulkRetrieve()
        {
            this.InitiateDeviceConfiguration(this.Device);
            UpdateDigitalAlarmIO();
            _configurationDevice.HolidaysConfig = GetDeviceHolidaysConfig();
            _configurationDevice.DeviceConfig = this.GetDeviceConfiguration_V40();
            _configurationDevice.CameraConfiguration = GetCameraConfiguration(false);
            _configurationDevice.NetworkConfig = this.GetNetworkConfig();
            _configurationDevice.NotificationConfig = this.GetNotificationConfig_V30();
            _configurationDevice.SerialConfiguration = this.GetSerialConfig();
            _configurationDevice.DeviceDateTime = this.GetDeviceDateTime();
            _configurationDevice.VStreamConfig = GetZeroChannelConfig();
            _configurationDevice.TextInsertionCfg = this.GetDeviceTextInsertConfig();
            _configurationDevice.DstConfiguration = this.GetDaylightSavingsTimeConfiguration();
            _configurationDevice.AlarmAudioCfg = GetAlarmAudioConfig();
            _configurationDevice.AdvNetConfig = this.GetNetraAdvancedNetworkConfig();
            var deviceState = new HikvisionStateDevice(this, this._configurationDevice.CameraConfiguration.Count);
            deviceState.LoadState(this._configurationDevice);
            this.Device.Settings = this.Device.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), deviceState);
            this.Device.SettingsObject = deviceState;

            FireConfigurationDeviceBulkRetrieved(this.Device);
        }

        /// <summary>
        /// Validates and saves a bulk-edit control, then stores its state as XML in
        /// Device.Settings. The direct cast throws InvalidCastException for a control of another
        /// type, so only a null control reaches the false return. The control is stored in
        /// _configurationNetraDeviceUiControl first because ConfigurationDeviceIsValid reads that
        /// field.
        /// </summary>
        public override bool ConfigurationDeviceBulkSaveState(UserControl configControl)
        {
            HikvisionNetraDeviceConfigurationUi deviceStateControl = (HikvisionNetraDeviceConfigurationUi)configControl;
            if (deviceStateControl == null)
            {
                return false;
            }
            _configurationNetraDeviceUiControl = deviceStateControl; // this won't be null, since we are bulk retrieve
            if (!this.ConfigurationDeviceIsValid())
            {
                return false;
            }
            deviceStateControl.Save();

            HikvisionStateDevice streamDeviceState = deviceStateControl.DeviceState;
            this.Device.Settings = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), streamDeviceState);

            return true;
        }

        /// <summary>
        /// Pushes a saved bulk configuration to the device. It reads the live configuration, makes
        /// that the baseline, and treats the deserialized XML as the edited state. The device's own
        /// IP address and clock replace the template's values, and analog cameras keep the device's
        /// channel names, so those items are not taken from the template. After the push, the state
        /// is read back from _configurationDevice and compared with the baseline to decide on a
        /// reboot.
        /// </summary>
        public override void ConfigurationDeviceBulkSet(object deviceStateXML)
        {
            FireConfigurationDeviceChanging(this.Device);
            HikvisionStateDevice deviceState = (HikvisionStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionStateDevice), (string)deviceStateXML);
            // ConfigurationDeviceGet fills _configurationDevice so the baseline reflects the
            // device as it is now.
            this.ConfigurationDeviceGet();

            this._currentDeviceState = deviceState;
            // The baseline is rebuilt from the device rather than from a dialog snapshot, so the
            // comparisons run against the live configuration.
            this._initialDeviceState = new HikvisionStateDevice(this, this._configurationDevice.CameraConfiguration.Count);
            this._initialDeviceState.LoadState(this._configurationDevice);

            // The device's current IP address overrides the template's, so pushing a template does
            // not move the device to another address.
            deviceState.NetworkState.IpAddress = this._configurationDevice.NetworkConfig.NetworkSettings.Ethernet1.IpAddress;
            deviceState.SystemState.DeviceDateTime = this._configurationDevice.DeviceDateTime;

            // Analog cameras keep the device's channel names, while IP cameras keep the titles
            // from the template.
            for (int i = 0; i < deviceState.Cameras.Count; i++)
            {
                if (!deviceState.Cameras[i].IsIPCamera)
                {
                    ConfigurationCameraInterop cameraConfig = this._configurationDevice.CameraConfiguration[i];
                    deviceState.Cameras[i].Title = cameraConfig.GetChannelName();
                }
            }

            // BulkPushConfig moves the template's values into _configurationDevice, and
            // NetraConfigurationDeviceBulkSave then writes them to the device.
            deviceState.BulkPushConfig(this._configurationDevice);
            NetraConfigurationDeviceBulkSave();
            // rebootCheck is built from the pushed configuration, not from the template, so only
            // values that reached _configurationDevice count.
            HikvisionStateDevice rebootCheck = new HikvisionStateDevice(this, this._configurationDevice.CameraConfiguration.Count);
            rebootCheck.LoadState(this._configurationDevice);

            if (ShouldRebootDevice(rebootCheck))
                this.RebootDevice();

            FireConfigurationDeviceChanged(this.Device);
        }

        /// <summary>
        /// Writes a bulk configuration. All cameras in bulk mode, the zero channel, alarms, serial,
        /// DST, holidays, the V40 device config and the RTSP port are written every time.
        /// Notifications and network are written only when they differ from the baseline, the clock
        /// only when DeviceDateTimeChanged is set, text insertion only when its size is non-zero,
        /// and telnet only on devices that support it.
        /// </summary>
        protected void NetraConfigurationDeviceBulkSave()
        {
            SetCamerasConfig(_configurationDevice.CameraConfiguration, true);

            SetDeviceVstreamConfig(_configurationDevice.VStreamConfig);
            SetInputAlarms(_configurationDevice.InputAlarms);
            SetOutputAlarms(_configurationDevice.OutputAlarms);
            this.SetDvrNotifications();
            SetConfigurationForSerial(_configurationDevice.SerialConfiguration);
            if (_currentDeviceState.System.DeviceDateTimeChanged)
                SetDeviceDateTime(_configurationDevice.DeviceDateTime, this._userId);
            SetDeviceDstConfig(_configurationDevice.DstConfiguration, this._userId);
            SetDeviceHolidaysConfig(_configurationDevice.HolidaysConfig, this._userId);
            if (_configurationDevice.TextInsertionCfg.TISize > 0)
                SetDeviceTextInsertionConfig(_configurationDevice.TextInsertionCfg, this._userId);
            // In bulk mode the V40 device config is written unconditionally.
            this.SetDeviceConfiguration_V40((NET_DVR_DEVICECFG_V40)this._configurationDevice.DeviceConfig);
            if (_configurationDevice.AdvNetConfig.IsDeviceSupportTelnet)
            {
                this.SetNetworkTelnetConfiguration(_configurationDevice.AdvNetConfig.NetTelnetCfg);
            }
            this.SetNetworkRtspPort(_configurationDevice.AdvNetConfig.RtspCfg);

            // Set Network if network changed
            if (!_initialDeviceState.Network.Equals(_currentDeviceState.Network))
                SetNetworkConfig(_configurationDevice.NetworkConfig);
        }

        /// <summary>
        /// Writes the V30 notification config only when the notification states differ; both
        /// ConfigurationDeviceSet and the bulk save call this.
        /// </summary>
        public override void SetDvrNotifications()
        {
            if (!_initialDeviceState.Notifications.Equals(_currentDeviceState.Notifications))
            {
                SetConfigurationForNotifications_V30(_configurationDevice.NotificationConfig);
            }
        }

        /// <summary>
        /// Builds the advanced system block from the date-time and auto-archive reads only; it is
        /// virtual, so a derived driver can replace it.
        /// </summary>
        protected virtual NetraAdvancedSystemConfig GetNetraAdvanceSystemConfig()
        {
            var netraAdvSystem = new NetraAdvancedSystemConfig();
            netraAdvSystem.SystemDateTime = GetSystemDateTimeConfig();
            netraAdvSystem.SystemAutoArchive = GetSystemAutoArchiveConfig();
            return netraAdvSystem;
        }

        /// <summary>
        /// Reads the network storage, telnet and RTSP settings into a new advanced network block;
        /// it is virtual, so a derived driver can replace it.
        /// </summary>
        protected virtual AdvancedNetworkConfiguration GetNetraAdvancedNetworkConfig()
        {
            var advNetCfg = new AdvancedNetworkConfiguration();
            advNetCfg.NetStorageCfg = this.GetNeworkStorageConfig();
            advNetCfg.NetTelnetCfg = this.GetNeworkTelnetConfiguration();
            advNetCfg.RtspCfg = this.GetNetworkRtspPort();
            return advNetCfg;
        }

        /// <summary>
        /// Collects the network structures that SetNetworkConfig writes back: base network, NTP,
        /// DDNS, e-mail, SNMP, FTP, UPnP NAT state and UPnP.
        /// </summary>
        protected override NetworkConfiguration GetNetworkConfig()
        {
            var networkConfig = new NetworkConfiguration();
            networkConfig.NetworkSettings = this.GetConfigurationForNetwork_V30();
            networkConfig.NtpSettings = this.GetConfigurationForNetworkNtp();
            networkConfig.DdnsSettings = this.GetConfigurationForDdns_V30();
            networkConfig.EmailSettings = this.GetConfigurationForNetworkEmail_V30();
            networkConfig.SNMPConfig = this.GetConfigurationForNetworkSNMP();
            networkConfig.FTPConfig = this.GetConfigurationForNetworkFTP();
            networkConfig.UPnPNATState = this.GetNetwork_UPnP_NAT_State();
            networkConfig.UPnPConfig = this.GetUPnPConfig();
            return networkConfig;
        }

        /// <summary>
        /// Returns true when the NTP settings differ from the baseline. A null EnableNtp in the
        /// edited state returns false without comparing the other NTP fields.
        /// </summary>
        protected Boolean NtpConfigurationChanged
        {
            get
            {
                if (_currentDeviceState.NetworkState.EnableNtp == null)
                    return false;

                if (_currentDeviceState.NetworkState.EnableNtp != _initialDeviceState.NetworkState.EnableNtp)
                    return true;

                if (_currentDeviceState.NetworkState.NtpTimeSyncInterval != _initialDeviceState.NetworkState.NtpTimeSyncInterval)
                    return true;

                if (_currentDeviceState.NetworkState.NtpServer != _initialDeviceState.NetworkState.NtpServer)
                    return true;

                if (_currentDeviceState.NetworkState.NtpPort != _initialDeviceState.NetworkState.NtpPort)
                    return true;

                if (_currentDeviceState.NetworkState.NtpOffsetHours != _initialDeviceState.NetworkState.NtpOffsetHours)
                    return true;

                if (_currentDeviceState.NetworkState.NtpOffsetMinutes != _initialDeviceState.NetworkState.NtpOffsetMinutes)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// SNMP counterpart of the NTP check. A null SnmpEnabled returns false; otherwise a
        /// difference in the enable flag, version, port, either community string, trap address or
        /// trap port returns true.
        /// </summary>
        protected Boolean SnmpConfigurationChanged
        {
            get
            {
                if (_currentDeviceState.NetworkState.SnmpEnabled == null)
                    return false;

                if (_currentDeviceState.NetworkState.SnmpEnabled != _initialDeviceState.NetworkState.SnmpEnabled)
                    return true;

                if (_currentDeviceState.NetworkState.Version != _initialDeviceState.NetworkState.Version)
                    return true;

                if (_currentDeviceState.NetworkState.SnmpPort != _initialDeviceState.NetworkState.SnmpPort)
                    return true;

                if (_currentDeviceState.NetworkState.SnmpReadCommunity != _initialDeviceState.NetworkState.SnmpReadCommunity)
                    return true;

                if (_currentDeviceState.NetworkState.SnmpWriteCommunity != _initialDeviceState.NetworkState.SnmpWriteCommunity)
                    return true;

                if (_currentDeviceState.NetworkState.TrapAddress != _initialDeviceState.NetworkState.TrapAddress)
                    return true;

                if (_currentDeviceState.NetworkState.TrapPort != _initialDeviceState.NetworkState.TrapPort)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Unlike the other network checks, this has no null guard, so every e-mail field is
        /// compared: sender, authentication, the three receivers, SMTP server and port, SSL and the
        /// snapshot settings.
        /// </summary>
        protected Boolean EmailConfigurationChanged
        {
            get
            {
                if (_currentDeviceState.NetworkState.EmailSenderName != _initialDeviceState.NetworkState.EmailSenderName)
                    return true;

                if (_currentDeviceState.NetworkState.EmailSenderAddress != _initialDeviceState.NetworkState.EmailSenderAddress)
                    return true;

                if (_currentDeviceState.NetworkState.EmailEnableAuthentication != _initialDeviceState.NetworkState.EmailEnableAuthentication)
                    return true;

                if (_currentDeviceState.NetworkState.EmailSenderUsername != _initialDeviceState.NetworkState.EmailSenderUsername)
                    return true;

                if (_currentDeviceState.NetworkState.EmailSenderPassword != _initialDeviceState.NetworkState.EmailSenderPassword)
                    return true;

                if (_currentDeviceState.NetworkState.EmailReceiverName1 != _initialDeviceState.NetworkState.EmailReceiverName1)
                    return true;

                if (_currentDeviceState.NetworkState.EmailReceiverAddress1 != _initialDeviceState.NetworkState.EmailReceiverAddress1)
                    return true;

                if (_currentDeviceState.NetworkState.EmailReceiverName2 != _initialDeviceState.NetworkState.EmailReceiverName2)
                    return true;

                if (_currentDeviceState.NetworkState.EmailReceiverAddress2 != _initialDeviceState.NetworkState.EmailReceiverAddress2)
                    return true;

                if (_currentDeviceState.NetworkState.EmailReceiverName3 != _initialDeviceState.NetworkState.EmailReceiverName3)
                    return true;

                if (_currentDeviceState.NetworkState.EmailReceiverAddress3 != _initialDeviceState.NetworkState.EmailReceiverAddress3)
                    return true;

                if (_currentDeviceState.NetworkState.StmpServer != _initialDeviceState.NetworkState.StmpServer)
                    return true;

                if (_currentDeviceState.NetworkState.EmailEnableAttachSnapshots != _initialDeviceState.NetworkState.EmailEnableAttachSnapshots)
                    return true;

                if (_currentDeviceState.NetworkState.EmailAttachSnapshotsNumber != _initialDeviceState.NetworkState.EmailAttachSnapshotsNumber)
                    return true;

                if (_currentDeviceState.NetworkState.EmailEnableSSL != _initialDeviceState.NetworkState.EmailEnableSSL)
                    return true;

                if (_currentDeviceState.NetworkState.EmailSmtpPort != _initialDeviceState.NetworkState.EmailSmtpPort)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// DDNS check guarded by EnableDdns; it compares the provider, domain, credentials and
        /// type.
        /// </summary>
        protected Boolean DynamicDnsConfigurationChanged
        {
            get
            {
                if (_currentDeviceState.NetworkState.EnableDdns == null)
                    return false;

                if (_currentDeviceState.NetworkState.EnableDdns != _initialDeviceState.NetworkState.EnableDdns)
                    return true;

                if (_currentDeviceState.NetworkState.DdnsServiceProvider != _initialDeviceState.NetworkState.DdnsServiceProvider)
                    return true;

                if (_currentDeviceState.NetworkState.DdnsDomainName != _initialDeviceState.NetworkState.DdnsDomainName)
                    return true;

                if (_currentDeviceState.NetworkState.DdnsUsername != _initialDeviceState.NetworkState.DdnsUsername)
                    return true;

                if (_currentDeviceState.NetworkState.DdnsPassword != _initialDeviceState.NetworkState.DdnsPassword)
                    return true;

                if (_currentDeviceState.NetworkState.DynamicDnsTypeState != _initialDeviceState.NetworkState.DynamicDnsTypeState)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// NAT check guarded by EnableNAT; it compares the enable flag and both mapped ports.
        /// </summary>
        protected Boolean NatConfigurationChanged
        {
            get
            {
                if (_currentDeviceState.NetworkState.EnableNAT == null)
                    return false;

                if (_currentDeviceState.NetworkState.EnableNAT != _initialDeviceState.NetworkState.EnableNAT)
                    return true;

                if (_currentDeviceState.NetworkState.NATServerPort != _initialDeviceState.NetworkState.NATServerPort)
                    return true;

                if (_currentDeviceState.NetworkState.NATHttpPort != _initialDeviceState.NetworkState.NATHttpPort)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// FTP check guarded by EnableFtp; it compares the server, port, credentials and the three
        /// directory fields.
        /// </summary>
        protected Boolean FTPConfigurationChanged
        {
            get
            {
                if (_currentDeviceState.NetworkState.EnableFtp == null)
                    return false;
                if (_currentDeviceState.NetworkState.EnableFtp != _initialDeviceState.NetworkState.EnableFtp)
                    return true;
                if (_currentDeviceState.NetworkState.FtpServerIpAddress != _initialDeviceState.NetworkState.FtpServerIpAddress)
                    return true;
                if (_currentDeviceState.NetworkState.FtpPort != _initialDeviceState.NetworkState.FtpPort)
                    return true;
                if (_currentDeviceState.NetworkState.FtpUsername != _initialDeviceState.NetworkState.FtpUsername)
                    return true;
                if (_currentDeviceState.NetworkState.FtpPassword != _initialDeviceState.NetworkState.FtpPassword)
                    return true;
                if (_currentDeviceState.NetworkState.FtpDirectory != _initialDeviceState.NetworkState.FtpDirectory)
                    return true;
                if (_currentDeviceState.NetworkState.FtpParentDirectory != _initialDeviceState.NetworkState.FtpParentDirectory)
                    return true;
                if (_currentDeviceState.NetworkState.FtpChildDirectory != _initialDeviceState.NetworkState.FtpChildDirectory)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// UPnP check guarded by EnableUPnP; it compares the mapping type and the three external
        /// ports.
        /// </summary>
        protected Boolean UPnPConfigurationChanged
        {
            get
            {
                if (_currentDeviceState.NetworkState.EnableUPnP == null)
                    return false;

                if (_currentDeviceState.NetworkState.EnableUPnP != _initialDeviceState.NetworkState.EnableUPnP) return true;
                if (_currentDeviceState.NetworkState.UPnPMappedType != _initialDeviceState.NetworkState.UPnPMappedType) return true;
                if (_currentDeviceState.NetworkState.ExternalServerPort != _initialDeviceState.NetworkState.ExternalServerPort) return true;
                if (_currentDeviceState.NetworkState.ExternalHttpPort != _initialDeviceState.NetworkState.ExternalHttpPort) return true;
                if (_currentDeviceState.NetworkState.ExternalRtspPort != _initialDeviceState.NetworkState.ExternalRtspPort) return true;

                return false;
            }
        }

        /// <summary>
        /// Serial check with a guard on each field: a field is compared only when its edited value
        /// is not null, so a null field does not count as a change.
        /// </summary>
        protected Boolean Serial232Changed
        {
            get
            {
                if (_currentDeviceState.SystemState.WorkMode != null)
                    if (_currentDeviceState.SystemState.WorkMode != _initialDeviceState.SystemState.WorkMode)
                        return true;

                if (_currentDeviceState.SystemState.BaudRate != null)
                    if (_currentDeviceState.SystemState.BaudRate != _initialDeviceState.SystemState.BaudRate)
                        return true;

                if (_currentDeviceState.SystemState.Parity != null)
                    if (_currentDeviceState.SystemState.Parity != _initialDeviceState.SystemState.Parity)
                        return true;

                if (_currentDeviceState.SystemState.FlowControl != null)
                    if (_currentDeviceState.SystemState.FlowControl != _initialDeviceState.SystemState.FlowControl)
                        return true;

                if (_currentDeviceState.SystemState.DataBits != null)
                    if (_currentDeviceState.SystemState.DataBits != _initialDeviceState.SystemState.DataBits)
                        return true;

                if (_currentDeviceState.SystemState.StopBits != null)
                    if (_currentDeviceState.SystemState.StopBits != _initialDeviceState.SystemState.StopBits)
                        return true;

                return false;
            }
        }

        /// <summary>
        /// Writes each optional network section only when its change property is true, then always
        /// writes the base V30 network structure, which must be a NET_DVR_NETCFG_V30 for the final
        /// cast to succeed.
        /// </summary>
        protected override void SetNetworkConfig(NetworkConfiguration networkConfig)
        {
            if (NtpConfigurationChanged)
            {
                NET_DVR_NTPPARA ntpPara = networkConfig.NtpSettings;
                SetConfigurationForNetworkNtp(ntpPara);
            }
            if (DynamicDnsConfigurationChanged)
            {
                INET_DVR_DDNSPARA ddnsPara = networkConfig.DdnsSettings;
                SetConfigurationForDdns_V30((NET_DVR_DDNSPARA_V30)ddnsPara);
            }
            if (EmailConfigurationChanged)
            {
                INET_DVR_EMAILCFG emailCfgPara = networkConfig.EmailSettings;
                SetConfigurationForNetworkEmail_V30((NET_DVR_EMAILCFG_V30)emailCfgPara);
            }
            if (SnmpConfigurationChanged)
            {
                SetConfigurationForNetworSNMP(networkConfig.SNMPConfig);
            }
            if (FTPConfigurationChanged)
            {
                SetConfigurationForNetworkFTP(networkConfig.FTPConfig);
            }
            if (UPnPConfigurationChanged)
            {
                SetUPnPConfiguration(networkConfig.UPnPConfig);
            }
            SetConfigurationForNetwork_V30((NET_DVR_NETCFG_V30)networkConfig.NetworkSettings);
        }

        /// <summary>
        /// Writes the system settings: DST, serial, text insertion and holidays every time; the
        /// clock only when DeviceDateTimeChanged is set; and HDD management only when it was read
        /// and its state differs.
        /// </summary>
        public override void ConfigurationDeviceSetSystem()
        {
            SetDeviceDstConfig(_configurationDevice.DstConfiguration, this._userId);
            if (_currentDeviceState.System.DeviceDateTimeChanged)
                SetDeviceDateTime(_configurationDevice.DeviceDateTime, this._userId);
            SetConfigurationForSerial(_configurationDevice.SerialConfiguration);
            SetDeviceTextInsertionConfig(_configurationDevice.TextInsertionCfg, this._userId);
            SetDeviceHolidaysConfig(_configurationDevice.HolidaysConfig, this._userId);
            if (_configurationDevice.HDDManagementCfg != null)
            {
                if (!_initialDeviceState.SystemState.HDDState.Equals(_currentDeviceState.SystemState.HDDState))
                    this.SetDeviceHDDManagement(_configurationDevice.HDDManagementCfg);
            }
        }

        /// <summary>
        /// Decides whether the edits need a restart. It first saves the control and refreshes
        /// _currentDeviceState, then returns true at the first difference in an input alarm's
        /// sensor type, PPPoE, HTTP or control port, RTSP port, serial work mode, HDD storage mode,
        /// eSATA usage or hot-spare mode. With no control open it returns false.
        /// </summary>
        public override bool ConfigurationDeviceShouldReboot()
        {
            if (this._configurationNetraDeviceUiControl == null)
                return false; //we never brought up the UI - no changes possible

            this._configurationNetraDeviceUiControl.Save();
            _currentDeviceState = this._configurationNetraDeviceUiControl.DeviceState;

            HikvisionStateDeviceAlarm alarmState = _currentDeviceState.AlarmState;
            for (int i = 0; i < alarmState.InputAlarms.Count; i++)
            {
                // Null input alarm entries in the edited state are skipped; the baseline must have
                // an entry at each index the edited list has.
                if (alarmState.InputAlarms[i] != null)
                    if (alarmState.InputAlarms[i].SensorType != _initialDeviceState.AlarmState.InputAlarms[i].SensorType)
                        return true;
            }
            if (_currentDeviceState.NetworkState.EnablePppoe != _initialDeviceState.NetworkState.EnablePppoe)
                return true;
            if (_currentDeviceState.NetworkState.HttpPort != _initialDeviceState.NetworkState.HttpPort)
                return true;
            if (_currentDeviceState.NetworkState.ControlPort != _initialDeviceState.NetworkState.ControlPort)
                return true;
            if (_currentDeviceState.StateNetraAdvNet != null)
            {
                if (_currentDeviceState.StateNetraAdvNet.RtspPort != _initialDeviceState.StateNetraAdvNet.RtspPort)
                    return true;
            }
            if (_currentDeviceState.SystemState.WorkMode != _initialDeviceState.SystemState.WorkMode)
                return true;

            if (_currentDeviceState.SystemState.HDDState != null)
                if (_currentDeviceState.SystemState.HDDState.HDDStorageMode != _initialDeviceState.SystemState.HDDState.HDDStorageMode)
                    return true;

            if (_currentDeviceState.StateNetraAdvSystem != null)
            {
                if (_currentDeviceState.StateNetraAdvSystem.System_eSataUsage != _initialDeviceState.StateNetraAdvSystem.System_eSataUsage)
                    return true;
                if (_currentDeviceState.StateNetraAdvSystem.HotSpareWorkMode != _initialDeviceState.StateNetraAdvSystem.HotSpareWorkMode)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Marks the device disconnected and then reboots it, except after an IP address change.
        /// Without both states, as when no dialog has been used, the base reboot runs. Otherwise
        /// the base reboot runs only when the edited address is non-empty and equal to the baseline
        /// address.
        /// </summary>
        public override void RebootDevice()
        {
            this.Device.IsConnected = false;
            if (this._currentDeviceState == null || this._initialDeviceState == null)
            {
                base.RebootDevice();
                return;
            }

            if (!string.IsNullOrEmpty(_currentDeviceState.Network.IpAddress) && _currentDeviceState.Network.IpAddress.Equals(_initialDeviceState.Network.IpAddress))
                base.RebootDevice();
        }

        protected override void RestoreConfiguration()
        {
            if (!HikvisionInterop.NET_DVR_RestoreConfig_V30(this._userId, 0x1)) // Only restore network parameters
            {
                throw new Exception("SDK call failed NET_DVR_RestoreConfig_V30: " + HikvisionDriver.GetErrorMessage());
            }
        }

        /// <summary>
        /// Splits one search request into several device queries and runs them in order, setting
        /// _searchResulType before each one so the result readers tag and filter by it. Vca, text
        /// and intrusion queries cover all cameras at once, and so do alarms when no camera is
        /// listed. Then each listed camera gets either one all-files search or one search per
        /// requested type, and all results collect in _searchResults.
        /// </summary>
        protected override void SearchImplementation(bool isDiskAnalysis, BackgroundWorker worker)
        {
            // Networkable DVRs cannot search multiple cameras by event, multiple events by one camera or all events for all cameras at once
            // and so require multiple queries to set up a Netraeo like search experience

            // Stanalone events for all cameras
            if (this._searchRequest.ContainsEvent(SearchRequestType.Vca))
            {
                this._searchResulType = SearchResultType.Vca;
                this.SearchIntelligentEvent(isDiskAnalysis, 4, worker);
            }
            if (this._searchRequest.ContainsEvent(SearchRequestType.Text))
            {
                this._searchResulType = SearchResultType.Text;
                this.SearchByEvents(isDiskAnalysis, 16, worker); // main event 16 is text-in
            }
            if (this._searchRequest.ContainsEvent(SearchRequestType.Alarms) && this._searchRequest.CameraNumbers.Count == 0) // note input/output alarms are handled as an event but the DVR doesn't support searching for IO triggers per camera
            {
                this._searchResulType = SearchResultType.Alarms;
                this.SearchByEvents(isDiskAnalysis, 1, worker); // main event type 1 is input alarms for Networkable DVRs
            }
            if (this._searchRequest.ContainsEvent(SearchRequestType.IntrusionAlarm))
            {
                this._searchResulType = SearchResultType.IntrusionAlarms;
                this.SearchByEvents(isDiskAnalysis, 17, worker); // main event 17 is intrusion alarms
            }
            // one search per requested camera
            for (int i = 0; i < _searchRequest.CameraNumbers.Count; i++)
            {
                if (this._searchRequest.ContainsEvent(SearchRequestType.All))
                {
                    this._searchResulType = SearchResultType.NormalVideo; // this is really just video data to be cached
                    // The same file type, 0xff, serves All, Protected and Other; only
                    // _searchResulType differs between them.
                    this.SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 0xff, worker);
                }
                else
                {
                    // The description is cleared for each camera, so text set by MapResultType or
                    // an earlier search does not carry into this camera's results.
                    this._searchResultDescription = string.Empty;

                    if (this._searchRequest.ContainsEvent(SearchRequestType.Alarms))
                    {
                        this._searchResulType = SearchResultType.Alarms;
                        // With cameras listed, alarms are searched here per camera with file type
                        // 3, in place of the device-wide event search above.
                        this.SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[i], 3, worker);
                    }
                    if (this._searchRequest.ContainsEvent(SearchRequestType.Motion))
                    {
                        this._searchResulType = SearchResultType.Motion;
                        this.SearchCamera(isDiskAnalysis, this._searchRequest.CameraNumbers[i], 1, worker);
                    }
                    if (this._searchRequest.ContainsEvent(SearchRequestType.Protected))
                    {
                        this._searchResulType = SearchResultType.Protected;
                        this.SearchCamera(isDiskAnalysis, this._searchRequest.CameraNumbers[i], 0xff, worker);
                    }
                    if (this._searchRequest.ContainsEvent(SearchRequestType.Other))
                    {
                        this._searchResulType = SearchResultType.Other;
                        this.SearchCamera(isDiskAnalysis, this._searchRequest.CameraNumbers[i], 0xff, worker);
                    }

                    if (this._searchRequest.ContainsEvent(SearchRequestType.SmartSearch))
                    {
                        this._searchResulType = SearchResultType.SmartSearch;
                        // Smart search fires its own results once it finishes.
                        this.SearchCameraSmart(this._searchRequest.CameraNumbers[i], this._searchRequest, worker);
                    }
                }
            }
        }

        /// <summary>
        /// Runs one event search until it finishes or is cancelled. After each polling step it
        /// fires the whole accumulated _searchResults unless this is a disk analysis, and it closes
        /// the SDK search on both exits. A cancellation already pending skips the search entirely.
        /// </summary>
        private void SearchByEvents(bool isDiskAnalysis, int mainEventType, BackgroundWorker worker)
        {
            if (worker.CancellationPending)
                return;

            this.FindFileByEvent(mainEventType);
            while (this.FindNextFileByEvent())
            {
                if (worker.CancellationPending)
                {
                    this.FindClose();
                    return;
                }

                // only fire if not caching results from disk
                if (!isDiskAnalysis)
                    this.FireSearchResultsRetrieved(this.Device, _searchResults);
            }

            // The search is also closed after a normal end, once FindNextFileByEvent returns
            // false.
            this.FindClose();
        }
        #endregion

        #region Export
        /// <summary>
        /// Start stream video files downloading from a Network DVR device.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filepath, DateTime startTime, DateTime endTime)
        {
            // Only the first video in the array is exported. Its camera's export fields are set
            // before the SDK call so that RetryExport can reuse the path and time range later.
            Video video = videos[0];
            IntPtr ptrStruct = IntPtr.Zero;
            IntPtr ptrStartTime = IntPtr.Zero;
            IntPtr ptrEndTime = IntPtr.Zero;
            try
            {
                HikvisionDriver.CameraData camera = this.GetCameraData(video);
                camera.ExportedVideoFile.Filepath = filepath;
                camera.ExportedVideoFile.StartTime = startTime;
                camera.ExportedVideoFile.EndTime = endTime;
                camera.Video = video;
                // The progress counters are reset for the new export.
                camera.ExportFileProgressEstimated = 0f;
                camera.ExportFileProgressActual = 0;

                DvrTime starttime = new DvrTime();
                starttime.Set(startTime);

                DvrTime endtime = new DvrTime();
                endtime.Set(endTime);

                // These unmanaged copies of the start and end times are freed in the finally
                // block; the playback condition structure carries its own copies of both times.
                ptrStartTime = Marshal.AllocHGlobal(Marshal.SizeOf(starttime));
                Marshal.StructureToPtr(starttime, ptrStartTime, false);
                ptrEndTime = Marshal.AllocHGlobal(Marshal.SizeOf(endtime));
                Marshal.StructureToPtr(endtime, ptrEndTime, false);

                NET_DVR_PLAYCOND playCondParam = new NET_DVR_PLAYCOND();
                playCondParam.ChannelNumber = (uint)DeviceChannelIndex(video.Camera.Slot);
                // DrawFrame and StreamType are both 1 for the alternate stream and 0 for the main
                // stream.
                playCondParam.DrawFrame = Convert.ToByte(video.IsAlternateStream);
                playCondParam.StreamType = Convert.ToByte(video.IsAlternateStream);
                playCondParam.StartTime = starttime;
                playCondParam.StopTime = endtime;

                UInt32 nSize = (UInt32)Marshal.SizeOf(playCondParam);
                ptrStruct = Marshal.AllocHGlobal(Marshal.SizeOf(playCondParam));
                Marshal.StructureToPtr(playCondParam, ptrStruct, true);

                // The SDK writes the downloaded video straight to filepath, and a negative handle
                // means the request failed.
                camera.ExportFileHandle = HikvisionInterop.NET_DVR_GetFileByTime_V40(_userId, filepath, ptrStruct);
                if (camera.ExportFileHandle < 0)
                {
                    // A file-creation error becomes a HalException that names the path. Any other
                    // failure is reported as no video in the requested range, both to listeners
                    // and as a thrown exception.
                    if (HikvisionDriver.GetErrorCode() == ErrorCodeHikSdk.FileCreationError)
                    {
                        throw new HalException(string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageDirectoryWritePermissions), filepath), ErrorCode.FileCreationError);
                    }
                    else
                    {
                        FireCommandVideoFailed(video, Command.ExportStart, string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime), startTime, endTime));
                        throw new Exception(string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime), startTime, endTime));
                    }
                }
                // The download starts only after the Play command on the new handle; the progress
                // timer is started after that to follow it.
                if (!HikvisionInterop.NET_DVR_PlayBackControl(camera.ExportFileHandle, (int)PlaybackCommand.Play, 0, IntPtr.Zero))
                {

                    string errMessage = "SDK call failed - NET_DVR_PlayBackControl Error: " + HikvisionDriver.GetErrorMessage();
                    FireCommandVideoFailed(video, Command.ExportStart, errMessage);
                    throw new Exception(string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime),
                        startTime, endTime));
                }

                camera.ExportProgressCheckTimer.Start();
                // ExportStart completion is fired as soon as the download starts, not when it
                // ends.
                FireCommandVideoCompleted(video, Command.ExportStart);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStartTime);
                Marshal.FreeHGlobal(ptrEndTime);
            }
        }

        /// <summary>
        /// The state argument is ignored, and the call goes to the four-argument export.
        /// </summary>
        public override void ExportVideo(Video[] videos, string destinationFilepath, DateTime startTime, DateTime endTime, string state)
        {
           ExportVideo(videos, destinationFilepath, startTime, endTime);
        }

        /// <summary>
        /// Repeats an export using the path and time range that ExportVideo saved on the camera,
        /// opening a new SDK download handle and starting it the same way. A Play failure throws
        /// the SDK message itself, where ExportVideo throws the no-video text.
        /// </summary>
        protected override void RetryExport(Video video)
        {
            HikvisionDriver.CameraData camera = this.GetCameraData(video);
            IntPtr ptrStruct = IntPtr.Zero;
            IntPtr ptrStartTime = IntPtr.Zero;
            IntPtr ptrEndTime = IntPtr.Zero;
            try
            {
                DvrTime starttime = new DvrTime();
                starttime.Set(camera.ExportedVideoFile.StartTime);

                DvrTime endtime = new DvrTime();
                endtime.Set(camera.ExportedVideoFile.EndTime);

                ptrStartTime = Marshal.AllocHGlobal(Marshal.SizeOf(starttime));
                Marshal.StructureToPtr(starttime, ptrStartTime, false);
                ptrEndTime = Marshal.AllocHGlobal(Marshal.SizeOf(endtime));
                Marshal.StructureToPtr(endtime, ptrEndTime, false);

                NET_DVR_PLAYCOND playCondParam = new NET_DVR_PLAYCOND();
                playCondParam.ChannelNumber = (uint)DeviceChannelIndex(video.Camera.Slot);
                playCondParam.DrawFrame = Convert.ToByte(video.IsAlternateStream);
                playCondParam.StreamType = Convert.ToByte(video.IsAlternateStream);
                playCondParam.StartTime = starttime;
                playCondParam.StopTime = endtime;

                UInt32 nSize = (UInt32)Marshal.SizeOf(playCondParam);
                ptrStruct = Marshal.AllocHGlobal(Marshal.SizeOf(playCondParam));
                Marshal.StructureToPtr(playCondParam, ptrStruct, true);

                camera.ExportFileHandle = HikvisionInterop.NET_DVR_GetFileByTime_V40(_userId, camera.ExportedVideoFile.Filepath, ptrStruct);

                if (camera.ExportFileHandle < 0)
                {
                    if (HikvisionDriver.GetErrorCode() == ErrorCodeHikSdk.FileCreationError)
                    {
                        throw new HalException(string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageDirectoryWritePermissions), camera.ExportedVideoFile.Filepath), ErrorCode.FileCreationError);
                    }
                    else
                    {
                        FireCommandVideoFailed(video, Command.ExportStart, string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime), camera.ExportedVideoFile.StartTime, camera.ExportedVideoFile.EndTime));
                        throw new Exception(string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime), camera.ExportedVideoFile.StartTime, camera.ExportedVideoFile.EndTime));
                    }
                }
                if (!HikvisionInterop.NET_DVR_PlayBackControl(camera.ExportFileHandle, (int)PlaybackCommand.Play, 0, IntPtr.Zero))
                {
                    string errMessage = "SDK call failed - NET_DVR_PlayBackControl Error: " + HikvisionDriver.GetErrorMessage();
                    FireCommandVideoFailed(video, Command.ExportStart, errMessage);
                    throw new Exception(errMessage);
                }

                camera.ExportProgressCheckTimer.Start();
                FireCommandVideoCompleted(video, Command.ExportStart);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStartTime);
                Marshal.FreeHGlobal(ptrEndTime);
            }
        }
        #endregion

        #region Netraeo PTZ
        /// <summary>
        /// Fetches the PTZ protocol list from the device the first time it is read, treating a size
        /// field of zero as not yet loaded; the setter replaces the cached copy.
        /// </summary>
        public NET_DVR_PTZCFG PTZProtocolList
        {
            set { _ptzProtocols = value; }
            get
            {
                if (_ptzProtocols.size == 0)
                    _ptzProtocols = this.GetPTZProtocolsList();
                return _ptzProtocols;
            }
        }
        #endregion

        // Check whether the device need to reboot
        private bool ShouldRebootDevice(HikvisionStateDevice changedDeviceState)
        {
            HikvisionStateDeviceAlarm alarmState = changedDeviceState.AlarmState;
            for (int i = 0; i < alarmState.InputAlarms.Count; i++)
            {
                if (alarmState.InputAlarms[i] != null)
                    if (alarmState.InputAlarms[i].SensorType != _initialDeviceState.AlarmState.InputAlarms[i].SensorType)
                        return true;
            }
            if (changedDeviceState.NetworkState.EnablePppoe != _initialDeviceState.NetworkState.EnablePppoe)
                return true;
            if (changedDeviceState.NetworkState.HttpPort != _initialDeviceState.NetworkState.HttpPort)
                return true;
            if (changedDeviceState.NetworkState.ControlPort != _initialDeviceState.NetworkState.ControlPort)
                return true;
            if (_currentDeviceState.StateNetraAdvNet != null)
            {
                if (_currentDeviceState.StateNetraAdvNet.RtspPort != _initialDeviceState.StateNetraAdvNet.RtspPort)
                    return true;
            }
            if (changedDeviceState.SystemState.WorkMode != _initialDeviceState.SystemState.WorkMode)
                return true;
            if (changedDeviceState.StateNetraAdvSystem != null)
            {
                if (changedDeviceState.StateNetraAdvSystem.System_eSataUsage != _initialDeviceState.StateNetraAdvSystem.System_eSataUsage)
                    return true;
                if (changedDeviceState.StateNetraAdvSystem.HotSpareWorkMode != _initialDeviceState.StateNetraAdvSystem.HotSpareWorkMode)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Lists the camera channels linked to the active input alarms. AlarmInStatic is read by
        /// input alarm index, with 1 meaning active, and for each active input every RecordChannel
        /// entry equal to 1 contributes its index. For example, input 0 active with RecordChannel
        /// 0,1,0,1 gives "1,3". The input alarms are read from the device on first use, and a
        /// channel shared by two active inputs appears twice.
        /// </summary>
        protected override string GetCamerasInAlarm(int[] AlarmInStatic)
        {
            StringBuilder cameraList = new StringBuilder();
            if (_configurationDevice.InputAlarms.Count == 0)
                _configurationDevice.InputAlarms = GetInputAlarms();
            for (int i = 0; i < this._configurationDevice.InputAlarms.Count; i++)
            {
                // AlarmInStatic must have at least as many entries as there are input alarms.
                if (AlarmInStatic[i] == 1)
                {
                    INET_DVR_ALARMINCFG inputAlarm = this._configurationDevice.InputAlarms[i];
                    if (inputAlarm.RecordChannel != null)
                    {
                        for (int j = 0; j < inputAlarm.RecordChannel.Length; j++)
                        {
                            if (inputAlarm.RecordChannel[j] == 1)
                                cameraList.AppendFormat("{0},", j);
                        }
                    }
                }
            }
            // TrimEnd drops the trailing comma, and with no active input the result is an empty
            // string.
            return cameraList.ToString().TrimEnd(',');
        }

        #region Firmware
        /// <summary>
        /// Polls the firmware upgrade. The timer is stopped on entry and restarted only while the
        /// SDK reports IsUpgrading, so polling ends on success or failure. Success waits one
        /// second, reboots, reports the upload and closes the upgrade handle. Any other status is
        /// thrown and caught below, where it is reported and the handle is closed.
        /// </summary>
        public override void _firmwareUpgradeProgressCheckTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this._firmwareUpgradeProgressCheckTimer.Stop();
            try
            {
                FirmwareUpgradeStatus status = (FirmwareUpgradeStatus)HikvisionInterop.NET_DVR_GetUpgradeState(_upgradeHandle);
                // Progress is read on every tick and passed to FireFirmwareUploading while the
                // upgrade runs.
                _firmwareUpgradeProgress = HikvisionInterop.NET_DVR_GetUpgradeProgress(_upgradeHandle);
                switch (status)
                {
                    case FirmwareUpgradeStatus.SuccessfullyUpgraded:
                        Thread.Sleep(1000);
                        this.RebootDevice();
                        FireFirmwareUploaded(this.Device, this._firmwareFilepath);
                        HikvisionInterop.NET_DVR_CloseUpgradeHandle(_upgradeHandle);
                        break;
                    case FirmwareUpgradeStatus.IsUpgrading:
                        FireFirmwareUploading(this.Device, _firmwareUpgradeProgress);
                        _firmwareUpgradeProgressCheckTimer.Start();
                        break;
                    default:
                        throw new Exception(status.ToString());
                }
            }
            catch (Exception ex)
            {
                // The message carries the status name, or the exception text if an SDK call itself
                // threw.
                FireException(new Exception(string.Format("Upgrade Firmware Error: Status = {0}", ex.Message)));
                HikvisionInterop.NET_DVR_CloseUpgradeHandle(_upgradeHandle);
            }

        }
        #endregion

        #region Object Counting
        /// <summary>
        /// Sends the counter reset to the camera's own address and credentials on its device's HTTP
        /// port, using the one-based channel slot + 1. The reply is discarded, and a failed request
        /// throws from SendIsapiCommand.
        /// </summary>
        public override void ObjectCountingReset(Video video)
        {
            string queryData = this.ObjectCountingResetCommand(video.Camera.Slot + 1);
            this.SendIsapiCommand(video.Camera.Address, video.Camera.Device.HttpPort, video.Camera.UserName, video.Camera.Password, queryData);
        }

        /// <summary>
        /// Creates a new statistics form, wires its retrieve and export events to this driver,
        /// loads data for the form's default report type and date, and returns the form for
        /// display.
        /// </summary>
        public override Form ObjectCountingStatisticsGetUiForm(Camera camera)
        {
            formObjectCountingStatistics = new HikVisionNetraObjectCountingStatistics(camera);
            formObjectCountingStatistics.ObjectCountingDataRetrieve += FormObjectCounting_ObjectCountingDataRetrieve;
            formObjectCountingStatistics.ObjectCountingDataExport += FormObjectCountingStatistics_ObjectCountingDataExport;
            // An HTTP failure during this first load shows an empty result instead of an error.
            CountingStatisticsResult countingStatisticsResult = ObjectCountingDataRetrieve(camera, formObjectCountingStatistics.ReportType, formObjectCountingStatistics.SelectedDate);
            formObjectCountingStatistics.ShowData(countingStatisticsResult.matchList);

            return formObjectCountingStatistics;
        }

        /// <summary>
        /// Export handler: fetches the statistics again for the given report and writes them to CSV
        /// through the current form. Any failure, including one from the CSV write, goes to
        /// FireException instead of propagating into the form's event.
        /// </summary>
        private void FormObjectCountingStatistics_ObjectCountingDataExport(Camera camera, ObjectCountingType type, DateTime selectedDate)
        {
            try
            {
                // Get Result
                CountingStatisticsResult countingStatisticsResult = ObjectCountingDataRetrieve(camera, type, selectedDate);
                formObjectCountingStatistics.ExportDataToCsv(countingStatisticsResult.matchList);
                FireCommandCompleted(this, Command.ExportCsv);
            }
            catch (Exception ex)
            {
                FireException(ex);
            }

        }

        /// <summary>
        /// Retrieve handler: fetches the statistics again and displays them; exceptions are not
        /// caught here.
        /// </summary>
        private void FormObjectCounting_ObjectCountingDataRetrieve(Camera camera, ObjectCountingType type, DateTime startTime)
        {
            // Get Result
            CountingStatisticsResult countingStatisticsResult = ObjectCountingDataRetrieve(camera, type, startTime);
            formObjectCountingStatistics.ShowData(countingStatisticsResult.matchList);
        }

        /// <summary>
        /// Queries counting statistics over ISAPI with a POST. TV cameras use their own one-based
        /// input channel, while other device types go through the InputProxy path with the channel
        /// from DeviceChannelIndex. The report type names the period, GetTimeIntervalParameters
        /// supplies the time span, and an empty reply from any HTTP failure produces an empty
        /// result for that period instead of an error.
        /// </summary>
        private CountingStatisticsResult ObjectCountingDataRetrieve(Camera camera, ObjectCountingType type, DateTime selectedDate)
        {
            // Command
            string queryData = string.Format("ISAPI/System/Video/inputs/channels/{0}/counting/search", camera.Slot + 1);

            if (camera.Device.Type != DeviceType.TvCamera)
            {
                string commandStr = "ISAPI/ContentMgmt/InputProxy/channels/{0}/video/counting/search";
                int realChannel = DeviceChannelIndex(camera.Slot);
                queryData = string.Format(commandStr, realChannel);
            }

            // Get Timeinterval parameters 
            DateTime intervalStart;
            DateTime intervalEnd;
            string postData_Format = "<CountingStatisticsDescription><reportType>{0}</reportType><timeSpanList><timeSpan><startTime>{1}</startTime><endTime>{2}</endTime></timeSpan></timeSpanList></CountingStatisticsDescription>";
            GetTimeIntervalParameters(type, selectedDate, out intervalStart, out intervalEnd);

            // The enum name is lower-cased for reportType, so Daily becomes daily, and both times
            // are formatted by FormatIsapiDateTime.
            string postData = string.Format(postData_Format, type.ToString().ToLower(), FormatIsapiDateTime(intervalStart), FormatIsapiDateTime(intervalEnd));

            // Result
            string response = SendHttpCommand(camera.Device.Address, camera.Device.HttpPort, camera.Device.UserName, camera.Device.Password, queryData, false, postData, "POST");
            CountingStatisticsResult countingStatisticsResult = new CountingStatisticsResult();
            if (string.IsNullOrEmpty(response))
            {
                //  Create a structure of enmpty data
                countingStatisticsResult.InitCountingStatisticsResult(type, selectedDate);
            }
            else
            {
                // The reply is deserialized as CountingStatisticsResult after SendHttpCommand has
                // removed its xmlns declarations.
                countingStatisticsResult = (CountingStatisticsResult)ConfigUtilities.GetDeserializedObjectFromXml(typeof(CountingStatisticsResult), response);
            }

            return countingStatisticsResult;
        }

        /// <summary>
        /// Turns a report type and a chosen day into an inclusive span that ends one second before
        /// the next period starts. Daily covers that day, weekly runs from Monday through Sunday,
        /// monthly starts on the first of the month, and any other type covers the calendar year.
        /// The time of day in selectedDate is dropped in every case.
        /// </summary>
        private void GetTimeIntervalParameters(ObjectCountingType type, DateTime selectedDate, out DateTime intervalStart, out DateTime intervalEnd)
        {
            if (type == ObjectCountingType.Daily)
            {
                intervalStart = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day);
                intervalEnd = intervalStart.AddDays(1).AddSeconds(-1);
            }
            else if (type == ObjectCountingType.Weekly)
            {
                // DayOfWeek counts Sunday as 0, so subtracting one gives the days since Monday. A
                // Wednesday gives 2 and starts on the Monday two days earlier; a Sunday gives −1,
                // which becomes 6 and starts six days back.
                int offsetDays = ((int)selectedDate.DayOfWeek) - 1;
                if (offsetDays < 0)
                    offsetDays += 7; // Sets Sunday to be [6] days offset

                intervalStart = selectedDate.AddDays(-1 * offsetDays).Date;
                // The end is seven days after the start minus one second, which is Sunday at
                // 23:59:59.
                intervalEnd = intervalStart.AddDays(7).AddSeconds(-1);
            }
            else if (type == ObjectCountingType.Monthly)
            {
                intervalStart = new DateTime(selectedDate.Year, selectedDate.Month, 1);
                // AddMonths(1) lands on the first of the next month, so one second earlier is
                // 23:59:59 on the last day, whatever the month's length.
                intervalEnd = intervalStart.AddMonths(1).AddSeconds(-1);
            }
            else
            {
                intervalStart = new DateTime(selectedDate.Year, 1, 1);
                intervalEnd = intervalStart.AddYears(1).AddSeconds(-1);
            }
        }

        private string FormatIsapiDateTime(DateTime dateTime)
        {
            // Formats local time with 24-hour hours, a literal T and no zone offset, so midnight
            // ends in T00:00:00.
            return dateTime.ToString("yyyy-MM-ddTHH:mm:ss");
        }

        /// <summary>
        /// Flips the counting overlay's enabled flag. It GETs the counting configuration, inverts
        /// the enabled value of the first OverlayConfiguration, and PUTs the whole document back.
        /// An empty GET reply ends the method with nothing sent, and the PUT's result is discarded.
        /// </summary>
        public override void ObjectCountingOverylayChange(Video video)
        {
            var camera = video.Camera;
            // ******* Get OverlayConfig and deep copy it to trigger the setter*********
            string queryData = string.Format("ISAPI/System/Video/inputs/channels/{0}/counting", camera.Slot + 1);
            string xmlString = SendHttpCommand(
                camera.Device.Address, camera.Device.HttpPort, camera.Device.UserName,
                camera.Device.Password, queryData, false, "", "GET");
            if (xmlString == string.Empty) return;

            // Elements are queried without a namespace, which works because SendHttpCommand
            // stripped the xmlns declarations.
            var xDoc = XDocument.Parse(xmlString);
            var overlayConfig = xDoc.Descendants("OverlayConfiguration").FirstOrDefault();

            // Toggle Overlay [true]->[false]; [false]->[true]
            overlayConfig.Element("enabled").Value
                = Convert.ToBoolean(overlayConfig.Element("enabled").Value) ? "false" : "true";
            
            // The document is sent as the PUT body exactly as XDocument.ToString renders it.
            var postXml = xDoc.ToString();
            SendHttpCommand(
                camera.Device.Address, camera.Device.HttpPort, camera.Device.UserName,
                camera.Device.Password, queryData, false, postXml, "PUT");
        }

        /// <summary>
        /// Reads the counting configuration and returns the overlay's enabled value; an empty reply
        /// returns false.
        /// </summary>
        public override bool IsObjectCountingOverlayEnable(Video video)
        {
            // Config
            string queryData = string.Format("ISAPI/System/Video/inputs/channels/{0}/counting",
                video.Camera.Slot + 1);
            string xmlString = SendHttpCommand(
                    video.Camera.Device.Address,
                    video.Camera.Device.HttpPort,
                    video.Camera.Device.UserName,
                    video.Camera.Device.Password, queryData, false, "", "GET");
            if (xmlString == string.Empty) return false;

            var xDoc = XDocument.Parse(xmlString);
            var overlayConfigElement = xDoc.Descendants("OverlayConfiguration").FirstOrDefault();


            return Convert.ToBoolean(overlayConfigElement.Element("enabled").Value);
        }
        #endregion Object Counting

        /// <summary>
        /// Reads the camera's stream settings over ISAPI for channel slot + 1 and copies
        /// videoResolutionWidth and videoResolutionHeight onto the camera. Each value is set only
        /// when its element is present, and an empty reply leaves both unchanged.
        /// </summary>
        public void GetCameraResolutionSize(Camera camera)
        {
            string queryData = string.Format("ISAPI/Streaming/channels/{0}", camera.Slot + 1);
            string xmlString = SendHttpCommand(camera.Device.Address, camera.Device.HttpPort, camera.Device.UserName, camera.Device.Password, queryData, false, "", "GET");
            if (xmlString == string.Empty) { return; }

            var xDoc = XDocument.Parse(xmlString);
            var videoWidthElement = xDoc.Descendants("Video").FirstOrDefault().Element("videoResolutionWidth");
            var videoHeightElement = xDoc.Descendants("Video").FirstOrDefault().Element("videoResolutionHeight");

            if (videoWidthElement != null)
                camera.ResolutionWidth = Convert.ToInt32(videoWidthElement.Value);
            if (videoHeightElement != null)
                camera.ResolutionHeight = Convert.ToInt32(videoHeightElement.Value);
        }

        /// <summary>
        /// Returns the playback time on screen, or MinValue when it cannot be read or playback has
        /// run out. For a local file it adds the player's elapsed seconds to the file's start time.
        /// For device playback it first checks the position; at either end, moving in the matching
        /// direction, it reports the end, drops the last frame and sets PlaybackEnded. Otherwise it
        /// reads the OSD time from the SDK.
        /// </summary>
        public override DateTime PlaybackGetTime(Video video)
        {
            IntPtr lpOsdTime = IntPtr.Zero;
            var camera = GetCameraData(video);
            if(camera == null)
                return DateTime.MinValue;

            DateTime returnTime = DateTime.MinValue;
            try
            {
                if (video.IsLocalFilePlayback)
                {
                    uint playedPosition = HikvisionInterop.PlayM4_GetPlayedTime(camera.FileData.LocalFilePort);
                    // uint.MaxValue is treated as zero elapsed seconds, so the first call after
                    // starting returns the file's start time.
                    if (playedPosition == uint.MaxValue) // just play started and playedTime could be broken
                        playedPosition = 0;

                    return camera.FileData.StartTime.AddSeconds(playedPosition);
                }


                if ((IsPlayingBack(video)))
                {
                    // Do not show OSD time when out of time range
                    int playbackPosition = GetPlaybackPosition(video);
                    // A position above 100 falls outside the clip and gives MinValue without
                    // changing state.
                    if (playbackPosition > 100)
                    {
                        return DateTime.MinValue;
                    }

                    // At 100, only the forward states count as reaching the end, so a paused video
                    // at 100 still reads its OSD time.
                    if (playbackPosition == 100)
                    {
                        if (video.State == VideoState.PlaybackFastForwarding || video.State == VideoState.PlaybackPlaying ||
                            video.State == VideoState.PlaybackFrameNext)
                        {
                            this.FireCommandVideoFailed(video, Command.PlaybackPlay,
                                CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageVideoReachedEndOrBegin));
                            // Remove last frame captured
                            VideoRemoveLastFrame(camera);
                            SetVideoState(video, VideoState.PlaybackEnded);
                            return DateTime.MinValue;
                        }
                    }

                    // Position 0 ends playback only while moving backwards.
                    if (playbackPosition == 0)
                    {
                        if (video.State == VideoState.PlaybackRewinding || video.State == VideoState.PlaybackFramePrevious)
                        {
                            this.FireCommandVideoFailed(video, Command.PlaybackPlay,
                                CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageVideoReachedEndOrBegin));
                            // Remove last frame captured
                            VideoRemoveLastFrame(camera);
                            SetVideoState(video, VideoState.PlaybackEnded);
                            return DateTime.MinValue;
                        }
                    }

                    var osdTime = new DvrTime();

                    lpOsdTime = Marshal.AllocHGlobal(Marshal.SizeOf(osdTime));
                    // A zeroed DvrTime is copied in before the call; the SDK fills the same
                    // memory, which is then read back.
                    Marshal.StructureToPtr(osdTime, lpOsdTime, true);

                    if (HikvisionInterop.NET_DVR_GetPlayBackOsdTime(camera.PlaybackHandle, lpOsdTime))
                        returnTime = ((DvrTime)Marshal.PtrToStructure(lpOsdTime, typeof(DvrTime))).AsDateTime;
                    else
                        returnTime = DateTime.MinValue;
                }

                return returnTime;
            }
            finally
            {
                Marshal.FreeHGlobal(lpOsdTime);
            }
        }

        /// <summary>
        /// Steps one frame back. Local files use the player's step-back call. For device playback
        /// the stream is first switched into reverse when needed, with a reconnect sequence on a
        /// socket error. At position 0 it pauses instead of stepping; otherwise it sends a frame
        /// step and resets the speed multiplier. A video that is not in playback returns without
        /// firing completion.
        /// </summary>
        public override void PlaybackFramePrevious(Video video)
        {
            var camera = this.GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                HikvisionInterop.PlayM4_OneByOneBack(camera.FileData.LocalFilePort);
            }
            else
            {
                if (!this.IsPlayingBack(video))
                    return;

                // Switching from forward to reverse playback sometimes fails with a disconnected socket.
                // When we get this error we seek to the current time and play backward again.
                if (!camera.IsReversePlay)
                {
                    if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayReverse, IntPtr.Zero, 0, IntPtr.Zero, 0))
                    {
                        if (HikvisionDriver.GetErrorCode() == ErrorCodeHikSdk.SocketHasbeenDisconnected)
                        {
                            // Recovery sequence: seek to the current on-screen time to reopen
                            // playback, wait, set normal speed, then request reverse again; any
                            // failure during the retry goes to HandleError.
                            DateTime currentTime = this.PlaybackGetTime(video);
                            this.DoSeekForRange_V40(video, currentTime);

                            // do not remove sleep, you MUST give it time to start playing
                            Thread.Sleep(250);


                            if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayNormal, IntPtr.Zero, 0, IntPtr.Zero, 0))
                                this.HandleError();

                            if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayReverse, IntPtr.Zero, 0, IntPtr.Zero, 0))
                                this.HandleError();
                        }
                    }
                }
                // The reverse flag is set before GetPlaybackPosition runs, so a failed position
                // read reports 0 and the step below turns into a pause.
                SetVideoState(video, VideoState.PlaybackFramePrevious);
                camera.IsReversePlay = true;

                if (this.GetPlaybackPosition(video) == 0)
                {
                    this.PlaybackPause(video);
                    return;
                }

                // A dropped socket during the frame step runs the same recovery and then repeats
                // the step.
                if (!HikvisionInterop.NET_DVR_PlayBackControl(camera.PlaybackHandle, (int)PlaybackCommand.PlayFrame, 0, IntPtr.Zero))
                {
                    if (HikvisionDriver.GetErrorCode() == ErrorCodeHikSdk.SocketHasbeenDisconnected)
                    {
                        DateTime currentTime = this.PlaybackGetTime(video);
                        this.DoSeekForRange_V40(video, currentTime);

                        // do not remove sleep, you MUST give it time to start playing
                        Thread.Sleep(250);

                        if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayNormal, IntPtr.Zero, 0, IntPtr.Zero, 0))
                            this.HandleError();

                        if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayReverse, IntPtr.Zero, 0, IntPtr.Zero, 0))
                            this.HandleError();

                        if (!HikvisionInterop.NET_DVR_PlayBackControl(camera.PlaybackHandle, (int)PlaybackCommand.PlayFrame, 0, IntPtr.Zero))
                            this.HandleError();
                    }
                }
                camera.ForwardMultiplier = 1.0f;
            }
            FireCommandVideoCompleted(video, Command.PlaybackFramePrevious);
        }

        /// <summary>
        /// Starts or adjusts reverse playback on the device; local-file videos are left untouched
        /// and get no completion event. The first call switches to reverse if needed, returns to
        /// normal speed, restarts a paused or frame-stepped video and sets PlaybackRewinding. A
        /// later call while already rewinding hands the speed to PlaybackRewindSetSpeed.
        /// </summary>
        public override void PlaybackRewind(Video video, float speed)
        {
            var camera = this.GetCameraData(video);

            if (!video.IsLocalFilePlayback)
            {
                // The direction is switched only once, and IsReversePlay records the switch for
                // later calls.
                if (!camera.IsReversePlay)
                {
                    if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayReverse, IntPtr.Zero, 0, IntPtr.Zero, 0))
                    {
                        if (HikvisionDriver.GetErrorCode() == ErrorCodeHikSdk.SocketHasbeenDisconnected)
                        {
                            DateTime currentTime = this.PlaybackGetTime(video);
                            this.DoSeekForRange_V40(video, currentTime);

                            // do not remove sleep, you MUST give it time to start playing
                            Thread.Sleep(250);

                            if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayNormal, IntPtr.Zero, 0, IntPtr.Zero, 0))
                                this.HandleError();

                            if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayReverse, IntPtr.Zero, 0, IntPtr.Zero, 0))
                                this.HandleError();
                        }
                    }
                    camera.IsReversePlay = true;
                }

                if (video.State != VideoState.PlaybackRewinding)
                {
                    if (!HikvisionInterop.NET_DVR_PlayBackControl(camera.PlaybackHandle, (int)PlaybackCommand.PlayNormal, 0, IntPtr.Zero))
                        FireLogWarning("PlaybackRewind: Set Normal speed - SDK call failed" + HikvisionDriver.GetErrorMessage());

                    // Restart resumes a paused or frame-stepped stream; its result is not checked.
                    if (video.State == VideoState.PlaybackPaused || video.State == VideoState.PlaybackFramePrevious)
                        HikvisionInterop.NET_DVR_PlayBackControl(camera.PlaybackHandle, (int)PlaybackCommand.Restart, 0, IntPtr.Zero);

                    camera.ForwardMultiplier = 1.0f;
                    SetVideoState(video, VideoState.PlaybackRewinding);
                    FireCommandVideoCompleted(video, Command.PlaybackRewind);
                }
                else
                {
                    PlaybackRewindSetSpeed(video, speed);
                }
            }
        }

        /// <summary>
        /// Adjusts reverse speed by one step per call, and does nothing without a handle. At
        /// position 0 it returns to live video. A paused or frame-stepped video resumes at normal
        /// speed, and a requested speed below the current multiplier also drops to normal;
        /// otherwise one PlayFast step is sent and the multiplier takes the requested speed. For
        /// example, multiplier 1 with speed 2 sends PlayFast and stores 2, and a following speed 1
        /// returns to normal and stores 1.
        /// </summary>
        protected virtual void PlaybackRewindSetSpeed(Video video, float speed)
        {
            var camera = this.GetCameraData(video);
            if (camera.PlaybackHandle < 0)
                return;

            if (this.GetPlaybackPosition(video) == 0)
            {
                LiveVideoShow(video);
            }
            else if (video.State == VideoState.PlaybackPaused || video.State == VideoState.PlaybackFramePrevious)
            {
                if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayNormal, IntPtr.Zero, 0, IntPtr.Zero, 0))
                    FireLogWarning("PlaybackRewind - SDK call failed" + HikvisionDriver.GetErrorMessage());

                camera.ForwardMultiplier = 1.0f;
                SetVideoState(video, VideoState.PlaybackRewinding);
                FireCommandVideoCompleted(video, Command.PlaybackRewind);
            }
            else if (speed < camera.ForwardMultiplier)
            {
                if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayNormal, IntPtr.Zero, 0, IntPtr.Zero, 0))
                    FireLogWarning("PlaybackRewind - SDK call failed" + HikvisionDriver.GetErrorMessage());

                camera.ForwardMultiplier = 1.0f;
                SetVideoState(video, VideoState.PlaybackRewinding);
                FireCommandVideoCompleted(video, Command.PlaybackRewind);
            }
            else
            {
                if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayFast, IntPtr.Zero, 0, IntPtr.Zero, 0))
                    FireLogWarning("PlaybackRewind - SDK call failed: " + HikvisionDriver.GetErrorMessage());

                camera.ForwardMultiplier = speed;
                SetVideoState(video, VideoState.PlaybackRewinding);
                FireCommandVideoCompleted(video, Command.PlaybackRewind);
            }
        }

        /// <summary>
        /// Leaves reverse playback if needed, by setting normal speed and then the forward
        /// direction, and returns early if the forward switch fails. A video that is not already
        /// playing or fast-forwarding is set to normal speed, restarted if paused or frame-stepped,
        /// and marked PlaybackPlaying. The speed change itself is left to the base class.
        /// </summary>
        public override void PlaybackFastForward(Video video, float speed)
        {
            var camera = this.GetCameraData(video);

            if (camera.IsReversePlay)
            {
                // Error check.
                if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayNormal, IntPtr.Zero, 0, IntPtr.Zero, 0))
                    this.HandleError();

                if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayForward, IntPtr.Zero, 0, IntPtr.Zero, 0))
                {
                    FireLogWarning("PlaybackFastForward - SDK call failed: " + HikvisionDriver.GetErrorMessage());
                    return;
                }
                camera.IsReversePlay = false;
            }

            if (video.State != VideoState.PlaybackFastForwarding && video.State != VideoState.PlaybackPlaying)
            {
                HikvisionInterop.NET_DVR_PlayBackControl(camera.PlaybackHandle, (int)PlaybackCommand.PlayNormal, 0, IntPtr.Zero);

                if (video.State == VideoState.PlaybackPaused || video.State == VideoState.PlaybackFrameNext)
                {
                    HikvisionInterop.NET_DVR_PlayBackControl(camera.PlaybackHandle, (int)PlaybackCommand.Restart, 0, IntPtr.Zero);
                    // The short sleep follows Restart and comes before the base class sends its
                    // speed command.
                    Thread.Sleep(50);
                }

                SetVideoState(video, VideoState.PlaybackPlaying);
                camera.ForwardMultiplier = 1.0f;
            }

            base.PlaybackFastForward(video, speed);
        }

        /// <summary>
        /// Opens device playback at a given time, or seeks within a local file; virtual streams are
        /// ignored. For the device, listeners may cancel through the opening event. Live video and
        /// playback are stopped silently, and DoSeekForRange_V40 is tried up to ten times. On
        /// failure, live video is shown again and the failure is reported with the SDK message when
        /// there is one.
        /// </summary>
        public override void PlaybackSeek(Video video, DateTime time)
        {
            if (video.Camera.IsVirtualStream)
                return; 

            // The speed index is reset for every seek, local or device.
            video.PlaybackSpeedIndex = 0;
            var camera = GetCameraData(video);

            if (camera.Video == null)
                camera.Video = video;

            if (video.IsLocalFilePlayback)
            {
                // A local seek that succeeds resets the speed to normal; one that fails reports
                // the SDK message when there is one.
                if (DoSeekFilePlayback(camera, time))
                {
                    camera.ForwardMultiplier = 1.0f;
                    FireCommandVideoCompleted(video, Command.PlaybackSeek);
                    return;
                }

                string seekMessage = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
                string hikMessage = HikvisionDriver.GetErrorMessage();
                if (!string.IsNullOrEmpty(hikMessage))
                    seekMessage += string.Format(" ({0})", hikMessage);

                FireCommandVideoFailed(video, Command.PlaybackSeek, seekMessage);
                return;
            }

            var eventArgs = new CancelEventArgs();
            // Listeners can veto the seek, and a vetoed seek returns before anything is stopped.
            FireVideoOpening(video, ConnectionType.Playback, eventArgs);
            if (eventArgs.Cancel)
                return;

            // Both live video and playback are stopped without events before the new playback
            // opens.
            LiveVideoStopSilent(video);
            PlaybackStopSilent(video);

            int iterations = 0;
            bool success = false;
            // A failed try on the alternate stream switches to the main stream and retries the
            // same time without counting the attempt; after that, each failure moves one minute
            // earlier. For example, seeking 10:00 on the main stream tries 10:00 through 9:51, and
            // time ends at 9:50, which is the value the failure message shows.
            while (iterations < 10)
            {
                success = this.DoSeekForRange_V40(video, time);
                if (success)
                    break;

                if (video.IsAlternateStream)
                {
                    video.IsAlternateStream = false;
                    continue;
                } 
                time = time.Subtract(TimeSpan.FromMinutes(1));
                iterations++;
            }

            if (!success)
            {
                LiveVideoShow(video);

                string seekMessage = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
                string hikMessage = HikvisionDriver.GetErrorMessage();
                if (!string.IsNullOrEmpty(hikMessage))
                    seekMessage += string.Format(" ({0})", hikMessage);

                FireCommandVideoFailed(video, Command.PlaybackSeek, seekMessage);
                return;
            }

            this.FireVideoOpened(video, ConnectionType.Playback);
            FireCommandVideoCompleted(video, Command.PlaybackSeek);
        }

        /// <summary>
        /// Resumes normal forward playback. Local files turn on sound and start the player in the
        /// video's display window. Device playback returns without effect while live or without a
        /// handle, and otherwise drops a fast-forward multiplier back to normal speed. Virtual
        /// streams stop before the state change and get no completion event.
        /// </summary>
        public override void PlaybackPlay(Video video)
        {
            var camera = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                int port = camera.FileData.LocalFilePort;
                HikvisionInterop.PlayM4_PlaySound(port); // always let us hear what is going on

                if (!HikvisionInterop.PlayM4_Play(port, video.DisplayHandle))
                {
                    HandleError("SDK call failed: PlayM4_Play");
                    return;
                }
            }
            else
            {
                if (IsLive(video))
                    return;

                if (camera.PlaybackHandle < 0)
                    return;
                
                // PlayNormal is sent only when the multiplier is above 1; the multiplier is reset
                // either way.
                if (camera.ForwardMultiplier > 1.0f && !HikvisionInterop.NET_DVR_PlayBackControl(camera.PlaybackHandle, (int)PlaybackCommand.PlayNormal, 0, IntPtr.Zero))
                        this.HandleError();

                camera.ForwardMultiplier = 1.0f;
            }

            if (video.Camera.IsVirtualStream) { return; }

            SetVideoState(video, VideoState.PlaybackPlaying);
            camera.IsReversePlay = false;
            // After the state change, audio input, POS text and the analytics display are applied
            // again for the playing video.
            AudioInputEnable(video, video.IsAudioInputEnabled);
            if (camera.PosTextMode != PosMode.Disabled)
                ShowPosText(camera);
            HandleAnalyticsDisplayRule(camera);
            FireCommandVideoCompleted(video, Command.PlaybackPlay);
        }

        /// <summary>
        /// When reversing, switches the device stream forward first and marks the video paused, so
        /// base.PlaybackResume runs on a paused, forward video. A missing handle returns at once,
        /// and a failed switch logs a warning and returns; neither calls the base.
        /// </summary>
        public override void PlaybackResume(Video video)
        {
            var camera = this.GetCameraData(video);

            if (camera.IsReversePlay)
            {
                try
                {
                    // Error check.
                    if (camera.PlaybackHandle < 0)
                        return;

                    if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayForward, IntPtr.Zero, 0, IntPtr.Zero, 0))
                        throw new Exception("PlaybackResume - SDK call failed: " + HikvisionDriver.GetErrorMessage());

                    SetVideoState(video, VideoState.PlaybackPaused);
                    camera.IsReversePlay = false;
                }
                catch (Exception ex)
                {
                    FireLogWarning(ex.Message);
                    return;
                }
            }

            base.PlaybackResume(video);
        }

        /// <summary>
        /// Leaves reverse playback before the base class steps one frame forward; a failed switch
        /// is logged, and the base step still runs.
        /// </summary>
        public override void PlaybackFrameNext(Video video)
        {
            var camera = GetCameraData(video);

            if (camera.IsReversePlay)
            {
                // Error check.
                if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PlayForward, IntPtr.Zero, 0, IntPtr.Zero, 0))
                    FireLogWarning("PlaybackFrameNext - SDK call failed: " + HikvisionDriver.GetErrorMessage());

                SetVideoState(video, VideoState.PlaybackFrameNext);
                camera.IsReversePlay = false;
            }

            base.PlaybackFrameNext(video);
        }

        /// <summary>
        /// Pauses local or device playback and marks the video paused. For the device, a position
        /// below 100 sends Pause, and at or past the end Stop is sent instead. A missing device
        /// handle returns without changing state.
        /// </summary>
        public override void PlaybackPause(Video video)
        {
            var camera = GetCameraData(video);

            if (video.IsLocalFilePlayback)
            {
                HikvisionInterop.PlayM4_Pause(camera.FileData.LocalFilePort, 1);
            }
            else
            { 
                if (camera.PlaybackHandle < 0)
                    return;

                if (this.GetPlaybackPosition(video) < 100)
                {
                    if (!HikvisionInterop.NET_DVR_PlayBackControl(camera.PlaybackHandle, (int)PlaybackCommand.Pause, 0, IntPtr.Zero))
                        this.HandleError("Play Pause - ");
                }
                else
                {
                    // At the end of the clip, Stop (code 2) is sent instead of PLAYPAUSE.
                    if (!HikvisionInterop.NET_DVR_PlayBackControl(camera.PlaybackHandle, (int)PlaybackCommand.Stop, 0, IntPtr.Zero))
                        this.HandleError("Play Pause - ");
                }
            } 

            SetVideoState(video, VideoState.PlaybackPaused);
            FireCommandVideoCompleted(video, Command.PlaybackPause);
        }

        /// <summary>
        /// Get current position of the playing back video.
        /// </summary>
        /// <param name="video"></param>
        /// <returns>Current position value of the video, 0 - 100</returns>
        protected override int GetPlaybackPosition(Video video)
        {
            var camera = GetCameraData(video);

            int position = 0;
            IntPtr lpOutBuffer = IntPtr.Zero;
            int sizeOfInt32 = Marshal.SizeOf(typeof(Int32));
            try
            {
                lpOutBuffer = Marshal.AllocHGlobal(sizeOfInt32);

                // The position is read with the V40 control command into a four-byte buffer. A
                // failed read logs a warning and yields 100 in forward play and 0 in reverse, so
                // callers treat it as the end in the current direction. A successful 100 while
                // reversing becomes 99, so checks for exactly 100 do not treat it as the end.
                if (!HikvisionInterop.NET_DVR_PlayBackControl_V40(camera.PlaybackHandle, (int)PlaybackCommand.PositionGet, IntPtr.Zero, 0, lpOutBuffer, sizeOfInt32))
                {
                    FireLogWarning("GetPlaybackPosition failed: " + HikvisionDriver.GetErrorMessage());
                    if (!camera.IsReversePlay)
                        position = 100;
                }
                else
                {
                    position = (int)Marshal.PtrToStructure(lpOutBuffer, typeof(Int32));
                    if (position == 100 && camera.IsReversePlay)
                        position--;
                }

                return position;
            }
            finally
            {
                Marshal.FreeHGlobal(lpOutBuffer);
            }
        }

        #region Text Overlay
        /// <summary>
        /// Get a text overlay configuration for any Network DVR or Non-Analog IP Camera.
        /// </summary>
        /// <param name="channelIndex">channel index</param>
        /// <param name="maxTextoverlay">maximum text overlay count</param>
        /// <returns></returns>
        protected List<CameraTextOverlay> GetConfigurationForMaxTextOverlay(int channelIndex, int maxTextoverlay)
        {
            List<CameraTextOverlay> configurationList = new List<CameraTextOverlay>();
            int size = Marshal.SizeOf(typeof(NET_DVR_SHOWSTRING_V30));
            IntPtr pShowString = IntPtr.Zero;
            try
            {
                pShowString = Marshal.AllocHGlobal(size);
                uint lpBytesReturned;
                // On a failed read, a warning is logged and the empty list is returned.
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(this._userId, (uint)DeviceConfigCommand.NET_DVR_GET_SHOWSTRING_V30, channelIndex, pShowString, (uint)size, out lpBytesReturned))
                {
                    this.FireLogWarning("GetConfigurationForTextOverlay_V30 - SDK call failed cannot get Text Overlay Configuration: " + HikvisionDriver.GetErrorMessage());
                }
                else
                {
                    NET_DVR_SHOWSTRING_V30 showString = (NET_DVR_SHOWSTRING_V30)Marshal.PtrToStructure(pShowString, typeof(NET_DVR_SHOWSTRING_V30));
                    // The first maxTextoverlay entries become overlays named String 1, String 2
                    // and so on, with position and on/off state copied over; stringInfos must hold
                    // at least that many entries.
                    for (int textIndex = 0; textIndex < maxTextoverlay; textIndex++)
                    {
                        NET_DVR_SHOWSTRINGINFO showStringIndex = showString.stringInfos[textIndex];
                        bool isEnabled = (showStringIndex.ShowString == 1);
                        int positionX = showStringIndex.ShowStringTopLeftX;
                        int positionY = showStringIndex.ShowStringTopLeftY;

                        string textMsg;
                        // The text runs to the first zero byte, or spans the whole field when
                        // there is none, and is decoded as ASCII.
                        if (Array.IndexOf(showStringIndex.Text, (byte)0) != -1)
                            textMsg = Encoding.ASCII.GetString(showStringIndex.Text, 0, Array.IndexOf(showStringIndex.Text, (byte)0));
                        else
                            textMsg = Encoding.ASCII.GetString(showStringIndex.Text, 0, showStringIndex.Text.Length);
                        configurationList.Add(new CameraTextOverlay(string.Format("String {0}", textIndex + 1), isEnabled, positionX, positionY, textMsg));
                    }
                }
                return configurationList;
            }
            finally
            {
                Marshal.FreeHGlobal(pShowString);
            }
        }
        /// <summary>
        /// Get a text overlay configuration for Network DVR device or Non-Analog IP Camera
        /// </summary>
        /// <param name="channelIndex">channel index</param>
        /// <returns></returns>
        public override List<CameraTextOverlay> GetConfigurationForTextOverlay_V30(int channelIndex)
        {
            int maxTextoverlay;
            // NetworkDvr and NetworkNvr devices read six overlays, Tvn50 reads four, and any other
            // type reads eight.
            switch (Device.Type)
            {
                case DeviceType.NetworkDvr:
                case DeviceType.NetworkNvr:
                    maxTextoverlay = 6;
                    break;
                case DeviceType.Tvn50:
                    maxTextoverlay = 4;
                    break;
                default:
                    maxTextoverlay = 8;
                    break;
            }

            return GetConfigurationForMaxTextOverlay(channelIndex, maxTextoverlay);
        }
        #endregion

        /// <summary>
        /// Reads the alarm audio config for channel 0. On failure HandlingErrorMessage runs and the
        /// default-constructed structure is returned.
        /// </summary>
        public NET_DVR_ALARM_AUDIO_CFG GetAlarmAudioConfig()
        {
            NET_DVR_ALARM_AUDIO_CFG AlarmAudioCfgParam = new NET_DVR_ALARM_AUDIO_CFG();

            int size = Marshal.SizeOf(typeof(NET_DVR_ALARM_AUDIO_CFG));
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(size);
                uint returnSize;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_ALARM_AUDIO_CFG, 0, ptrStruct,(uint)size, out returnSize))
                {
                    this.HandlingErrorMessage();
                }
                else
                {
                    AlarmAudioCfgParam = (NET_DVR_ALARM_AUDIO_CFG)Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_ALARM_AUDIO_CFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
            return AlarmAudioCfgParam;
        }

        /// <summary>
        /// Writes the alarm audio config; a failure is logged as a warning and not thrown.
        /// </summary>
        public void SetAlarmAudioConfiguration(NET_DVR_ALARM_AUDIO_CFG config)
        {
            IntPtr ptrSettings = IntPtr.Zero;
            try
            {
                int size = Marshal.SizeOf(config);
                ptrSettings = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(config, ptrSettings, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_ALARM_AUDIO_CFG, 0, ptrSettings, (uint)size))
                {
                    string errorMessage = "Cannot set NET_DVR_ALARM_AUDIO_CFG: " + HikvisionDriver.GetErrorMessage();
                    this.FireLogWarning(errorMessage);
                }
            }
            finally
            {
                // Free the hglobal memory we took for the unmanaged structure
                Marshal.FreeHGlobal(ptrSettings);
            }
        }

        /// <summary>
        /// Starts an audio file upload; a negative SDK handle logs the file path together with the
        /// SDK error, and the returned handle is not stored.
        /// </summary>
        public void AudioFileUpload(NET_DVR_UPLOAD_PARAM uploadParam)
        {
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal( Marshal.SizeOf(uploadParam));
                Marshal.StructureToPtr(uploadParam, ptrStruct, false);

                if (HikvisionInterop.NET_DVR_StartUploadFile(_userId, ptrStruct) < 0)
                {
                    string errorMessage = string.Format("Cannot upload audio file {0}: ", uploadParam.AudioFilePath);
                    this.FireLogWarning(errorMessage + HikvisionDriver.GetErrorMessage());
                }

            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
        }

        /// <summary>
        /// Reads the network disk configuration; on failure HandlingErrorMessage runs and a default
        /// structure is returned.
        /// </summary>
        public NET_DVR_NET_DISKCFG GetNeworkStorageConfig()
        {
            NET_DVR_NET_DISKCFG netDiskCfgParam = new NET_DVR_NET_DISKCFG();

            int size = Marshal.SizeOf(typeof(NET_DVR_NET_DISKCFG));
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(size);
                uint returnSize;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_NET_DISKCFG, 0, ptrStruct,(uint)size, out returnSize))
                {
                    this.HandlingErrorMessage();
                }
                else
                {
                    netDiskCfgParam = (NET_DVR_NET_DISKCFG)Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_NET_DISKCFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
            return netDiskCfgParam;
        }

        /// <summary>
        /// Writes the network disk configuration as given; a failure is only logged.
        /// </summary>
        public void SetNetworkStorageConfiguration(NET_DVR_NET_DISKCFG config)
        {
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                int size = Marshal.SizeOf(config);
                ptrStruct = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(config, ptrStruct, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_NET_DISKCFG, 0, ptrStruct,(uint)size))
                {
                    string errorMessage = "Cannot set NET_DVR_SET_NET_DISKCFG: " + HikvisionDriver.GetErrorMessage();
                    this.FireLogWarning(errorMessage);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
        }

        /// <summary>
        /// Reads the telnet settings into a default structure, which stays default when the read
        /// fails.
        /// </summary>
        public NET_DVR_TELNET_CFG GetNeworkTelnetConfiguration()
        {
            NET_DVR_TELNET_CFG netTelnetCfgParam = new NET_DVR_TELNET_CFG();

            int size = Marshal.SizeOf(typeof(NET_DVR_TELNET_CFG));
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(size);
                uint returnSize;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_TELNET_CFG, 0, ptrStruct,(uint)size, out returnSize))
                {
                    this.HandlingErrorMessage();
                }
                else
                {
                    netTelnetCfgParam = (NET_DVR_TELNET_CFG)Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_TELNET_CFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
            return netTelnetCfgParam;
        }

        /// <summary>
        /// Writes the telnet settings. ConfigurationDeviceSet calls this only when the enable flag
        /// changed, while the bulk save calls it on every device that supports telnet.
        /// </summary>
        public void SetNetworkTelnetConfiguration(NET_DVR_TELNET_CFG config)
        {
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                int size = Marshal.SizeOf(config);
                ptrStruct = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(config, ptrStruct, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_TELNET_CFG, 0, ptrStruct,(uint)size))
                {
                    string errorMessage = "Cannot set NET_DVR_TELNET_CFG: " + HikvisionDriver.GetErrorMessage();
                    this.FireLogWarning(errorMessage);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
        }

        /// <summary>
        /// Reads the system date-time configuration for the advanced system block.
        /// </summary>
        public NET_DVR_SYSTEM_DATETIME_CFG GetSystemDateTimeConfig()
        {
            NET_DVR_SYSTEM_DATETIME_CFG SysDateTimeCfgParam = new NET_DVR_SYSTEM_DATETIME_CFG();

            int size = Marshal.SizeOf(typeof(NET_DVR_SYSTEM_DATETIME_CFG));
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(size);
                uint returnSize;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_SYSTEM_DATETIME_CFG, 0, ptrStruct,(uint)size, out returnSize))
                {
                    this.HandlingErrorMessage();
                }
                else
                {
                    SysDateTimeCfgParam = (NET_DVR_SYSTEM_DATETIME_CFG)Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_SYSTEM_DATETIME_CFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
            return SysDateTimeCfgParam;
        }

        /// <summary>
        /// Writes the system date-time configuration; a failure is logged.
        /// </summary>
        public void SetSystemDateTimeConfig(NET_DVR_SYSTEM_DATETIME_CFG config)
        {
            IntPtr ptrSettings = IntPtr.Zero;
            try
            {
                int size = Marshal.SizeOf(config);
                ptrSettings = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(config, ptrSettings, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_SYSTEM_DATETIME_CFG, 0, ptrSettings, (uint)size))
                {
                    string errorMessage = "Cannot set NET_DVR_SYSTEM_DATETIME_CFG: " + HikvisionDriver.GetErrorMessage();
                    this.FireLogWarning(errorMessage);
                }
            }
            finally
            {
                // Free the hglobal memory we took for the unmanaged structure
                Marshal.FreeHGlobal(ptrSettings);
            }
        }

        /// <summary>
        /// Reads the automatic backup configuration that is stored as SystemAutoArchive.
        /// </summary>
        public NET_DVR_AUTOBACKUP_CFG_V30 GetSystemAutoArchiveConfig()
        {
            NET_DVR_AUTOBACKUP_CFG_V30 AutoBackUpCfgParam = new NET_DVR_AUTOBACKUP_CFG_V30();

            int size = Marshal.SizeOf(typeof(NET_DVR_AUTOBACKUP_CFG_V30));
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(size);
                uint returnSize;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_AUTOBACKUP_CFG_V30, 0, ptrStruct,(uint)size, out returnSize))
                {
                    this.HandlingErrorMessage();
                }
                else
                {
                    AutoBackUpCfgParam = (NET_DVR_AUTOBACKUP_CFG_V30)Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_AUTOBACKUP_CFG_V30));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
            return AutoBackUpCfgParam;
        }

        /// <summary>
        /// Writes the automatic backup configuration; errors are logged.
        /// </summary>
        public void SetSystemAutoArchiveConfig(NET_DVR_AUTOBACKUP_CFG_V30 config)
        {
            IntPtr ptrSettings = IntPtr.Zero;
            try
            {
                int size = Marshal.SizeOf(config);
                ptrSettings = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(config, ptrSettings, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_AUTOBACKUP_CFG_V30, 0, ptrSettings, (uint)size))
                {
                    string errorMessage = "Cannot set NET_DVR_AUTOBACKUP_CFG_V30: " + HikvisionDriver.GetErrorMessage();
                    this.FireLogWarning(errorMessage);
                }
            }
            finally
            {
                // Free the hglobal memory we took for the unmanaged structure
                Marshal.FreeHGlobal(ptrSettings);
            }
        }

        /// <summary>
        /// Reads the N+1 work mode configuration; on failure HandlingErrorMessage runs and a
        /// default structure is returned.
        /// </summary>
        public NET_DVR_N_PLUS_ONE_WORK_MODE_CFG GetHotSpareWorkModeConfig()
        {
            NET_DVR_N_PLUS_ONE_WORK_MODE_CFG AutoBackUpCfgParam = new NET_DVR_N_PLUS_ONE_WORK_MODE_CFG();

            int size = Marshal.SizeOf(typeof(NET_DVR_N_PLUS_ONE_WORK_MODE_CFG));
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(size);
                uint returnSize;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_N_PLUS_ONE_WORK_MODE, 0, ptrStruct,(uint)size, out returnSize))
                {
                    this.HandlingErrorMessage();
                }
                else
                {
                    AutoBackUpCfgParam = (NET_DVR_N_PLUS_ONE_WORK_MODE_CFG)Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_N_PLUS_ONE_WORK_MODE_CFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
            return AutoBackUpCfgParam;
        }

        /// <summary>
        /// Writes the N+1 work mode configuration; ConfigurationDeviceSet calls this when the
        /// hot-spare mode changed.
        /// </summary>
        public void SetSystemHotSpareWorkModeConfig(NET_DVR_N_PLUS_ONE_WORK_MODE_CFG config)
        {
            IntPtr ptrSettings = IntPtr.Zero;
            try
            {
                int size = Marshal.SizeOf(config);
                ptrSettings = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(config, ptrSettings, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_N_PLUS_ONE_WORK_MODE, 0, ptrSettings, (uint)size))
                {
                    string errorMessage = "Cannot set NET_DVR_N_PLUS_ONE_WORK_MODE_CFG: " + HikvisionDriver.GetErrorMessage();
                    this.FireLogWarning(errorMessage);
                }
            }
            finally
            {
                // Free the hglobal memory we took for the unmanaged structure
                Marshal.FreeHGlobal(ptrSettings);
            }
        }

        /// <summary>
        /// Reads the device's record time structure. Unlike the other getters here, a failure is
        /// logged through FireLogWarning rather than HandlingErrorMessage, and the default
        /// structure is returned.
        /// </summary>
        public override NET_DVR_RECORD_TIME GetDeviceRecordTime()
        {
            NET_DVR_RECORD_TIME recordTimeCfgParam = new NET_DVR_RECORD_TIME();

            int size = Marshal.SizeOf(typeof(NET_DVR_RECORD_TIME));
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(size);
                uint returnSize;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_RECORD_TIME, 0, ptrStruct,(uint)size, out returnSize))
                {
                    this.FireLogWarning("GetDeviceRecordTime - SDK call failed. Couldn't retrieve Device Configuration: " + HikvisionDriver.GetErrorMessage());
                }
                else
                {
                    recordTimeCfgParam = (NET_DVR_RECORD_TIME)Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_RECORD_TIME));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
            return recordTimeCfgParam;
        }


        /// <summary>
        /// Gets Internal PoE Video source status.
        /// </summary>
        /// <param name="channelIndex">Index of PoE channel</param>
        /// <returns></returns>
        public NET_DVR_POE_CHANNEL_ADD_MODE GetPoEChannelAddMode(int channelIndex)
        {
            // A failed read is silent: the default-constructed structure is returned with no log
            // entry.
            NET_DVR_POE_CHANNEL_ADD_MODE ptz = new NET_DVR_POE_CHANNEL_ADD_MODE();
            int size = Marshal.SizeOf(typeof(NET_DVR_POE_CHANNEL_ADD_MODE));
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(size);
                uint returnSize;
                if (HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_POE_CHANNEL_ADD_MODE, channelIndex, ptrStruct, (uint)size, out returnSize))
                {
                    ptz = (NET_DVR_POE_CHANNEL_ADD_MODE)Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_POE_CHANNEL_ADD_MODE));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
            return ptz;
        }

        /// <summary>
        /// Sets the internal PoE channel mode: Manual, Auto, Plug-in.
        /// </summary>
        /// <param name="config"></param>
        /// <param name="channelIndex"></param>
        public void SetPoEChannelAddMode(NET_DVR_POE_CHANNEL_ADD_MODE config, int channelIndex)
        {
            IntPtr ptrSettings = IntPtr.Zero;
            try
            {
                int size = Marshal.SizeOf(config);
                ptrSettings = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(config, ptrSettings, false);

                // The channel index goes to the SDK as given, and a failure is logged.
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_POE_CHANNEL_ADD_MODE, channelIndex, ptrSettings, (uint)size))
                    this.FireLogWarning("Cannot set NET_DVR_POE_CHANNEL_ADD_MODE: " + HikvisionDriver.GetErrorMessage());
            }
            finally
            {
                Marshal.FreeHGlobal(ptrSettings);
            }
        }

        /// <summary>
        /// Reads the PoE port power modes for the whole device, using channel 0.
        /// </summary>
        public NET_DVR_PORTPOWERMODE GetPortPowerMode()
        {
            NET_DVR_PORTPOWERMODE channel = new NET_DVR_PORTPOWERMODE();
            int size = Marshal.SizeOf(typeof(NET_DVR_PORTPOWERMODE));
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(size);
                uint returnSize;
                if (HikvisionInterop.NET_DVR_GetDVRConfig(this._userId, (uint)DeviceConfigCommand.NET_DVR_GET_PORTPOWERMODE, 0, ptrStruct, (uint)size, out returnSize))
                    channel = (NET_DVR_PORTPOWERMODE)Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_PORTPOWERMODE));
                else
                    this.HandlingErrorMessage();
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
            return channel;
        }

        /// <summary>
        /// Writes the port power modes; SetPSEConfig calls this only when IsPowerChanged reports a
        /// difference.
        /// </summary>
        public void SetPortPowerMode(NET_DVR_PORTPOWERMODE config)
        {
            IntPtr ptrSettings = IntPtr.Zero;
            try
            {
                int size = Marshal.SizeOf(config);
                ptrSettings = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(config, ptrSettings, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_PORTPOWERMODE, 0, ptrSettings, (uint)size))
                    this.FireLogWarning("Cannot set NET_DVR_PORTPOWERMODE: " + HikvisionDriver.GetErrorMessage());
            }
            finally
            {
                Marshal.FreeHGlobal(ptrSettings);
            }

        }

        /// <summary>
        /// Reads the internal PoE configuration with channel argument −1, the same value the setter
        /// passes.
        /// </summary>
        public NET_DVR_POE_CFG GetInternalPoEIPAddress()
        {
            NET_DVR_POE_CFG channel = new NET_DVR_POE_CFG();
            int size = Marshal.SizeOf(typeof(NET_DVR_POE_CFG));
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(size);
                uint returnSize;
                if (HikvisionInterop.NET_DVR_GetDVRConfig(this._userId, (uint)DeviceConfigCommand.NET_DVR_GET_POE_CFG, -1, ptrStruct, (uint)size, out returnSize))
                    channel = (NET_DVR_POE_CFG)Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_POE_CFG));
                else
                    this.HandlingErrorMessage();
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
            return channel;
        }

        /// <summary>
        /// Writes the internal PoE configuration with channel −1; failures are logged.
        /// </summary>
        public void SetInternalPoEIPAddress(NET_DVR_POE_CFG config)
        {
            IntPtr config_ptr = IntPtr.Zero;
            try
            {
                int config_size = Marshal.SizeOf(config);
                config_ptr = Marshal.AllocHGlobal(config_size);

                Marshal.StructureToPtr(config, config_ptr, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_POE_CFG, -1, config_ptr, (uint)config_size))
                    this.FireLogWarning("Cannot set NET_DVR_POE_CFG: " + HikvisionDriver.GetErrorMessage());
            }
            finally
            {
                Marshal.FreeHGlobal(config_ptr);
            }
        }

        /// <summary>
        /// Reads the RTSP settings through the SDK's dedicated RTSP call rather than the generic
        /// config getter.
        /// </summary>
        public NET_DVR_RTSPCFG GetNetworkRtspPort()
        {
            NET_DVR_RTSPCFG RtspCfgParam = new NET_DVR_RTSPCFG();

            int size = Marshal.SizeOf(typeof(NET_DVR_RTSPCFG));
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(size);

                if (!HikvisionInterop.NET_DVR_GetRtspConfig(_userId, 0, ptrStruct,(uint)size))
                {
                    this.HandlingErrorMessage();
                }
                else
                {
                    RtspCfgParam = (NET_DVR_RTSPCFG)Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_RTSPCFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
            return RtspCfgParam;
        }

        /// <summary>
        /// Writes the RTSP settings through the dedicated RTSP call; failures are logged.
        /// </summary>
        public void SetNetworkRtspPort(NET_DVR_RTSPCFG config)
        {
            IntPtr ptrSettings = IntPtr.Zero;
            try
            {
                int size = Marshal.SizeOf(config);
                ptrSettings = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(config, ptrSettings, false);

                if (!HikvisionInterop.NET_DVR_SetRtspConfig(_userId, 0, ptrSettings,(uint)size))
                {
                    string errorMessage = "Cannot set NET_DVR_RTSPCFG: " + HikvisionDriver.GetErrorMessage();
                    this.FireLogWarning(errorMessage);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrSettings);
            }
        }

        /// <summary>
        /// Reads the screen output menu configuration, the same structure SetDeviceScreenResolution
        /// writes back.
        /// </summary>
        public NET_DVR_SCREEN_OUTPUTMENU_CFG GetDeviceScreenResolution()
        {
            NET_DVR_SCREEN_OUTPUTMENU_CFG ScreenOutputMenuCfgParam = new NET_DVR_SCREEN_OUTPUTMENU_CFG();

            int size = Marshal.SizeOf(typeof(NET_DVR_SCREEN_OUTPUTMENU_CFG));
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(size);
                uint returnSize;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_SCREEN_OUTPUTMENUCFG, 0, ptrStruct, (uint)size, out returnSize))
                {
                    this.HandlingErrorMessage();
                }
                else
                {
                    ScreenOutputMenuCfgParam = (NET_DVR_SCREEN_OUTPUTMENU_CFG)Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_SCREEN_OUTPUTMENU_CFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
            return ScreenOutputMenuCfgParam;
        }

        /// <summary>
        /// Writes the screen output configuration; failures are logged.
        /// </summary>
        public void SetDeviceScreenResolution(NET_DVR_SCREEN_OUTPUTMENU_CFG config)
        {
            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                int size = Marshal.SizeOf(config);
                ptrStruct = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(config, ptrStruct, false);

                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_SCREEN_OUTPUTMENUCFG, 0, ptrStruct, (uint)size))
                {
                    string errorMessage = "Cannot set NET_DVR_SET_SCREEN_OUTPUTMENUCFG: " + HikvisionDriver.GetErrorMessage();
                    this.FireLogWarning(errorMessage);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }
        }

        /// <summary>
        /// Reads the VCA detention settings with the list-style device config call, passing one
        /// channel-group input (its size, the channel and group 0) and one output buffer, with no
        /// status buffer. A failure runs HandlingErrorMessage and returns the default structure.
        /// </summary>
        public NET_DVR_VCA_DETION_CFG GetVcaDetentionCfg(int channel)
        {
            NET_DVR_VCA_DETION_CFG VcaDentionCfg = new NET_DVR_VCA_DETION_CFG();

            int size = Marshal.SizeOf(typeof(NET_DVR_VCA_DETION_CFG));
            NET_DVR_CHANNEL_GROUP channel_num = new NET_DVR_CHANNEL_GROUP();
            int input_size = Marshal.SizeOf(typeof(NET_DVR_CHANNEL_GROUP));
            channel_num.Size = input_size;
            channel_num.Channel = channel;
            channel_num.Group = 0;

            IntPtr output_ptr = IntPtr.Zero;
            IntPtr input_ptr = IntPtr.Zero;
            try
            {
                output_ptr = Marshal.AllocHGlobal(size);
                input_ptr = Marshal.AllocHGlobal(input_size);

                Marshal.StructureToPtr(channel_num, input_ptr, false);

                if (!HikvisionInterop.NET_DVR_GetDeviceConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_VCA_DETION_CFG, 1, input_ptr,(uint)input_size, IntPtr.Zero, output_ptr, (uint)size))
                {
                    this.HandlingErrorMessage();
                }
                else
                {
                    VcaDentionCfg = (NET_DVR_VCA_DETION_CFG)Marshal.PtrToStructure(output_ptr, typeof(NET_DVR_VCA_DETION_CFG));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(output_ptr);
                Marshal.FreeHGlobal(input_ptr);
            }
            return VcaDentionCfg;
        }

        /// <summary>
        /// Writes the VCA detention settings with the same one-entry channel-group input as the
        /// getter; a failure runs HandlingErrorMessage rather than logging a warning.
        /// </summary>
        public void SetVcaDetentionCfg(NET_DVR_VCA_DETION_CFG config, int channel)
        {
            int input_size = Marshal.SizeOf(typeof(NET_DVR_VCA_DETION_CFG));
            NET_DVR_CHANNEL_GROUP Channel_num = new NET_DVR_CHANNEL_GROUP();
            int Channel_size = Marshal.SizeOf(typeof(NET_DVR_CHANNEL_GROUP));
            Channel_num.Size = Channel_size;
            Channel_num.Channel = channel;
            Channel_num.Group = 0;
            IntPtr input_ptr = IntPtr.Zero;
            IntPtr Channel_ptr = IntPtr.Zero;
            try
            {
                input_ptr = Marshal.AllocHGlobal(input_size);
                Channel_ptr = Marshal.AllocHGlobal(Channel_size);

                Marshal.StructureToPtr(config, input_ptr, false);
                Marshal.StructureToPtr(Channel_num, Channel_ptr, false);

                if (!HikvisionInterop.NET_DVR_SetDeviceConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_SET_VCA_DETION_CFG, 1, Channel_ptr, (uint)Channel_size, IntPtr.Zero, input_ptr, (uint)input_size))
                {
                    this.HandlingErrorMessage();
                }
            }
            finally
            {
                Marshal.FreeHGlobal(input_ptr);
                Marshal.FreeHGlobal(Channel_ptr);
            }
        }

        /// <summary>
        /// Reads a custom protocol definition, passing customId where other calls pass a channel.
        /// </summary>
        public NET_DVR_CUSTOM_PROTOCAL GetCustomProtocolConfig(int customId)
        {
            NET_DVR_CUSTOM_PROTOCAL channel = new NET_DVR_CUSTOM_PROTOCAL();
            int size = Marshal.SizeOf(typeof(NET_DVR_CUSTOM_PROTOCAL));

            IntPtr ptrStruct = IntPtr.Zero;
            try
            {
                ptrStruct = Marshal.AllocHGlobal(size);

                uint returnSize;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(this._userId, (uint)DeviceConfigCommand.NET_DVR_GET_CUSTOM_PRO_CFG, customId, ptrStruct, (uint)size, out returnSize))
                    this.HandlingErrorMessage();
                else
                    channel = (NET_DVR_CUSTOM_PROTOCAL)Marshal.PtrToStructure(ptrStruct, typeof(NET_DVR_CUSTOM_PROTOCAL));
            }
            finally
            {
                Marshal.FreeHGlobal(ptrStruct);
            }

            return channel;
        }

        /// <summary>
        /// Returns the storage mode from a fresh V40 device config read through this driver's own
        /// connection, or 0 when that read returns null.
        /// </summary>
        public override int DeviceCurrentStorageMode(Device device)
        {
            NET_DVR_DEVICECFG_V40 deviceConfig = this.GetDeviceConfiguration_V40();
            if (deviceConfig != null)
                return deviceConfig.StorageMode;

            return 0;
        }
    }
}
