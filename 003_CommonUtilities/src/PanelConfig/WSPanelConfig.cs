/*
 * Downloads a panel's configuration through an IWebService client and keeps it in public fields
 * and integer-keyed dictionaries, which can also be written to and read back from a
 * SerializationInfo. GetConfig drives the download: it checks the service, logs in, fetches an
 * object count to size the progress range, then pulls each object kind through the generic
 * GetWSObjects pager, which keys items by an id read via reflection. Progress and cancellation go
 * through the inherited ProgressHandler and CancelHandler; cancellation surfaces as BreakEx and
 * failures as WSDownloadException. Revision lists taken before and after the download must match,
 * or the result is rejected.
 */
using CommonUtilities.AcsWebservices;
using CommonUtilities.Data;
using CommonUtilities.Diagnostics;
using CommonUtilities.Interfaces;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;

namespace CommonUtilities.PanelConfig
{
    /// <summary>
    /// With ISerializable, the protected constructor and GetObjectData decide which fields are
    /// stored, rather than the default field-by-field serialization.
    /// </summary>
    [Serializable]
    public class WSPanelConfig : BackgroundProcessable, ISerializable
    {
        //config values
        public string IP;
        public string user;
        public string pass;
        public bool ssl;
        public string fwRev;
        //PanelConfig structures
        public Controller Ctrl;
        public SystemInformation SysInfo;
        public TimeDate TimeInfo;
        public PinReaderConfig PinConfig;
        public EOLConfig EOL;
        public DoorDegradedModeOperation DoorDegrOp;
        public ObjectCount ObjCount;
        public Dictionary<Int32, Card> CardDict;
        public Dictionary<Int32, User> UserDict;
        public Dictionary<Int32, Device> DevDict;
        public Dictionary<Int32, IOBoard> IOBrdDict;
        public Dictionary<Int32, HolidayGroup> HolidayDict;
        public Dictionary<Int32, Schedule> SchedDict;
        public Dictionary<Int32, Area> AreaDict;
        public Dictionary<Int32, ReaderGroup> RdrGrpDict;
        public Dictionary<Int32, AccessGroup> AccGrpDict;
        public Dictionary<Int32, Reader> ReaderDict;
        public Dictionary<Int32, Input> InputDict;
        public Dictionary<Int32, Output> OutputDict;
        public Dictionary<Int32, Locale> LocaleDict;
        public Dictionary<Int32, AccessPoint> AccPntDict;
        public Dictionary<Int32, UserDefinedField> UserFldDict;
        public Dictionary<Int32, CardFormat> CardFmtDict;
        /// <summary>
        /// SysOptions maps each SystemOption's Key to its Value instead of using an integer key.
        /// </summary>
        public Dictionary<String, String> SysOptions;
        public Dictionary<Int32, Byte[]> PictureDict;
        /// <summary>
        /// Revision snapshots taken at the start and end of GetConfig; they are not serialized, so
        /// they are null after deserialization.
        /// </summary>
        public Dictionary<Int32, UIObjectRevision> RevDictPre;
        public Dictionary<Int32, UIObjectRevision> RevDictPost;


        //local things
        private IWebService _elrevexClient;
        private ILog _diag;
        /// <summary>
        /// _totalObjCount is the estimated number of items for the download and _currentObjCount
        /// the number received so far; NotifyProgress turns the pair into a percentage.
        /// </summary>
        private Int32 _totalObjCount;
        private Int32 _currentObjCount;
        private Int32 _lastReportedProgress;
        /// <summary>
        /// Phase codes passed to ProgressHandler before percentages start: DLP_Idle is -3, so
        /// DLP_Opening, DLP_Logging and DLP_Percent take -2, -1 and 0.
        /// </summary>
        public enum DL_Progress
        {
            DLP_Idle = -3,
            DLP_Opening,
            DLP_Logging,
            DLP_Percent
        }
        //delegates to generalize WS object download
        private delegate T WSGetObjectMethod<T>(String username, String password);
        /// <summary>
        /// Paged fetch, where count is the requested page size and offset is how many items were
        /// already received.
        /// </summary>
        private delegate T[] WSGetObjectsArrayMethod<T>(String username, String password, Int32 count, Int32 offset);


        public WSPanelConfig(      
            IWebService elrevexClient,
            String IP,
            String user,
            String pass
            )
        {
            // Initialize runs first and sets the client, logger and idle progress baseline; ssl
            // stays false until GetConfig reads it from the availability check.
            Initialize(elrevexClient);

            this.IP = IP;
            this.user = user; this.pass = pass;
        }

        //serialization stuff
        private void GetField<T>(SerializationInfo info, String name, out T obj)
        {
            obj = (T)info.GetValue(name, typeof(T));
        }
        private void AddDictField<K,T>(SerializationInfo info, Dictionary<K,T> dict)
        {
            // Each dictionary is stored under its value type's simple name, so CardDict goes under
            // "Card", SysOptions under "String" and PictureDict under "Byte[]"; every dictionary
            // needs a distinct value type, and GetDictField must use the same type arguments.
            info.AddValue(typeof(T).Name, dict);
        }
        private void GetDictField<K,T>(SerializationInfo info, out Dictionary<K,T> dict)
        {
            dict = (Dictionary<K,T>)info.GetValue(typeof(T).Name, typeof(Dictionary<K,T>));
        }
        protected WSPanelConfig(SerializationInfo info, StreamingContext context)
        {
            // A deserialized instance has no web service client; Initialize must be called again
            // with one before GetConfig can reach the panel.
            Initialize(null);

            // Values are looked up by name, so the reading order need not match GetObjectData;
            // fwRev and the revision snapshots are not restored.
            GetField<String>(info, "IP", out IP);

            GetField<Boolean>(info, "ssl", out ssl);
            GetField<String>(info, "user", out user);
            GetField<String>(info, "pass", out pass);

            GetField<Controller>(info, "Ctrl", out Ctrl);
            GetField<SystemInformation>(info, "SysInfo", out SysInfo);
            GetField<TimeDate>(info, "TimeInfo", out TimeInfo);
            GetField<PinReaderConfig>(info, "PinConfig", out PinConfig);
            GetField<EOLConfig>(info, "EOL", out EOL);
            GetField<DoorDegradedModeOperation>(info, "DoorDegrOp", out DoorDegrOp);
            GetField<ObjectCount>(info, "ObjectCount", out ObjCount);

            GetDictField<Int32, Card>(info, out CardDict);
            GetDictField<Int32, User>(info, out UserDict);
            GetDictField<Int32, Device>(info, out DevDict);
            GetDictField<Int32, IOBoard>(info, out IOBrdDict);
            GetDictField<Int32, HolidayGroup>(info, out HolidayDict);
            GetDictField<Int32, Schedule>(info, out SchedDict);
            GetDictField<Int32, Area>(info, out AreaDict);
            GetDictField<Int32, ReaderGroup>(info, out RdrGrpDict);
            GetDictField<Int32, AccessGroup>(info, out AccGrpDict);
            GetDictField<Int32, Reader>(info, out ReaderDict);
            GetDictField<Int32, Input>(info, out InputDict);
            GetDictField<Int32, Output>(info, out OutputDict);
            GetDictField<Int32, Locale>(info, out LocaleDict);
            GetDictField<Int32, AccessPoint>(info, out AccPntDict);
            GetDictField<Int32, UserDefinedField>(info, out UserFldDict);
            GetDictField<Int32, CardFormat>(info, out CardFmtDict);
            GetDictField<String, String>(info, out SysOptions);

            GetDictField<Int32, Byte[]>(info, out PictureDict);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("IP", IP);

            info.AddValue("ssl", ssl);
            info.AddValue("user", user);
            info.AddValue("pass", pass);

            info.AddValue("Ctrl", Ctrl);
            info.AddValue("SysInfo", SysInfo);
            info.AddValue("TimeInfo", TimeInfo);
            info.AddValue("PinConfig", PinConfig);
            info.AddValue("EOL", EOL);
            info.AddValue("DoorDegrOp", DoorDegrOp);
            // Stored under "ObjectCount" rather than the field name, and read back with that same
            // key.
            info.AddValue("ObjectCount", ObjCount);

            AddDictField(info, CardDict);
            AddDictField(info, UserDict);
            AddDictField(info, DevDict);
            AddDictField(info, IOBrdDict);
            AddDictField(info, HolidayDict);
            AddDictField(info, SchedDict);
            AddDictField(info, AreaDict);
            AddDictField(info, RdrGrpDict);
            AddDictField(info, AccGrpDict);
            AddDictField(info, ReaderDict);
            AddDictField(info, InputDict);
            AddDictField(info, OutputDict);
            AddDictField(info, LocaleDict);
            AddDictField(info, AccPntDict);
            AddDictField(info, UserFldDict);
            AddDictField(info, CardFmtDict);
            AddDictField(info, SysOptions);

            AddDictField(info, PictureDict);
        }

        public void Initialize(IWebService elrevexClient)
        {
            _elrevexClient = elrevexClient;
            _diag = Logger.Create(this);
            // Starting at DLP_Idle means the first computed percentage, even 0, differs from the
            // last reported value and is sent.
            _lastReportedProgress = (Int32)DL_Progress.DLP_Idle;
        }

        /// <summary>
        /// Pages through a web service list and returns its items keyed by id. getIdName names a
        /// parameterless method on T, such as a property getter like get_id, and getIdNameDeep an
        /// optional method on that method's return type, so cards are keyed by credential.id;
        /// getIdNameDeep needs getIdName. Without getIdName, items get sequential keys from 1.
        /// Paging stops on a null or empty page, or after one page when once is true.
        /// </summary>
        private Dictionary<Int32, T>
            GetWSObjects<T>(WSGetObjectsArrayMethod<T> method, String getIdName,
                            String getIdNameDeep = null, Int32 pageSize = 250, Boolean once = false)
        {
            Dictionary<Int32, T> dct = new Dictionary<Int32, T>();
            T[] objs = null;
            MethodInfo getIdInfo = null;
            MethodInfo getIdDeepInfo = null;
            Boolean breakOut = false;

            String objClassName = typeof(T).FullName;

            Int32 offset = 0;
            // auxId advances for every array slot, null items included, so keys follow positions
            // across all pages: if the second item is null, the third is still keyed 3.
            Int32 auxId = 1; //used if there is not id in method

            _diag.Info(String.Format("Get {0}", objClassName));

            if (getIdName != null) getIdInfo = typeof(T).GetMethod(getIdName);
            if (getIdNameDeep != null) getIdDeepInfo = getIdInfo.ReturnType.GetMethod(getIdNameDeep);

            do
            {
                try
                {
                    if (CancelHandler())
                    {
                        breakOut = true;
                        // This break leaves the do loop, and BreakEx is thrown after it.
                        break; //handled outside!
                    }
                
                    // pageSize is only the requested size; offset moves by however many items
                    // actually came back.
                    objs = method(user, pass, pageSize, offset);
                    
                    if (objs != null)
                    {
                        offset += objs.Length;
                        _diag.Info(String.Format(" get obj. count = {0}", objs.Length));
                        NotifyProgress(objs.Length);

                        foreach (T obj in objs)
                        {
                            if (obj != null)
                            {
                                Int32 Idx;
                                Object ret;
                                if (getIdInfo != null)
                                {
                                    ret = getIdInfo.Invoke(obj, null);
                                    if (getIdDeepInfo != null) ret = getIdDeepInfo.Invoke(ret, null);
                                    // The id must be an Int32 or this cast throws; that, like a
                                    // duplicate id in dct.Add, lands in the catch below and
                                    // becomes a WSDownloadException.
                                    Idx = (Int32)ret;
                                }
                                else Idx = auxId;

                                dct.Add(Idx, obj);
                            }
                            auxId++;
                        }
                    }
                    else break;
                }
                catch (Exception ex)
                {
                    // Every exception in the page loop, including one thrown by the fetch method,
                    // is logged and replaced by DL_LoadingError, so the original exception is not
                    // passed on.
                    _diag.Warn(String.Format("Caught an exception in GetWSObjects. Object {0}. Error - {1}", objClassName, ex.Message));
                    throw new WSDownloadException(WSDownloadException.DL_Errors.DL_LoadingError);
                }
            }
            while (objs.Length > 0 && !once);

            // Cancellation is raised only after leaving the loop, and the items gathered so far
            // are discarded.
            if (breakOut) throw new BreakEx();
            
            return dct;
        }
        private Dictionary<Int32, T>
            GetWSObjectsOnce<T>(WSGetObjectMethod<T[]> method, String getIdName,
                                String getIdNameDeep = null, Int32 pageSize = 250)
        {
            // Adapts an unpaged fetch to the pager: count and offset are ignored and once stops
            // after the first call, so pageSize has no effect on the request.
            return GetWSObjects<T>((u, p, c, o) =>
            {
                return method(u, p);
            }, getIdName, getIdNameDeep, pageSize, true);
        }
        private T GetWSObject<T>(WSGetObjectMethod<T[]> method)
        {
            // With no id method the single item is keyed 1; if the service returns no usable item,
            // FirstOrDefault yields a default pair and the result is default(T).
            return GetWSObjectsOnce<T>(method, null, null, 1).FirstOrDefault().Value;
        }
        private T GetWSObject<T>(WSGetObjectMethod<T> method)
        {
            // Wraps a single-object fetch in a one-element array; a null result is skipped by the
            // pager and ends as default(T).
            return GetWSObjectsOnce(
                new WSGetObjectMethod<T[]>( (u, p) => new T[] { method(u, p) } ),
                    null, null, 1).FirstOrDefault().Value;
        }

        /// <summary>
        /// Adds a page's item count and reports the percentage of _totalObjCount, capped at 100 and
        /// sent only when it changes: with a total of 400, receiving 100 then 150 items reports 25
        /// and then 62, since integer division drops the fraction. Nothing is reported while the
        /// total is zero or negative.
        /// </summary>
        private void NotifyProgress(Int32 count)
        {
            _currentObjCount += count;
            if (_totalObjCount > 0)
            {
                Int32 progress = (_currentObjCount * 100) / _totalObjCount;
                progress = progress > 100 ? 100 : progress;
                if (progress != _lastReportedProgress)
                {
                    _lastReportedProgress = progress;
                    ProgressHandler(progress, "");
                }
            }
        }

        private Dictionary<Int32, Byte[]> GetWSPictures(Boolean getImages)
        {
            // Reads UserDict, so it must run after users are downloaded; picture keys match user
            // keys.
            PictureDict = new Dictionary<Int32, byte[]>();
            Boolean breakOut = false;
            if (getImages)
            {
                
                WebClient webClient = new WebClient();
                String pictureName;
                foreach (KeyValuePair<Int32, User> pair in UserDict)
                {
                    pictureName = pair.Value.person.picture;
                    // Users without a picture name are skipped without a cancellation check.
                    if (!String.IsNullOrEmpty(pictureName))
                    {
                        String httpAddr = String.Empty;
                        try
                        {
                            if (CancelHandler())
                            {
                                breakOut = true;
                                break; //handled outside!
                            }

                            // The endpoint address, "pictures/" and the picture name are joined
                            // directly, with no separator added between them.
                            httpAddr = _elrevexClient.EndPointAddress + "pictures/" + pictureName;
                            PictureDict.Add(pair.Key, webClient.DownloadData(httpAddr));
                        }
                        catch (WebException ex)
                        {
                            //404 = picture not found
                            if (!ex.Message.Contains("404"))
                            {
                                String.Format("Exception occurred: {0}", ex.Message);
                                // A WebException whose message mentions 404 just leaves that user
                                // without a picture; any other WebException stops the download
                                // with DL_LoadingError. Exceptions of other types are not caught
                                // here.
                                _diag.Fatal(String.Format("Exception occurred: {0}", ex.Message));
                                throw new WSDownloadException(WSDownloadException.DL_Errors.DL_LoadingError);
                            }
                        }
                    }
                }
                if (breakOut) throw new BreakEx();
            }
            return PictureDict;
        }

        /// <summary>
        /// Returns true when every revision in RevDictPre has an entry with the same uiObjectId in
        /// RevDictPost whose revision and lastDroppedRevision both match; objects present only in
        /// RevDictPost do not make it false.
        /// </summary>
        private Boolean CompareRevs(Dictionary<Int32, UIObjectRevision> first,
                                    Dictionary<Int32, UIObjectRevision> second)
        {
            foreach (UIObjectRevision rev in RevDictPre.Values)
            {
                UIObjectRevision postRev;
                if (!RevDictPost.TryGetValue(rev.uiObjectId, out postRev))
                    return false;
                if (postRev.revision != rev.revision ||
                    postRev.lastDroppedRevision != rev.lastDroppedRevision)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the whole download in a fixed order, assigning each field as its data arrives; a
        /// run that throws partway leaves earlier fields updated and later ones untouched.
        /// </summary>
        public void GetConfig(Boolean getImages)
        {
            ProgressHandler((Int32)DL_Progress.DLP_Opening, "");
            try
            {
                // Any exception or false result from the availability check, which also fills
                // fwRev and ssl, becomes DL_UnableToOpenWS.
                if (!_elrevexClient.IsWebServiceAvailable(IP, out fwRev, true, out ssl))
                    throw new Exception();
            }
            catch { throw new WSDownloadException(WSDownloadException.DL_Errors.DL_UnableToOpenWS); }

            // Cancellation is checked once here between connecting and login; after that only the
            // pager and the picture loop check it.
            if (CancelHandler()) throw new BreakEx(); //handled outside!

            ProgressHandler((Int32)DL_Progress.DLP_Logging, "");
            try
            {
                User[] users = _elrevexClient.Login(user, pass);
                // A login that returns no users counts as a failure, like one that throws; the
                // returned users are not kept, and every later call passes user and pass again.
                if (users.Length <= 0)
                    throw new Exception();
            }
            catch { throw new WSDownloadException(WSDownloadException.DL_Errors.DL_UnableToLogin); }

            // From here ProgressHandler receives 0 to 100 percentages from NotifyProgress instead
            // of the negative phase codes.
            ProgressHandler((Int32)DL_Progress.DLP_Percent, "");

            ObjCount = GetWSObject<ObjectCount>(_elrevexClient.GetObjectCount);
            // Denominator for NotifyProgress, built from the panel's reported counts, with some
            // kinds counted twice, plus fixed constants; received items can exceed it, which the
            // 100 cap in NotifyProgress absorbs.
            _totalObjCount = 12 +
                              (Int32)ObjCount.CardCount + (Int32)ObjCount.ResultCount +
                              2 * (Int32)ObjCount.IoBoardCount + (Int32)ObjCount.AreaCount +
                              (Int32)ObjCount.ReaderCount + (Int32)ObjCount.ScheduleCount +
                              2 * (Int32)ObjCount.InputsCount + 2 * (Int32)ObjCount.OutputsCount +
                              2 * (Int32)ObjCount.AccessPointCount + (Int32)ObjCount.UserDefinedFieldsCount +
                              (Int32)ObjCount.CardFormatCount + 76;
            _currentObjCount = 0;
            
            // Snapshot taken before any other object is fetched, to be compared with RevDictPost
            // at the end.
            RevDictPre = GetWSObjectsOnce<UIObjectRevision>(_elrevexClient.GetUIObjectRevisions, "get_uiObjectId");


            // SystemInformation is fetched directly, so it goes through neither the pager's
            // exception wrapping nor its progress count.
            SysInfo = _elrevexClient.GetSystemInformation();
            TimeInfo = GetWSObject<TimeDate>(_elrevexClient.GetTimeDate);
            Ctrl = GetWSObject<Controller>(_elrevexClient.GetController);

            EOL = GetWSObject<EOLConfig>(_elrevexClient.GetEOLConfig);
            DoorDegrOp = GetWSObject<DoorDegradedModeOperation>(_elrevexClient.GetDoorDegrOp);
            PinConfig = GetWSObject<PinReaderConfig>(_elrevexClient.GetPinReaderConfig);

            // Cards and users are keyed by the id of their credential and person, and fetched 500
            // per page.
            CardDict = GetWSObjects<Card>(_elrevexClient.GetCards, "get_credential", "get_id", 500);
            UserDict = GetWSObjects<User>(_elrevexClient.GetUsers, "get_person", "get_id", 500);
            DevDict = GetWSObjects<Device>(_elrevexClient.GetDevices, "get_devID");

            // once limits this to a single request with page size 250.
            IOBrdDict = GetWSObjects<IOBoard>(_elrevexClient.GetIOBoards, "get_device", "get_devID", 250, true);
            RdrGrpDict = GetWSObjects<ReaderGroup>(_elrevexClient.GetReaderGroups, "get_id");
            AreaDict = GetWSObjects<Area>(_elrevexClient.GetAreas, "get_areaId");
            AccGrpDict = GetWSObjects<AccessGroup>(_elrevexClient.GetAccessGroups, "get_id");

            ReaderDict = GetWSObjects<Reader>(_elrevexClient.GetReaders, "get_device", "get_devID");
            HolidayDict = GetWSObjectsOnce<HolidayGroup>(_elrevexClient.GetHolidayGroups, "get_id");
            SchedDict = GetWSObjectsOnce<Schedule>(_elrevexClient.GetSchedules, "get_id");

            InputDict = GetWSObjects<Input>(_elrevexClient.GetInputs, "get_device", "get_devID");
            OutputDict = GetWSObjects<Output>(_elrevexClient.GetOutputs, "get_device", "get_devID");
            LocaleDict = GetWSObjects<Locale>(_elrevexClient.GetLocales, "get_id");

            AccPntDict = GetWSObjects<AccessPoint>(_elrevexClient.GetAccessPoints, "get_device", "get_devID");
            UserFldDict = GetWSObjectsOnce<UserDefinedField>(_elrevexClient.GetUserDefinedFields, "get_id");
            CardFmtDict = GetWSObjects<CardFormat>(_elrevexClient.GetCardFormats, "get_id");

            // System options have no id method, so the pager keys them 1, 2 and so on; the result
            // is then re-keyed by each option's Key, and a repeated Key makes ToDictionary throw.
            SysOptions = GetWSObjectsOnce<SystemOption>(_elrevexClient.GetSystemOptions, null).ToDictionary(p => p.Value.Key,
                                                                                              p => p.Value.Value);
            // Runs after UserDict is filled, because picture names come from the users.
            PictureDict = GetWSPictures(getImages);

            RevDictPost = GetWSObjectsOnce<UIObjectRevision>(_elrevexClient.GetUIObjectRevisions, "get_uiObjectId");
            // A difference means the panel's objects changed during the download, so the result is
            // rejected with DL_ConfChanged.
            if (!CompareRevs(RevDictPre, RevDictPost))
                // shouldn't really happen, but just in case if there were updates while we were downloading
                throw new WSDownloadException(WSDownloadException.DL_Errors.DL_ConfChanged);
        }
    }
}
