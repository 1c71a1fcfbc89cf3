namespace CommonUtilities.AcsWebservices {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ElrevexTypeClient : System.ServiceModel.ClientBase<ElrevexType>, ElrevexType {
        
        public ElrevexTypeClient() {
        }
        
        public ElrevexTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ElrevexTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ElrevexTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ElrevexTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetScheduledJobsResponse ElrevexType.GetScheduledJobs(GetScheduledJobsRequest1 request) {
            return base.Channel.GetScheduledJobs(request);
        }
        
        public ScheduledJob[] GetScheduledJobs(GetScheduledJobsRequest request, out UInteger[] deletedItems) {
            GetScheduledJobsRequest1 inValue = new GetScheduledJobsRequest1();
            inValue.request = request;
            GetScheduledJobsResponse retVal = ((ElrevexType)(this)).GetScheduledJobs(inValue);
            deletedItems = retVal.deletedItems;
            return retVal.ScheduledJobs;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyScheduledJobResponse ElrevexType.ModifyScheduledJob(ModifyScheduledJobRequest1 request) {
            return base.Channel.ModifyScheduledJob(request);
        }
        
        public uint ModifyScheduledJob(ModifyScheduledJobRequest request, out uint Revision) {
            ModifyScheduledJobRequest1 inValue = new ModifyScheduledJobRequest1();
            inValue.request = request;
            ModifyScheduledJobResponse retVal = ((ElrevexType)(this)).ModifyScheduledJob(inValue);
            Revision = retVal.Revision;
            return retVal.id;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RunScheduledJobResponse ElrevexType.RunScheduledJob(RunScheduledJobRequest1 request) {
            return base.Channel.RunScheduledJob(request);
        }
        
        public int RunScheduledJob(RunScheduledJobRequest request, out int EmailResults) {
            RunScheduledJobRequest1 inValue = new RunScheduledJobRequest1();
            inValue.request = request;
            RunScheduledJobResponse retVal = ((ElrevexType)(this)).RunScheduledJob(inValue);
            EmailResults = retVal.EmailResults;
            return retVal.ScheduledJobResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddNetworkShareResponse ElrevexType.AddNetworkShare(AddNetworkShareRequest1 request) {
            return base.Channel.AddNetworkShare(request);
        }
        
        public uint AddNetworkShare(AddNetworkShareRequest request, out uint Revision) {
            AddNetworkShareRequest1 inValue = new AddNetworkShareRequest1();
            inValue.request = request;
            AddNetworkShareResponse retVal = ((ElrevexType)(this)).AddNetworkShare(inValue);
            Revision = retVal.Revision;
            return retVal.id;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteNetworkShareResponse ElrevexType.DeleteNetworkShare(DeleteNetworkShareRequest1 request) {
            return base.Channel.DeleteNetworkShare(request);
        }
        
        public uint DeleteNetworkShare(DeleteNetworkShareRequest request, out uint Revision) {
            DeleteNetworkShareRequest1 inValue = new DeleteNetworkShareRequest1();
            inValue.request = request;
            DeleteNetworkShareResponse retVal = ((ElrevexType)(this)).DeleteNetworkShare(inValue);
            Revision = retVal.Revision;
            return retVal.id;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNetworkSharesResponse ElrevexType.GetNetworkShares(GetNetworkSharesRequest1 request) {
            return base.Channel.GetNetworkShares(request);
        }
        
        public NetworkShare[] GetNetworkShares(GetNetworkSharesRequest request, out UInteger[] deletedItems) {
            GetNetworkSharesRequest1 inValue = new GetNetworkSharesRequest1();
            inValue.request = request;
            GetNetworkSharesResponse retVal = ((ElrevexType)(this)).GetNetworkShares(inValue);
            deletedItems = retVal.deletedItems;
            return retVal.NetworkShares;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyNetworkShareResponse ElrevexType.ModifyNetworkShare(ModifyNetworkShareRequest1 request) {
            return base.Channel.ModifyNetworkShare(request);
        }
        
        public uint ModifyNetworkShare(ModifyNetworkShareRequest request, out uint Revision) {
            ModifyNetworkShareRequest1 inValue = new ModifyNetworkShareRequest1();
            inValue.request = request;
            ModifyNetworkShareResponse retVal = ((ElrevexType)(this)).ModifyNetworkShare(inValue);
            Revision = retVal.Revision;
            return retVal.id;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetScheduledJobHistoryResponse ElrevexType.GetScheduledJobHistory(GetScheduledJobHistoryRequest1 request) {
            return base.Channel.GetScheduledJobHistory(request);
        }
        
        public ScheduledJobHistory[] GetScheduledJobHistory(GetScheduledJobHistoryRequest request, out UInteger[] deletedItems) {
            GetScheduledJobHistoryRequest1 inValue = new GetScheduledJobHistoryRequest1();
            inValue.request = request;
            GetScheduledJobHistoryResponse retVal = ((ElrevexType)(this)).GetScheduledJobHistory(inValue);
            deletedItems = retVal.deletedItems;
            return retVal.ScheduledJobHistorys;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginResponse ElrevexType.Login(LoginRequest request) {
            return base.Channel.Login(request);
        }
        
        public User[] Login(string UserName, string Password) {
            LoginRequest inValue = new LoginRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            LoginResponse retVal = ((ElrevexType)(this)).Login(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateSessionResponse ElrevexType.CreateSession(CreateSessionRequest request) {
            return base.Channel.CreateSession(request);
        }
        
        public string CreateSession(string Username, string Password) {
            CreateSessionRequest inValue = new CreateSessionRequest();
            inValue.Username = Username;
            inValue.Password = Password;
            CreateSessionResponse retVal = ((ElrevexType)(this)).CreateSession(inValue);
            return retVal.session;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AuthenticateYubikeyResponse ElrevexType.AuthenticateYubikey(AuthenticateYubikeyRequest request) {
            return base.Channel.AuthenticateYubikey(request);
        }
        
        public System.Nullable<int> AuthenticateYubikey(string UserName, string Password, string YubikeyCode) {
            AuthenticateYubikeyRequest inValue = new AuthenticateYubikeyRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.YubikeyCode = YubikeyCode;
            AuthenticateYubikeyResponse retVal = ((ElrevexType)(this)).AuthenticateYubikey(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUsageStatisticsResponse ElrevexType.GetUsageStatistics(GetUsageStatisticsRequest request) {
            return base.Channel.GetUsageStatistics(request);
        }
        
        public UsageStatistics[] GetUsageStatistics(string UserName, string Password) {
            GetUsageStatisticsRequest inValue = new GetUsageStatisticsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetUsageStatisticsResponse retVal = ((ElrevexType)(this)).GetUsageStatistics(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserResponse ElrevexType.GetUser(GetUserRequest request) {
            return base.Channel.GetUser(request);
        }
        
        public User[] GetUser(string UserName, string Password, int id) {
            GetUserRequest inValue = new GetUserRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.id = id;
            GetUserResponse retVal = ((ElrevexType)(this)).GetUser(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddUserResponse ElrevexType.AddUser(AddUserRequest request) {
            return base.Channel.AddUser(request);
        }
        
        public RevisionStatus[] AddUser(string UserName, string Password, User user) {
            AddUserRequest inValue = new AddUserRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.user = user;
            AddUserResponse retVal = ((ElrevexType)(this)).AddUser(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyUserResponse ElrevexType.ModifyUser(ModifyUserRequest request) {
            return base.Channel.ModifyUser(request);
        }
        
        public RevisionStatus[] ModifyUser(string UserName, string Password, User user, int revision) {
            ModifyUserRequest inValue = new ModifyUserRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.user = user;
            inValue.revision = revision;
            ModifyUserResponse retVal = ((ElrevexType)(this)).ModifyUser(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteUserResponse ElrevexType.DeleteUser(DeleteUserRequest request) {
            return base.Channel.DeleteUser(request);
        }
        
        public RevisionStatus[] DeleteUser(string UserName, string Password, int id) {
            DeleteUserRequest inValue = new DeleteUserRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.id = id;
            DeleteUserResponse retVal = ((ElrevexType)(this)).DeleteUser(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserUISettingsResponse ElrevexType.GetUserUISettings(GetUserUISettingsRequest request) {
            return base.Channel.GetUserUISettings(request);
        }
        
        public UserUISettings[] GetUserUISettings(string UserName, string Password) {
            GetUserUISettingsRequest inValue = new GetUserUISettingsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetUserUISettingsResponse retVal = ((ElrevexType)(this)).GetUserUISettings(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyUserUISettingsResponse ElrevexType.ModifyUserUISettings(ModifyUserUISettingsRequest request) {
            return base.Channel.ModifyUserUISettings(request);
        }
        
        public System.Nullable<int> ModifyUserUISettings(string UserName, string Password, UserUISettings settings) {
            ModifyUserUISettingsRequest inValue = new ModifyUserUISettingsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.settings = settings;
            ModifyUserUISettingsResponse retVal = ((ElrevexType)(this)).ModifyUserUISettings(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUsersResponse ElrevexType.GetUsers(GetUsersRequest request) {
            return base.Channel.GetUsers(request);
        }
        
        public UserChanges[] GetUsers(string UserName, string Password, int count, int offset, int revision) {
            GetUsersRequest inValue = new GetUsersRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetUsersResponse retVal = ((ElrevexType)(this)).GetUsers(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUsersAsJSONResponse ElrevexType.GetUsersAsJSON(GetUsersAsJSONRequest1 request) {
            return base.Channel.GetUsersAsJSON(request);
        }
        
        public string GetUsersAsJSON(GetUsersAsJSONRequest request) {
            GetUsersAsJSONRequest1 inValue = new GetUsersAsJSONRequest1();
            inValue.request = request;
            GetUsersAsJSONResponse retVal = ((ElrevexType)(this)).GetUsersAsJSON(inValue);
            return retVal.response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FindUsersResponse ElrevexType.FindUsers(FindUsersRequest request) {
            return base.Channel.FindUsers(request);
        }
        
        public UserChanges[] FindUsers(string UserName, string Password, int count, int offset, int revision, FindQueryRequest find) {
            FindUsersRequest inValue = new FindUsersRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            inValue.find = find;
            FindUsersResponse retVal = ((ElrevexType)(this)).FindUsers(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveUserImageResponse ElrevexType.SaveUserImage(SaveUserImageRequest request) {
            return base.Channel.SaveUserImage(request);
        }
        
        public RevisionStatus[] SaveUserImage(string UserName, string Password, int userId, BinaryData binaryData, int revision) {
            SaveUserImageRequest inValue = new SaveUserImageRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.userId = userId;
            inValue.binaryData = binaryData;
            inValue.revision = revision;
            SaveUserImageResponse retVal = ((ElrevexType)(this)).SaveUserImage(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveSSLCertificateResponse ElrevexType.SaveSSLCertificate(SaveSSLCertificateRequest request) {
            return base.Channel.SaveSSLCertificate(request);
        }
        
        public System.Nullable<int> SaveSSLCertificate(string UserName, string Password, BinaryData binaryData) {
            SaveSSLCertificateRequest inValue = new SaveSSLCertificateRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.binaryData = binaryData;
            SaveSSLCertificateResponse retVal = ((ElrevexType)(this)).SaveSSLCertificate(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCSRResponse ElrevexType.CreateCSR(CreateCSRRequest request) {
            return base.Channel.CreateCSR(request);
        }
        
        public string CreateCSR(string UserName, string Password, CSR csr) {
            CreateCSRRequest inValue = new CreateCSRRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.csr = csr;
            CreateCSRResponse retVal = ((ElrevexType)(this)).CreateCSR(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateSelfSignedCertificateResponse ElrevexType.CreateSelfSignedCertificate(CreateSelfSignedCertificateRequest request) {
            return base.Channel.CreateSelfSignedCertificate(request);
        }
        
        public System.Nullable<int> CreateSelfSignedCertificate(string UserName, string Password) {
            CreateSelfSignedCertificateRequest inValue = new CreateSelfSignedCertificateRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            CreateSelfSignedCertificateResponse retVal = ((ElrevexType)(this)).CreateSelfSignedCertificate(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddCardResponse ElrevexType.AddCard(AddCardRequest request) {
            return base.Channel.AddCard(request);
        }
        
        public RevisionStatus[] AddCard(string UserName, string Password, Card card) {
            AddCardRequest inValue = new AddCardRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.card = card;
            AddCardResponse retVal = ((ElrevexType)(this)).AddCard(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyCardResponse ElrevexType.ModifyCard(ModifyCardRequest request) {
            return base.Channel.ModifyCard(request);
        }
        
        public RevisionStatus[] ModifyCard(string UserName, string Password, Card card, int revision) {
            ModifyCardRequest inValue = new ModifyCardRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.card = card;
            inValue.revision = revision;
            ModifyCardResponse retVal = ((ElrevexType)(this)).ModifyCard(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCardResponse ElrevexType.DeleteCard(DeleteCardRequest request) {
            return base.Channel.DeleteCard(request);
        }
        
        public RevisionStatus[] DeleteCard(string UserName, string Password, int id) {
            DeleteCardRequest inValue = new DeleteCardRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.id = id;
            DeleteCardResponse retVal = ((ElrevexType)(this)).DeleteCard(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardsResponse ElrevexType.GetCards(GetCardsRequest request) {
            return base.Channel.GetCards(request);
        }
        
        public CardChanges[] GetCards(string UserName, string Password, int count, int offset, int revision) {
            GetCardsRequest inValue = new GetCardsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetCardsResponse retVal = ((ElrevexType)(this)).GetCards(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FindCardsResponse ElrevexType.FindCards(FindCardsRequest request) {
            return base.Channel.FindCards(request);
        }
        
        public CardChanges[] FindCards(string UserName, string Password, int count, int offset, int revision, FindQueryRequest find) {
            FindCardsRequest inValue = new FindCardsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            inValue.find = find;
            FindCardsResponse retVal = ((ElrevexType)(this)).FindCards(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetObjectCountResponse ElrevexType.GetObjectCount(GetObjectCountRequest request) {
            return base.Channel.GetObjectCount(request);
        }
        
        public uint GetObjectCount(string UserName, string Password, out uint cardCount, out uint floorGroupCount, out uint compassDESDERCount, out uint compassDECCount, out uint ioBoardCount, out uint readerCount, out uint accessPointCount, out uint scheduleCount, out uint accessLevelCount, out uint holidayGroupCount, out uint cardFormatCount, out uint userDefinedFieldsCount, out uint rolesCount, out uint areaCount, out uint cameraCount, out uint dvrCount, out uint inputsCount, out uint outputsCount, out uint videoLayoutsCount, out uint ngpElevatorsCount, out uint compassControllersCount) {
            GetObjectCountRequest inValue = new GetObjectCountRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetObjectCountResponse retVal = ((ElrevexType)(this)).GetObjectCount(inValue);
            cardCount = retVal.cardCount;
            floorGroupCount = retVal.floorGroupCount;
            compassDESDERCount = retVal.compassDESDERCount;
            compassDECCount = retVal.compassDECCount;
            ioBoardCount = retVal.ioBoardCount;
            readerCount = retVal.readerCount;
            accessPointCount = retVal.accessPointCount;
            scheduleCount = retVal.scheduleCount;
            accessLevelCount = retVal.accessLevelCount;
            holidayGroupCount = retVal.holidayGroupCount;
            cardFormatCount = retVal.cardFormatCount;
            userDefinedFieldsCount = retVal.userDefinedFieldsCount;
            rolesCount = retVal.rolesCount;
            areaCount = retVal.areaCount;
            cameraCount = retVal.cameraCount;
            dvrCount = retVal.dvrCount;
            inputsCount = retVal.inputsCount;
            outputsCount = retVal.outputsCount;
            videoLayoutsCount = retVal.videoLayoutsCount;
            ngpElevatorsCount = retVal.ngpElevatorsCount;
            compassControllersCount = retVal.compassControllersCount;
            return retVal.userCount;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUIObjectRevisionsResponse ElrevexType.GetUIObjectRevisions(GetUIObjectRevisionsRequest request) {
            return base.Channel.GetUIObjectRevisions(request);
        }
        
        public UIObjectRevisions[] GetUIObjectRevisions(string UserName, string Password) {
            GetUIObjectRevisionsRequest inValue = new GetUIObjectRevisionsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetUIObjectRevisionsResponse retVal = ((ElrevexType)(this)).GetUIObjectRevisions(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSchedulesResponse ElrevexType.GetSchedules(GetSchedulesRequest request) {
            return base.Channel.GetSchedules(request);
        }
        
        public ScheduleChanges[] GetSchedules(string UserName, string Password, int count, int offset, int revision) {
            GetSchedulesRequest inValue = new GetSchedulesRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetSchedulesResponse retVal = ((ElrevexType)(this)).GetSchedules(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddScheduleResponse ElrevexType.AddSchedule(AddScheduleRequest request) {
            return base.Channel.AddSchedule(request);
        }
        
        public RevisionStatus[] AddSchedule(string UserName, string Password, Schedule schedule) {
            AddScheduleRequest inValue = new AddScheduleRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.schedule = schedule;
            AddScheduleResponse retVal = ((ElrevexType)(this)).AddSchedule(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyScheduleResponse ElrevexType.ModifySchedule(ModifyScheduleRequest request) {
            return base.Channel.ModifySchedule(request);
        }
        
        public RevisionStatus[] ModifySchedule(string UserName, string Password, int revision, Schedule schedule) {
            ModifyScheduleRequest inValue = new ModifyScheduleRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.schedule = schedule;
            ModifyScheduleResponse retVal = ((ElrevexType)(this)).ModifySchedule(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteScheduleResponse ElrevexType.DeleteSchedule(DeleteScheduleRequest request) {
            return base.Channel.DeleteSchedule(request);
        }
        
        public RevisionStatus[] DeleteSchedule(string UserName, string Password, int id) {
            DeleteScheduleRequest inValue = new DeleteScheduleRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.id = id;
            DeleteScheduleResponse retVal = ((ElrevexType)(this)).DeleteSchedule(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAreasResponse ElrevexType.GetAreas(GetAreasRequest request) {
            return base.Channel.GetAreas(request);
        }
        
        public AreaChanges[] GetAreas(string UserName, string Password, int count, int offset, int revision) {
            GetAreasRequest inValue = new GetAreasRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetAreasResponse retVal = ((ElrevexType)(this)).GetAreas(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddAreaResponse ElrevexType.AddArea(AddAreaRequest request) {
            return base.Channel.AddArea(request);
        }
        
        public RevisionStatus[] AddArea(string UserName, string Password, Area area) {
            AddAreaRequest inValue = new AddAreaRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.area = area;
            AddAreaResponse retVal = ((ElrevexType)(this)).AddArea(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyAreaResponse ElrevexType.ModifyArea(ModifyAreaRequest request) {
            return base.Channel.ModifyArea(request);
        }
        
        public RevisionStatus[] ModifyArea(string UserName, string Password, int revision, Area area) {
            ModifyAreaRequest inValue = new ModifyAreaRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.area = area;
            ModifyAreaResponse retVal = ((ElrevexType)(this)).ModifyArea(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteAreaResponse ElrevexType.DeleteArea(DeleteAreaRequest request) {
            return base.Channel.DeleteArea(request);
        }
        
        public RevisionStatus[] DeleteArea(string UserName, string Password, int id) {
            DeleteAreaRequest inValue = new DeleteAreaRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.id = id;
            DeleteAreaResponse retVal = ((ElrevexType)(this)).DeleteArea(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAccessGroupsResponse ElrevexType.GetAccessGroups(GetAccessGroupsRequest request) {
            return base.Channel.GetAccessGroups(request);
        }
        
        public AccessGroupChanges[] GetAccessGroups(string UserName, string Password, int count, int offset, int revision) {
            GetAccessGroupsRequest inValue = new GetAccessGroupsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetAccessGroupsResponse retVal = ((ElrevexType)(this)).GetAccessGroups(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddAccessGroupResponse ElrevexType.AddAccessGroup(AddAccessGroupRequest request) {
            return base.Channel.AddAccessGroup(request);
        }
        
        public RevisionStatus[] AddAccessGroup(string UserName, string Password, AccessGroup accessGroup) {
            AddAccessGroupRequest inValue = new AddAccessGroupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.accessGroup = accessGroup;
            AddAccessGroupResponse retVal = ((ElrevexType)(this)).AddAccessGroup(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyAccessGroupResponse ElrevexType.ModifyAccessGroup(ModifyAccessGroupRequest request) {
            return base.Channel.ModifyAccessGroup(request);
        }
        
        public RevisionStatus[] ModifyAccessGroup(string UserName, string Password, int revision, AccessGroup accessGroup) {
            ModifyAccessGroupRequest inValue = new ModifyAccessGroupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.accessGroup = accessGroup;
            ModifyAccessGroupResponse retVal = ((ElrevexType)(this)).ModifyAccessGroup(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteAccessGroupResponse ElrevexType.DeleteAccessGroup(DeleteAccessGroupRequest request) {
            return base.Channel.DeleteAccessGroup(request);
        }
        
        public RevisionStatus[] DeleteAccessGroup(string UserName, string Password, int id) {
            DeleteAccessGroupRequest inValue = new DeleteAccessGroupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.id = id;
            DeleteAccessGroupResponse retVal = ((ElrevexType)(this)).DeleteAccessGroup(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHolidayGroupsResponse ElrevexType.GetHolidayGroups(GetHolidayGroupsRequest request) {
            return base.Channel.GetHolidayGroups(request);
        }
        
        public HolidayGroupChanges[] GetHolidayGroups(string UserName, string Password, int count, int offset, int revision) {
            GetHolidayGroupsRequest inValue = new GetHolidayGroupsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetHolidayGroupsResponse retVal = ((ElrevexType)(this)).GetHolidayGroups(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddHolidayGroupResponse ElrevexType.AddHolidayGroup(AddHolidayGroupRequest request) {
            return base.Channel.AddHolidayGroup(request);
        }
        
        public RevisionStatus[] AddHolidayGroup(string UserName, string Password, HolidayGroup holidayGroup) {
            AddHolidayGroupRequest inValue = new AddHolidayGroupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.holidayGroup = holidayGroup;
            AddHolidayGroupResponse retVal = ((ElrevexType)(this)).AddHolidayGroup(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyHolidayGroupResponse ElrevexType.ModifyHolidayGroup(ModifyHolidayGroupRequest request) {
            return base.Channel.ModifyHolidayGroup(request);
        }
        
        public RevisionStatus[] ModifyHolidayGroup(string UserName, string Password, int revision, HolidayGroup holidayGroup) {
            ModifyHolidayGroupRequest inValue = new ModifyHolidayGroupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.holidayGroup = holidayGroup;
            ModifyHolidayGroupResponse retVal = ((ElrevexType)(this)).ModifyHolidayGroup(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteHolidayGroupResponse ElrevexType.DeleteHolidayGroup(DeleteHolidayGroupRequest request) {
            return base.Channel.DeleteHolidayGroup(request);
        }
        
        public RevisionStatus[] DeleteHolidayGroup(string UserName, string Password, int group) {
            DeleteHolidayGroupRequest inValue = new DeleteHolidayGroupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.group = group;
            DeleteHolidayGroupResponse retVal = ((ElrevexType)(this)).DeleteHolidayGroup(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLatestEventResponse ElrevexType.GetLatestEvent(GetLatestEventRequest request) {
            return base.Channel.GetLatestEvent(request);
        }
        
        public Event[] GetLatestEvent(string UserName, string Password) {
            GetLatestEventRequest inValue = new GetLatestEventRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetLatestEventResponse retVal = ((ElrevexType)(this)).GetLatestEvent(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNewEventsResponse ElrevexType.GetNewEvents(GetNewEventsRequest request) {
            return base.Channel.GetNewEvents(request);
        }
        
        public Event[] GetNewEvents(string UserName, string Password, int id) {
            GetNewEventsRequest inValue = new GetNewEventsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.id = id;
            GetNewEventsResponse retVal = ((ElrevexType)(this)).GetNewEvents(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHistoricalEventsResponse ElrevexType.GetHistoricalEvents(GetHistoricalEventsRequest request) {
            return base.Channel.GetHistoricalEvents(request);
        }
        
        public Event[] GetHistoricalEvents(string UserName, string Password, int id) {
            GetHistoricalEventsRequest inValue = new GetHistoricalEventsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.id = id;
            GetHistoricalEventsResponse retVal = ((ElrevexType)(this)).GetHistoricalEvents(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLatestEventResolvedResponse ElrevexType.GetLatestEventResolved(GetLatestEventResolvedRequest1 request) {
            return base.Channel.GetLatestEventResolved(request);
        }
        
        public EventResolved GetLatestEventResolved(GetLatestEventResolvedRequest request) {
            GetLatestEventResolvedRequest1 inValue = new GetLatestEventResolvedRequest1();
            inValue.request = request;
            GetLatestEventResolvedResponse retVal = ((ElrevexType)(this)).GetLatestEventResolved(inValue);
            return retVal.EventResolved;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNewEventsResolvedResponse ElrevexType.GetNewEventsResolved(GetNewEventsResolvedRequest1 request) {
            return base.Channel.GetNewEventsResolved(request);
        }
        
        public EventResolved[] GetNewEventsResolved(GetNewEventsResolvedRequest request) {
            GetNewEventsResolvedRequest1 inValue = new GetNewEventsResolvedRequest1();
            inValue.request = request;
            GetNewEventsResolvedResponse retVal = ((ElrevexType)(this)).GetNewEventsResolved(inValue);
            return retVal.EventsResolved;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHistoricalEventsResolvedResponse ElrevexType.GetHistoricalEventsResolved(GetHistoricalEventsResolvedRequest1 request) {
            return base.Channel.GetHistoricalEventsResolved(request);
        }
        
        public EventResolved[] GetHistoricalEventsResolved(GetHistoricalEventsResolvedRequest request) {
            GetHistoricalEventsResolvedRequest1 inValue = new GetHistoricalEventsResolvedRequest1();
            inValue.request = request;
            GetHistoricalEventsResolvedResponse retVal = ((ElrevexType)(this)).GetHistoricalEventsResolved(inValue);
            return retVal.EventsResolved;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEventDescriptionsResponse ElrevexType.GetEventDescriptions(GetEventDescriptionsRequest1 request) {
            return base.Channel.GetEventDescriptions(request);
        }
        
        public EventDescription[] GetEventDescriptions(GetEventDescriptionsRequest request) {
            GetEventDescriptionsRequest1 inValue = new GetEventDescriptionsRequest1();
            inValue.request = request;
            GetEventDescriptionsResponse retVal = ((ElrevexType)(this)).GetEventDescriptions(inValue);
            return retVal.EventDescriptions;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostEventResolvedResponse ElrevexType.PostEventResolved(PostEventResolvedRequest request) {
            return base.Channel.PostEventResolved(request);
        }
        
        public System.Nullable<int> PostEventResolved(string UserName, string Password, EventResolved @event) {
            PostEventResolvedRequest inValue = new PostEventResolvedRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.@event = @event;
            PostEventResolvedResponse retVal = ((ElrevexType)(this)).PostEventResolved(inValue);
            return retVal.resultEventId;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAuditLogsResponse ElrevexType.GetAuditLogs(GetAuditLogsRequest1 request) {
            return base.Channel.GetAuditLogs(request);
        }
        
        public AuditLog[] GetAuditLogs(GetAuditLogsRequest request) {
            GetAuditLogsRequest1 inValue = new GetAuditLogsRequest1();
            inValue.request = request;
            GetAuditLogsResponse retVal = ((ElrevexType)(this)).GetAuditLogs(inValue);
            return retVal.response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetControllerResponse ElrevexType.GetController(GetControllerRequest request) {
            return base.Channel.GetController(request);
        }
        
        public Controller[] GetController(string UserName, string Password) {
            GetControllerRequest inValue = new GetControllerRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetControllerResponse retVal = ((ElrevexType)(this)).GetController(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyControllerResponse ElrevexType.ModifyController(ModifyControllerRequest request) {
            return base.Channel.ModifyController(request);
        }
        
        public RevisionStatus[] ModifyController(string UserName, string Password, int revision, Controller controller, Input[] inputs, Output[] outputs) {
            ModifyControllerRequest inValue = new ModifyControllerRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.controller = controller;
            inValue.inputs = inputs;
            inValue.outputs = outputs;
            ModifyControllerResponse retVal = ((ElrevexType)(this)).ModifyController(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDevicesResponse ElrevexType.GetDevices(GetDevicesRequest request) {
            return base.Channel.GetDevices(request);
        }
        
        public Device[] GetDevices(string UserName, string Password, int count, int offset) {
            GetDevicesRequest inValue = new GetDevicesRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            GetDevicesResponse retVal = ((ElrevexType)(this)).GetDevices(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeviceAccumulatorsResponse ElrevexType.GetDeviceAccumulators(GetDeviceAccumulatorsRequest request) {
            return base.Channel.GetDeviceAccumulators(request);
        }
        
        public DeviceAccumulator[] GetDeviceAccumulators(string UserName, string Password) {
            GetDeviceAccumulatorsRequest inValue = new GetDeviceAccumulatorsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetDeviceAccumulatorsResponse retVal = ((ElrevexType)(this)).GetDeviceAccumulators(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDVRsResponse ElrevexType.GetDVRs(GetDVRsRequest request) {
            return base.Channel.GetDVRs(request);
        }
        
        public DVRChanges[] GetDVRs(string UserName, string Password, int count, int offset, int revision) {
            GetDVRsRequest inValue = new GetDVRsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetDVRsResponse retVal = ((ElrevexType)(this)).GetDVRs(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddDVRResponse ElrevexType.AddDVR(AddDVRRequest request) {
            return base.Channel.AddDVR(request);
        }
        
        public RevisionStatus[] AddDVR(string UserName, string Password, DVR dvr) {
            AddDVRRequest inValue = new AddDVRRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.dvr = dvr;
            AddDVRResponse retVal = ((ElrevexType)(this)).AddDVR(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyDVRResponse ElrevexType.ModifyDVR(ModifyDVRRequest request) {
            return base.Channel.ModifyDVR(request);
        }
        
        public RevisionStatus[] ModifyDVR(string UserName, string Password, int revision, DVR dvr) {
            ModifyDVRRequest inValue = new ModifyDVRRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.dvr = dvr;
            ModifyDVRResponse retVal = ((ElrevexType)(this)).ModifyDVR(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteDVRResponse ElrevexType.DeleteDVR(DeleteDVRRequest request) {
            return base.Channel.DeleteDVR(request);
        }
        
        public RevisionStatus[] DeleteDVR(string UserName, string Password, int devID) {
            DeleteDVRRequest inValue = new DeleteDVRRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.devID = devID;
            DeleteDVRResponse retVal = ((ElrevexType)(this)).DeleteDVR(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCamerasResponse ElrevexType.GetCameras(GetCamerasRequest request) {
            return base.Channel.GetCameras(request);
        }
        
        public CameraChanges[] GetCameras(string UserName, string Password, int count, int offset, int revision) {
            GetCamerasRequest inValue = new GetCamerasRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetCamerasResponse retVal = ((ElrevexType)(this)).GetCameras(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddCameraResponse ElrevexType.AddCamera(AddCameraRequest request) {
            return base.Channel.AddCamera(request);
        }
        
        public RevisionStatus[] AddCamera(string UserName, string Password, Camera camera) {
            AddCameraRequest inValue = new AddCameraRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.camera = camera;
            AddCameraResponse retVal = ((ElrevexType)(this)).AddCamera(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyCameraResponse ElrevexType.ModifyCamera(ModifyCameraRequest request) {
            return base.Channel.ModifyCamera(request);
        }
        
        public RevisionStatus[] ModifyCamera(string UserName, string Password, int revision, Camera camera) {
            ModifyCameraRequest inValue = new ModifyCameraRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.camera = camera;
            ModifyCameraResponse retVal = ((ElrevexType)(this)).ModifyCamera(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCameraResponse ElrevexType.DeleteCamera(DeleteCameraRequest request) {
            return base.Channel.DeleteCamera(request);
        }
        
        public RevisionStatus[] DeleteCamera(string UserName, string Password, int cameraId) {
            DeleteCameraRequest inValue = new DeleteCameraRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.cameraId = cameraId;
            DeleteCameraResponse retVal = ((ElrevexType)(this)).DeleteCamera(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNetworkParametersResponse ElrevexType.GetNetworkParameters(GetNetworkParametersRequest request) {
            return base.Channel.GetNetworkParameters(request);
        }
        
        public NetworkParams[] GetNetworkParameters(string UserName, string Password) {
            GetNetworkParametersRequest inValue = new GetNetworkParametersRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetNetworkParametersResponse retVal = ((ElrevexType)(this)).GetNetworkParameters(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyNetworkParametersResponse ElrevexType.ModifyNetworkParameters(ModifyNetworkParametersRequest request) {
            return base.Channel.ModifyNetworkParameters(request);
        }
        
        public RevisionStatus[] ModifyNetworkParameters(string UserName, string Password, int revision, NetworkParams networkParams) {
            ModifyNetworkParametersRequest inValue = new ModifyNetworkParametersRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.networkParams = networkParams;
            ModifyNetworkParametersResponse retVal = ((ElrevexType)(this)).ModifyNetworkParameters(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddIOBoardResponse ElrevexType.AddIOBoard(AddIOBoardRequest request) {
            return base.Channel.AddIOBoard(request);
        }
        
        public RevisionStatus[] AddIOBoard(string UserName, string Password, IOBoard ioBoard, Input[] inputs, Output[] outputs) {
            AddIOBoardRequest inValue = new AddIOBoardRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.ioBoard = ioBoard;
            inValue.inputs = inputs;
            inValue.outputs = outputs;
            AddIOBoardResponse retVal = ((ElrevexType)(this)).AddIOBoard(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIOBoardsResponse ElrevexType.GetIOBoards(GetIOBoardsRequest request) {
            return base.Channel.GetIOBoards(request);
        }
        
        public IOBoardChanges[] GetIOBoards(string UserName, string Password, int count, int offset, int revision) {
            GetIOBoardsRequest inValue = new GetIOBoardsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetIOBoardsResponse retVal = ((ElrevexType)(this)).GetIOBoards(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyIOBoardResponse ElrevexType.ModifyIOBoard(ModifyIOBoardRequest request) {
            return base.Channel.ModifyIOBoard(request);
        }
        
        public RevisionStatus[] ModifyIOBoard(string UserName, string Password, int revision, IOBoard ioBoard, Input[] inputs, Output[] outputs) {
            ModifyIOBoardRequest inValue = new ModifyIOBoardRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.ioBoard = ioBoard;
            inValue.inputs = inputs;
            inValue.outputs = outputs;
            ModifyIOBoardResponse retVal = ((ElrevexType)(this)).ModifyIOBoard(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteIOBoardResponse ElrevexType.DeleteIOBoard(DeleteIOBoardRequest request) {
            return base.Channel.DeleteIOBoard(request);
        }
        
        public RevisionStatus[] DeleteIOBoard(string UserName, string Password, int id) {
            DeleteIOBoardRequest inValue = new DeleteIOBoardRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.id = id;
            DeleteIOBoardResponse retVal = ((ElrevexType)(this)).DeleteIOBoard(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReadersResponse ElrevexType.GetReaders(GetReadersRequest request) {
            return base.Channel.GetReaders(request);
        }
        
        public ReaderChanges[] GetReaders(string UserName, string Password, int count, int offset, int revision) {
            GetReadersRequest inValue = new GetReadersRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetReadersResponse retVal = ((ElrevexType)(this)).GetReaders(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyReaderResponse ElrevexType.ModifyReader(ModifyReaderRequest request) {
            return base.Channel.ModifyReader(request);
        }
        
        public RevisionStatus[] ModifyReader(string UserName, string Password, int revision, Reader reader) {
            ModifyReaderRequest inValue = new ModifyReaderRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.reader = reader;
            ModifyReaderResponse retVal = ((ElrevexType)(this)).ModifyReader(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyReaderScheduleResponse ElrevexType.ModifyReaderSchedule(ModifyReaderScheduleRequest request) {
            return base.Channel.ModifyReaderSchedule(request);
        }
        
        public RevisionStatus[] ModifyReaderSchedule(string UserName, string Password, int devID, int scheduleId, int mode, int revision) {
            ModifyReaderScheduleRequest inValue = new ModifyReaderScheduleRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.devID = devID;
            inValue.scheduleId = scheduleId;
            inValue.mode = mode;
            inValue.revision = revision;
            ModifyReaderScheduleResponse retVal = ((ElrevexType)(this)).ModifyReaderSchedule(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPinReaderConfigResponse ElrevexType.GetPinReaderConfig(GetPinReaderConfigRequest request) {
            return base.Channel.GetPinReaderConfig(request);
        }
        
        public PinReaderConfig[] GetPinReaderConfig(string UserName, string Password) {
            GetPinReaderConfigRequest inValue = new GetPinReaderConfigRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetPinReaderConfigResponse retVal = ((ElrevexType)(this)).GetPinReaderConfig(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyPinReaderConfigResponse ElrevexType.ModifyPinReaderConfig(ModifyPinReaderConfigRequest request) {
            return base.Channel.ModifyPinReaderConfig(request);
        }
        
        public RevisionStatus[] ModifyPinReaderConfig(string UserName, string Password, int revision, PinReaderConfig config, int truncate) {
            ModifyPinReaderConfigRequest inValue = new ModifyPinReaderConfigRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.config = config;
            inValue.truncate = truncate;
            ModifyPinReaderConfigResponse retVal = ((ElrevexType)(this)).ModifyPinReaderConfig(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAccessPointsResponse ElrevexType.GetAccessPoints(GetAccessPointsRequest request) {
            return base.Channel.GetAccessPoints(request);
        }
        
        public AccessPointChanges[] GetAccessPoints(string UserName, string Password, int count, int offset, int revision) {
            GetAccessPointsRequest inValue = new GetAccessPointsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetAccessPointsResponse retVal = ((ElrevexType)(this)).GetAccessPoints(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyAccessPointResponse ElrevexType.ModifyAccessPoint(ModifyAccessPointRequest request) {
            return base.Channel.ModifyAccessPoint(request);
        }
        
        public RevisionStatus[] ModifyAccessPoint(string UserName, string Password, int revision, AccessPoint accessPoint) {
            ModifyAccessPointRequest inValue = new ModifyAccessPointRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.accessPoint = accessPoint;
            ModifyAccessPointResponse retVal = ((ElrevexType)(this)).ModifyAccessPoint(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyAccessPointScheduleResponse ElrevexType.ModifyAccessPointSchedule(ModifyAccessPointScheduleRequest request) {
            return base.Channel.ModifyAccessPointSchedule(request);
        }
        
        public RevisionStatus[] ModifyAccessPointSchedule(string UserName, string Password, int devID, int scheduleId, int mode, int revision) {
            ModifyAccessPointScheduleRequest inValue = new ModifyAccessPointScheduleRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.devID = devID;
            inValue.scheduleId = scheduleId;
            inValue.mode = mode;
            inValue.revision = revision;
            ModifyAccessPointScheduleResponse retVal = ((ElrevexType)(this)).ModifyAccessPointSchedule(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSessionKeyResponse ElrevexType.GetSessionKey(GetSessionKeyRequest request) {
            return base.Channel.GetSessionKey(request);
        }
        
        public string GetSessionKey(string UserName, string Password) {
            GetSessionKeyRequest inValue = new GetSessionKeyRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetSessionKeyResponse retVal = ((ElrevexType)(this)).GetSessionKey(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTimeDateResponse ElrevexType.GetTimeDate(GetTimeDateRequest request) {
            return base.Channel.GetTimeDate(request);
        }
        
        public TimeDate[] GetTimeDate(string UserName, string Password) {
            GetTimeDateRequest inValue = new GetTimeDateRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetTimeDateResponse retVal = ((ElrevexType)(this)).GetTimeDate(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyTimeDateResponse ElrevexType.ModifyTimeDate(ModifyTimeDateRequest request) {
            return base.Channel.ModifyTimeDate(request);
        }
        
        public System.Nullable<int> ModifyTimeDate(string UserName, string Password, TimeDate timeDate) {
            ModifyTimeDateRequest inValue = new ModifyTimeDateRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.timeDate = timeDate;
            ModifyTimeDateResponse retVal = ((ElrevexType)(this)).ModifyTimeDate(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoorUnlockResponse ElrevexType.DoorUnlock(DoorUnlockRequest request) {
            return base.Channel.DoorUnlock(request);
        }
        
        public System.Nullable<int> DoorUnlock(string UserName, string Password, int doorID) {
            DoorUnlockRequest inValue = new DoorUnlockRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.doorID = doorID;
            DoorUnlockResponse retVal = ((ElrevexType)(this)).DoorUnlock(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoorGrantAccessResponse ElrevexType.DoorGrantAccess(DoorGrantAccessRequest request) {
            return base.Channel.DoorGrantAccess(request);
        }
        
        public System.Nullable<int> DoorGrantAccess(string UserName, string Password, int doorID) {
            DoorGrantAccessRequest inValue = new DoorGrantAccessRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.doorID = doorID;
            DoorGrantAccessResponse retVal = ((ElrevexType)(this)).DoorGrantAccess(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoorGrantAccessPersOrCardResponse ElrevexType.DoorGrantAccessPersOrCard(DoorGrantAccessPersOrCardRequest request) {
            return base.Channel.DoorGrantAccessPersOrCard(request);
        }
        
        public System.Nullable<int> DoorGrantAccessPersOrCard(string UserName, string Password, int doorID, int personID, string cardNumber) {
            DoorGrantAccessPersOrCardRequest inValue = new DoorGrantAccessPersOrCardRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.doorID = doorID;
            inValue.personID = personID;
            inValue.cardNumber = cardNumber;
            DoorGrantAccessPersOrCardResponse retVal = ((ElrevexType)(this)).DoorGrantAccessPersOrCard(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoorLockResponse ElrevexType.DoorLock(DoorLockRequest request) {
            return base.Channel.DoorLock(request);
        }
        
        public System.Nullable<int> DoorLock(string UserName, string Password, int doorID) {
            DoorLockRequest inValue = new DoorLockRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.doorID = doorID;
            DoorLockResponse retVal = ((ElrevexType)(this)).DoorLock(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoorNormalModeResponse ElrevexType.DoorNormalMode(DoorNormalModeRequest request) {
            return base.Channel.DoorNormalMode(request);
        }
        
        public System.Nullable<int> DoorNormalMode(string UserName, string Password, int doorID) {
            DoorNormalModeRequest inValue = new DoorNormalModeRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.doorID = doorID;
            DoorNormalModeResponse retVal = ((ElrevexType)(this)).DoorNormalMode(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoorSecureModeResponse ElrevexType.DoorSecureMode(DoorSecureModeRequest request) {
            return base.Channel.DoorSecureMode(request);
        }
        
        public uint DoorSecureMode(GetDoorSecureCmdRequest doorCmdRequest) {
            DoorSecureModeRequest inValue = new DoorSecureModeRequest();
            inValue.doorCmdRequest = doorCmdRequest;
            DoorSecureModeResponse retVal = ((ElrevexType)(this)).DoorSecureMode(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FactoryInitResponse ElrevexType.FactoryInit(FactoryInitRequest request) {
            return base.Channel.FactoryInit(request);
        }
        
        public System.Nullable<int> FactoryInit(string UserName, string Password) {
            FactoryInitRequest inValue = new FactoryInitRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            FactoryInitResponse retVal = ((ElrevexType)(this)).FactoryInit(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveDefaultSettingsResponse ElrevexType.SaveDefaultSettings(SaveDefaultSettingsRequest request) {
            return base.Channel.SaveDefaultSettings(request);
        }
        
        public System.Nullable<int> SaveDefaultSettings(string UserName, string Password) {
            SaveDefaultSettingsRequest inValue = new SaveDefaultSettingsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            SaveDefaultSettingsResponse retVal = ((ElrevexType)(this)).SaveDefaultSettings(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RestoreDefaultSettingsResponse ElrevexType.RestoreDefaultSettings(RestoreDefaultSettingsRequest request) {
            return base.Channel.RestoreDefaultSettings(request);
        }
        
        public System.Nullable<int> RestoreDefaultSettings(string UserName, string Password) {
            RestoreDefaultSettingsRequest inValue = new RestoreDefaultSettingsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            RestoreDefaultSettingsResponse retVal = ((ElrevexType)(this)).RestoreDefaultSettings(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InitBackupResponse ElrevexType.InitBackup(InitBackupRequest request) {
            return base.Channel.InitBackup(request);
        }
        
        public string InitBackup(string UserName, string Password, System.Nullable<int> backupLevel, out int filesize) {
            InitBackupRequest inValue = new InitBackupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.backupLevel = backupLevel;
            InitBackupResponse retVal = ((ElrevexType)(this)).InitBackup(inValue);
            filesize = retVal.filesize;
            return retVal.filename;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RestoreFromBackupResponse ElrevexType.RestoreFromBackup(RestoreFromBackupRequest request) {
            return base.Channel.RestoreFromBackup(request);
        }
        
        public System.Nullable<int> RestoreFromBackup(string UserName, string Password, System.Nullable<int> backupLevel) {
            RestoreFromBackupRequest inValue = new RestoreFromBackupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.backupLevel = backupLevel;
            RestoreFromBackupResponse retVal = ((ElrevexType)(this)).RestoreFromBackup(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHardwareStatusResponse ElrevexType.GetHardwareStatus(GetHardwareStatusRequest request) {
            return base.Channel.GetHardwareStatus(request);
        }
        
        public uint GetHardwareStatus(string UserName, string Password, int devID, int devType, int invalidateCache, ref uint seqToken, out HardwareStatus[] hardwareStatusArray) {
            GetHardwareStatusRequest inValue = new GetHardwareStatusRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.devID = devID;
            inValue.devType = devType;
            inValue.invalidateCache = invalidateCache;
            inValue.seqToken = seqToken;
            GetHardwareStatusResponse retVal = ((ElrevexType)(this)).GetHardwareStatus(inValue);
            hardwareStatusArray = retVal.hardwareStatusArray;
            seqToken = retVal.seqToken;
            return retVal.sessionStateId;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHardwareStatusAsJSONResponse ElrevexType.GetHardwareStatusAsJSON(GetHardwareStatusAsJSONRequest request) {
            return base.Channel.GetHardwareStatusAsJSON(request);
        }
        
        public uint GetHardwareStatusAsJSON(string UserName, string Password, int devClass, int devID, int invalidateCache, ref uint seqToken, out string doorStatuses, out string inputStatuses, out string outputStatuses) {
            GetHardwareStatusAsJSONRequest inValue = new GetHardwareStatusAsJSONRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.devClass = devClass;
            inValue.devID = devID;
            inValue.invalidateCache = invalidateCache;
            inValue.seqToken = seqToken;
            GetHardwareStatusAsJSONResponse retVal = ((ElrevexType)(this)).GetHardwareStatusAsJSON(inValue);
            seqToken = retVal.seqToken;
            doorStatuses = retVal.doorStatuses;
            inputStatuses = retVal.inputStatuses;
            outputStatuses = retVal.outputStatuses;
            return retVal.sessionStateId;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSessionStateIdResponse ElrevexType.GetSessionStateId(GetSessionStateIdRequest request) {
            return base.Channel.GetSessionStateId(request);
        }
        
        public System.Nullable<uint> GetSessionStateId(string UserName, string Password) {
            GetSessionStateIdRequest inValue = new GetSessionStateIdRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetSessionStateIdResponse retVal = ((ElrevexType)(this)).GetSessionStateId(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeviceInformationResponse ElrevexType.GetDeviceInformation(GetDeviceInformationRequest request) {
            return base.Channel.GetDeviceInformation(request);
        }
        
        public uint GetDeviceInformation(string UserName, string Password, out DeviceInfo[] devDiscArray) {
            GetDeviceInformationRequest inValue = new GetDeviceInformationRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetDeviceInformationResponse retVal = ((ElrevexType)(this)).GetDeviceInformation(inValue);
            devDiscArray = retVal.devDiscArray;
            return retVal.sessionStateId;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEULAStatusResponse ElrevexType.GetEULAStatus(GetEULAStatusRequest request) {
            return base.Channel.GetEULAStatus(request);
        }
        
        public System.Nullable<int> GetEULAStatus(string UserName, string Password) {
            GetEULAStatusRequest inValue = new GetEULAStatusRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetEULAStatusResponse retVal = ((ElrevexType)(this)).GetEULAStatus(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyEULAStatusResponse ElrevexType.ModifyEULAStatus(ModifyEULAStatusRequest request) {
            return base.Channel.ModifyEULAStatus(request);
        }
        
        public System.Nullable<int> ModifyEULAStatus(string UserName, string Password, int newStatus) {
            ModifyEULAStatusRequest inValue = new ModifyEULAStatusRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.newStatus = newStatus;
            ModifyEULAStatusResponse retVal = ((ElrevexType)(this)).ModifyEULAStatus(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLicenseCodeResponse ElrevexType.GetLicenseCode(GetLicenseCodeRequest request) {
            return base.Channel.GetLicenseCode(request);
        }
        
        public string GetLicenseCode(string UserName, string Password) {
            GetLicenseCodeRequest inValue = new GetLicenseCodeRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetLicenseCodeResponse retVal = ((ElrevexType)(this)).GetLicenseCode(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardFormatsResponse ElrevexType.GetCardFormats(GetCardFormatsRequest request) {
            return base.Channel.GetCardFormats(request);
        }
        
        public CardFormatChanges[] GetCardFormats(string UserName, string Password, int count, int offset, int revision) {
            GetCardFormatsRequest inValue = new GetCardFormatsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetCardFormatsResponse retVal = ((ElrevexType)(this)).GetCardFormats(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddCardFormatResponse ElrevexType.AddCardFormat(AddCardFormatRequest request) {
            return base.Channel.AddCardFormat(request);
        }
        
        public RevisionStatus[] AddCardFormat(string UserName, string Password, CardFormat cardFormat) {
            AddCardFormatRequest inValue = new AddCardFormatRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.cardFormat = cardFormat;
            AddCardFormatResponse retVal = ((ElrevexType)(this)).AddCardFormat(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyCardFormatResponse ElrevexType.ModifyCardFormat(ModifyCardFormatRequest request) {
            return base.Channel.ModifyCardFormat(request);
        }
        
        public RevisionStatus[] ModifyCardFormat(string UserName, string Password, int revision, CardFormat cardFormat) {
            ModifyCardFormatRequest inValue = new ModifyCardFormatRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.cardFormat = cardFormat;
            ModifyCardFormatResponse retVal = ((ElrevexType)(this)).ModifyCardFormat(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCardFormatResponse ElrevexType.DeleteCardFormat(DeleteCardFormatRequest request) {
            return base.Channel.DeleteCardFormat(request);
        }
        
        public RevisionStatus[] DeleteCardFormat(string UserName, string Password, int formatId) {
            DeleteCardFormatRequest inValue = new DeleteCardFormatRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.formatId = formatId;
            DeleteCardFormatResponse retVal = ((ElrevexType)(this)).DeleteCardFormat(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCompassControllersResponse ElrevexType.GetCompassControllers(GetCompassControllersRequest request) {
            return base.Channel.GetCompassControllers(request);
        }
        
        public CompassControllerChanges[] GetCompassControllers(string UserName, string Password, int count, int offset, int revision) {
            GetCompassControllersRequest inValue = new GetCompassControllersRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetCompassControllersResponse retVal = ((ElrevexType)(this)).GetCompassControllers(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddCompassControllerResponse ElrevexType.AddCompassController(AddCompassControllerRequest request) {
            return base.Channel.AddCompassController(request);
        }
        
        public RevisionStatus[] AddCompassController(string UserName, string Password, CompassController controller) {
            AddCompassControllerRequest inValue = new AddCompassControllerRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.controller = controller;
            AddCompassControllerResponse retVal = ((ElrevexType)(this)).AddCompassController(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyCompassControllerResponse ElrevexType.ModifyCompassController(ModifyCompassControllerRequest request) {
            return base.Channel.ModifyCompassController(request);
        }
        
        public RevisionStatus[] ModifyCompassController(string UserName, string Password, CompassController controller, int revision) {
            ModifyCompassControllerRequest inValue = new ModifyCompassControllerRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.controller = controller;
            inValue.revision = revision;
            ModifyCompassControllerResponse retVal = ((ElrevexType)(this)).ModifyCompassController(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCompassControllerResponse ElrevexType.DeleteCompassController(DeleteCompassControllerRequest request) {
            return base.Channel.DeleteCompassController(request);
        }
        
        public RevisionStatus[] DeleteCompassController(string UserName, string Password, int elevatorID) {
            DeleteCompassControllerRequest inValue = new DeleteCompassControllerRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.elevatorID = elevatorID;
            DeleteCompassControllerResponse retVal = ((ElrevexType)(this)).DeleteCompassController(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCompassDESDERsResponse ElrevexType.GetCompassDESDERs(GetCompassDESDERsRequest request) {
            return base.Channel.GetCompassDESDERs(request);
        }
        
        public CompassDESDERChanges[] GetCompassDESDERs(string UserName, string Password, uint count, uint offset, uint revision) {
            GetCompassDESDERsRequest inValue = new GetCompassDESDERsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetCompassDESDERsResponse retVal = ((ElrevexType)(this)).GetCompassDESDERs(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddCompassDESDERResponse ElrevexType.AddCompassDESDER(AddCompassDESDERRequest request) {
            return base.Channel.AddCompassDESDER(request);
        }
        
        public RevisionStatus[] AddCompassDESDER(string UserName, string Password, CompassDESDER des) {
            AddCompassDESDERRequest inValue = new AddCompassDESDERRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.des = des;
            AddCompassDESDERResponse retVal = ((ElrevexType)(this)).AddCompassDESDER(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyCompassDESDERResponse ElrevexType.ModifyCompassDESDER(ModifyCompassDESDERRequest request) {
            return base.Channel.ModifyCompassDESDER(request);
        }
        
        public RevisionStatus[] ModifyCompassDESDER(string UserName, string Password, CompassDESDER des, int revision) {
            ModifyCompassDESDERRequest inValue = new ModifyCompassDESDERRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.des = des;
            inValue.revision = revision;
            ModifyCompassDESDERResponse retVal = ((ElrevexType)(this)).ModifyCompassDESDER(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCompassDESDERResponse ElrevexType.DeleteCompassDESDER(DeleteCompassDESDERRequest request) {
            return base.Channel.DeleteCompassDESDER(request);
        }
        
        public RevisionStatus[] DeleteCompassDESDER(string UserName, string Password, int devID) {
            DeleteCompassDESDERRequest inValue = new DeleteCompassDESDERRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.devID = devID;
            DeleteCompassDESDERResponse retVal = ((ElrevexType)(this)).DeleteCompassDESDER(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCompassDECsResponse ElrevexType.GetCompassDECs(GetCompassDECsRequest request) {
            return base.Channel.GetCompassDECs(request);
        }
        
        public CompassDECChanges[] GetCompassDECs(string UserName, string Password, uint count, uint offset, uint revision) {
            GetCompassDECsRequest inValue = new GetCompassDECsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetCompassDECsResponse retVal = ((ElrevexType)(this)).GetCompassDECs(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddCompassDECResponse ElrevexType.AddCompassDEC(AddCompassDECRequest request) {
            return base.Channel.AddCompassDEC(request);
        }
        
        public RevisionStatus[] AddCompassDEC(string UserName, string Password, CompassDEC dec) {
            AddCompassDECRequest inValue = new AddCompassDECRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.dec = dec;
            AddCompassDECResponse retVal = ((ElrevexType)(this)).AddCompassDEC(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyCompassDECResponse ElrevexType.ModifyCompassDEC(ModifyCompassDECRequest request) {
            return base.Channel.ModifyCompassDEC(request);
        }
        
        public RevisionStatus[] ModifyCompassDEC(string UserName, string Password, CompassDEC dec, int revision) {
            ModifyCompassDECRequest inValue = new ModifyCompassDECRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.dec = dec;
            inValue.revision = revision;
            ModifyCompassDECResponse retVal = ((ElrevexType)(this)).ModifyCompassDEC(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCompassDECResponse ElrevexType.DeleteCompassDEC(DeleteCompassDECRequest request) {
            return base.Channel.DeleteCompassDEC(request);
        }
        
        public RevisionStatus[] DeleteCompassDEC(string UserName, string Password, int devID) {
            DeleteCompassDECRequest inValue = new DeleteCompassDECRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.devID = devID;
            DeleteCompassDECResponse retVal = ((ElrevexType)(this)).DeleteCompassDEC(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCompassDESSessionKeyResponse ElrevexType.GetCompassDESSessionKey(GetCompassDESSessionKeyRequest request) {
            return base.Channel.GetCompassDESSessionKey(request);
        }
        
        public string GetCompassDESSessionKey(string UserName, string Password, string ipAddress) {
            GetCompassDESSessionKeyRequest inValue = new GetCompassDESSessionKeyRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.ipAddress = ipAddress;
            GetCompassDESSessionKeyResponse retVal = ((ElrevexType)(this)).GetCompassDESSessionKey(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFloorGroupsResponse ElrevexType.GetFloorGroups(GetFloorGroupsRequest request) {
            return base.Channel.GetFloorGroups(request);
        }
        
        public FloorGroupChanges[] GetFloorGroups(string UserName, string Password, int count, int offset, int revision) {
            GetFloorGroupsRequest inValue = new GetFloorGroupsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetFloorGroupsResponse retVal = ((ElrevexType)(this)).GetFloorGroups(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddFloorGroupResponse ElrevexType.AddFloorGroup(AddFloorGroupRequest request) {
            return base.Channel.AddFloorGroup(request);
        }
        
        public RevisionStatus[] AddFloorGroup(string UserName, string Password, FloorGroup floorGroup) {
            AddFloorGroupRequest inValue = new AddFloorGroupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.floorGroup = floorGroup;
            AddFloorGroupResponse retVal = ((ElrevexType)(this)).AddFloorGroup(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyFloorGroupResponse ElrevexType.ModifyFloorGroup(ModifyFloorGroupRequest request) {
            return base.Channel.ModifyFloorGroup(request);
        }
        
        public RevisionStatus[] ModifyFloorGroup(string UserName, string Password, FloorGroup floorGroup, int revision) {
            ModifyFloorGroupRequest inValue = new ModifyFloorGroupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.floorGroup = floorGroup;
            inValue.revision = revision;
            ModifyFloorGroupResponse retVal = ((ElrevexType)(this)).ModifyFloorGroup(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteFloorGroupResponse ElrevexType.DeleteFloorGroup(DeleteFloorGroupRequest request) {
            return base.Channel.DeleteFloorGroup(request);
        }
        
        public RevisionStatus[] DeleteFloorGroup(string UserName, string Password, int floorGroupID) {
            DeleteFloorGroupRequest inValue = new DeleteFloorGroupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.floorGroupID = floorGroupID;
            DeleteFloorGroupResponse retVal = ((ElrevexType)(this)).DeleteFloorGroup(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNtpConfigResponse ElrevexType.GetNtpConfig(GetNtpConfigRequest request) {
            return base.Channel.GetNtpConfig(request);
        }
        
        public NtpCfg[] GetNtpConfig(string UserName, string Password) {
            GetNtpConfigRequest inValue = new GetNtpConfigRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetNtpConfigResponse retVal = ((ElrevexType)(this)).GetNtpConfig(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyNtpConfigResponse ElrevexType.ModifyNtpConfig(ModifyNtpConfigRequest request) {
            return base.Channel.ModifyNtpConfig(request);
        }
        
        public RevisionStatus[] ModifyNtpConfig(string UserName, string Password, int revision, NtpCfg ntpCfg) {
            ModifyNtpConfigRequest inValue = new ModifyNtpConfigRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.ntpCfg = ntpCfg;
            ModifyNtpConfigResponse retVal = ((ElrevexType)(this)).ModifyNtpConfig(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncNtpResponse ElrevexType.SyncNtp(SyncNtpRequest request) {
            return base.Channel.SyncNtp(request);
        }
        
        public TimeDate[] SyncNtp(string UserName, string Password) {
            SyncNtpRequest inValue = new SyncNtpRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            SyncNtpResponse retVal = ((ElrevexType)(this)).SyncNtp(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserDefinedFieldsResponse ElrevexType.GetUserDefinedFields(GetUserDefinedFieldsRequest request) {
            return base.Channel.GetUserDefinedFields(request);
        }
        
        public UserDefinedFieldChanges[] GetUserDefinedFields(string UserName, string Password, int count, int offset, int revision) {
            GetUserDefinedFieldsRequest inValue = new GetUserDefinedFieldsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetUserDefinedFieldsResponse retVal = ((ElrevexType)(this)).GetUserDefinedFields(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyUserDefinedFieldsResponse ElrevexType.ModifyUserDefinedFields(ModifyUserDefinedFieldsRequest request) {
            return base.Channel.ModifyUserDefinedFields(request);
        }
        
        public RevisionStatus[] ModifyUserDefinedFields(string UserName, string Password, int revision, UserDefinedField[] udfs) {
            ModifyUserDefinedFieldsRequest inValue = new ModifyUserDefinedFieldsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.udfs = udfs;
            ModifyUserDefinedFieldsResponse retVal = ((ElrevexType)(this)).ModifyUserDefinedFields(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateReaderAreaItemsResponse ElrevexType.UpdateReaderAreaItems(UpdateReaderAreaItemsRequest request) {
            return base.Channel.UpdateReaderAreaItems(request);
        }
        
        public System.Nullable<int> UpdateReaderAreaItems(string UserName, string Password, ReaderAreaItem[] rai) {
            UpdateReaderAreaItemsRequest inValue = new UpdateReaderAreaItemsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.rai = rai;
            UpdateReaderAreaItemsResponse retVal = ((ElrevexType)(this)).UpdateReaderAreaItems(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInputsResponse ElrevexType.GetInputs(GetInputsRequest request) {
            return base.Channel.GetInputs(request);
        }
        
        public InputChanges[] GetInputs(string UserName, string Password, int count, int offset, int revision) {
            GetInputsRequest inValue = new GetInputsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetInputsResponse retVal = ((ElrevexType)(this)).GetInputs(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOutputsResponse ElrevexType.GetOutputs(GetOutputsRequest request) {
            return base.Channel.GetOutputs(request);
        }
        
        public OutputChanges[] GetOutputs(string UserName, string Password, int count, int offset, int revision) {
            GetOutputsRequest inValue = new GetOutputsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetOutputsResponse retVal = ((ElrevexType)(this)).GetOutputs(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateOutputsStateResponse ElrevexType.UpdateOutputsState(UpdateOutputsStateRequest request) {
            return base.Channel.UpdateOutputsState(request);
        }
        
        public System.Nullable<int> UpdateOutputsState(string UserName, string Password, UpdateOutputState[] OpsStateNS1) {
            UpdateOutputsStateRequest inValue = new UpdateOutputsStateRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.OpsStateNS1 = OpsStateNS1;
            UpdateOutputsStateResponse retVal = ((ElrevexType)(this)).UpdateOutputsState(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PingResponse ElrevexType.Ping(PingRequest request) {
            return base.Channel.Ping(request);
        }
        
        public string Ping() {
            PingRequest inValue = new PingRequest();
            PingResponse retVal = ((ElrevexType)(this)).Ping(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ping2Response ElrevexType.Ping2(Ping2Request request) {
            return base.Channel.Ping2(request);
        }
        
        public SystemInformation[] Ping2() {
            Ping2Request inValue = new Ping2Request();
            Ping2Response retVal = ((ElrevexType)(this)).Ping2(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RebootControllerResponse ElrevexType.RebootController(RebootControllerRequest request) {
            return base.Channel.RebootController(request);
        }
        
        public System.Nullable<int> RebootController(string UserName, string Password) {
            RebootControllerRequest inValue = new RebootControllerRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            RebootControllerResponse retVal = ((ElrevexType)(this)).RebootController(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEOLConfigResponse ElrevexType.GetEOLConfig(GetEOLConfigRequest request) {
            return base.Channel.GetEOLConfig(request);
        }
        
        public EOLConfig[] GetEOLConfig(string UserName, string Password) {
            GetEOLConfigRequest inValue = new GetEOLConfigRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetEOLConfigResponse retVal = ((ElrevexType)(this)).GetEOLConfig(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModEOLConfigResponse ElrevexType.ModEOLConfig(ModEOLConfigRequest request) {
            return base.Channel.ModEOLConfig(request);
        }
        
        public RevisionStatus[] ModEOLConfig(string UserName, string Password, int revision, EOLConfig eolCfg) {
            ModEOLConfigRequest inValue = new ModEOLConfigRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.eolCfg = eolCfg;
            ModEOLConfigResponse retVal = ((ElrevexType)(this)).ModEOLConfig(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GlobalApbResetResponse ElrevexType.GlobalApbReset(GlobalApbResetRequest request) {
            return base.Channel.GlobalApbReset(request);
        }
        
        public System.Nullable<int> GlobalApbReset(string UserName, string Password) {
            GlobalApbResetRequest inValue = new GlobalApbResetRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GlobalApbResetResponse retVal = ((ElrevexType)(this)).GlobalApbReset(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApbResetCredAreasResponse ElrevexType.ApbResetCredAreas(ApbResetCredAreasRequest request) {
            return base.Channel.ApbResetCredAreas(request);
        }
        
        public System.Nullable<int> ApbResetCredAreas(string UserName, string Password, ApbResetCredArea[] arca) {
            ApbResetCredAreasRequest inValue = new ApbResetCredAreasRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.arca = arca;
            ApbResetCredAreasResponse retVal = ((ElrevexType)(this)).ApbResetCredAreas(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCredCurrentAreaResponse ElrevexType.GetCredCurrentArea(GetCredCurrentAreaRequest request) {
            return base.Channel.GetCredCurrentArea(request);
        }
        
        public CredCurrentArea[] GetCredCurrentArea(string UserName, string Password) {
            GetCredCurrentAreaRequest inValue = new GetCredCurrentAreaRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetCredCurrentAreaResponse retVal = ((ElrevexType)(this)).GetCredCurrentArea(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRolesResponse ElrevexType.GetRoles(GetRolesRequest request) {
            return base.Channel.GetRoles(request);
        }
        
        public RoleChanges[] GetRoles(string UserName, string Password, int count, int offset, int revision) {
            GetRolesRequest inValue = new GetRolesRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetRolesResponse retVal = ((ElrevexType)(this)).GetRoles(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddRoleResponse ElrevexType.AddRole(AddRoleRequest request) {
            return base.Channel.AddRole(request);
        }
        
        public RevisionStatus[] AddRole(string UserName, string Password, Role role) {
            AddRoleRequest inValue = new AddRoleRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.role = role;
            AddRoleResponse retVal = ((ElrevexType)(this)).AddRole(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyRoleResponse ElrevexType.ModifyRole(ModifyRoleRequest request) {
            return base.Channel.ModifyRole(request);
        }
        
        public RevisionStatus[] ModifyRole(string UserName, string Password, int revision, Role role) {
            ModifyRoleRequest inValue = new ModifyRoleRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.role = role;
            ModifyRoleResponse retVal = ((ElrevexType)(this)).ModifyRole(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteRoleResponse ElrevexType.DeleteRole(DeleteRoleRequest request) {
            return base.Channel.DeleteRole(request);
        }
        
        public RevisionStatus[] DeleteRole(string UserName, string Password, int id) {
            DeleteRoleRequest inValue = new DeleteRoleRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.id = id;
            DeleteRoleResponse retVal = ((ElrevexType)(this)).DeleteRole(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoLayoutsResponse ElrevexType.GetVideoLayouts(GetVideoLayoutsRequest request) {
            return base.Channel.GetVideoLayouts(request);
        }
        
        public VideoLayoutChanges[] GetVideoLayouts(string UserName, string Password, int count, int offset, int revision) {
            GetVideoLayoutsRequest inValue = new GetVideoLayoutsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetVideoLayoutsResponse retVal = ((ElrevexType)(this)).GetVideoLayouts(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddVideoLayoutResponse ElrevexType.AddVideoLayout(AddVideoLayoutRequest request) {
            return base.Channel.AddVideoLayout(request);
        }
        
        public RevisionStatus[] AddVideoLayout(string UserName, string Password, VideoLayout layout) {
            AddVideoLayoutRequest inValue = new AddVideoLayoutRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.layout = layout;
            AddVideoLayoutResponse retVal = ((ElrevexType)(this)).AddVideoLayout(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyVideoLayoutResponse ElrevexType.ModifyVideoLayout(ModifyVideoLayoutRequest request) {
            return base.Channel.ModifyVideoLayout(request);
        }
        
        public RevisionStatus[] ModifyVideoLayout(string UserName, string Password, int revision, VideoLayout layout) {
            ModifyVideoLayoutRequest inValue = new ModifyVideoLayoutRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.layout = layout;
            ModifyVideoLayoutResponse retVal = ((ElrevexType)(this)).ModifyVideoLayout(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteVideoLayoutResponse ElrevexType.DeleteVideoLayout(DeleteVideoLayoutRequest request) {
            return base.Channel.DeleteVideoLayout(request);
        }
        
        public RevisionStatus[] DeleteVideoLayout(string UserName, string Password, int id) {
            DeleteVideoLayoutRequest inValue = new DeleteVideoLayoutRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.id = id;
            DeleteVideoLayoutResponse retVal = ((ElrevexType)(this)).DeleteVideoLayout(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyDoorDegrOpModeResponse ElrevexType.ModifyDoorDegrOpMode(ModifyDoorDegrOpModeRequest request) {
            return base.Channel.ModifyDoorDegrOpMode(request);
        }
        
        public RevisionStatus[] ModifyDoorDegrOpMode(string UserName, string Password, int revision, DoorDegradedModeOperation[] ddmo) {
            ModifyDoorDegrOpModeRequest inValue = new ModifyDoorDegrOpModeRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.ddmo = ddmo;
            ModifyDoorDegrOpModeResponse retVal = ((ElrevexType)(this)).ModifyDoorDegrOpMode(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDoorDgrMdOpnResponse ElrevexType.GetDoorDgrMdOpn(GetDoorDgrMdOpnRequest request) {
            return base.Channel.GetDoorDgrMdOpn(request);
        }
        
        public DoorDegradedModeOperation[] GetDoorDgrMdOpn(string UserName, string Password) {
            GetDoorDgrMdOpnRequest inValue = new GetDoorDgrMdOpnRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetDoorDgrMdOpnResponse retVal = ((ElrevexType)(this)).GetDoorDgrMdOpn(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommandAllDoorsResponse ElrevexType.CommandAllDoors(CommandAllDoorsRequest request) {
            return base.Channel.CommandAllDoors(request);
        }
        
        public System.Nullable<int> CommandAllDoors(string UserName, string Password, int command) {
            CommandAllDoorsRequest inValue = new CommandAllDoorsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.command = command;
            CommandAllDoorsResponse retVal = ((ElrevexType)(this)).CommandAllDoors(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSimpleDiagnosticsResponse ElrevexType.GetSimpleDiagnostics(GetSimpleDiagnosticsRequest request) {
            return base.Channel.GetSimpleDiagnostics(request);
        }
        
        public SimpleDiagnostics[] GetSimpleDiagnostics(string UserName, string Password) {
            GetSimpleDiagnosticsRequest inValue = new GetSimpleDiagnosticsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetSimpleDiagnosticsResponse retVal = ((ElrevexType)(this)).GetSimpleDiagnostics(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReportsResponse ElrevexType.GetReports(GetReportsRequest request) {
            return base.Channel.GetReports(request);
        }
        
        public Report[] GetReports(string UserName, string Password) {
            GetReportsRequest inValue = new GetReportsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetReportsResponse retVal = ((ElrevexType)(this)).GetReports(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReaderGroupsResponse ElrevexType.GetReaderGroups(GetReaderGroupsRequest request) {
            return base.Channel.GetReaderGroups(request);
        }
        
        public ReaderGroupChanges[] GetReaderGroups(string UserName, string Password, int count, int offset, int revision) {
            GetReaderGroupsRequest inValue = new GetReaderGroupsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetReaderGroupsResponse retVal = ((ElrevexType)(this)).GetReaderGroups(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddReaderGroupResponse ElrevexType.AddReaderGroup(AddReaderGroupRequest request) {
            return base.Channel.AddReaderGroup(request);
        }
        
        public RevisionStatus[] AddReaderGroup(string UserName, string Password, ReaderGroup readerGroup) {
            AddReaderGroupRequest inValue = new AddReaderGroupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.readerGroup = readerGroup;
            AddReaderGroupResponse retVal = ((ElrevexType)(this)).AddReaderGroup(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyReaderGroupResponse ElrevexType.ModifyReaderGroup(ModifyReaderGroupRequest request) {
            return base.Channel.ModifyReaderGroup(request);
        }
        
        public RevisionStatus[] ModifyReaderGroup(string UserName, string Password, int revision, ReaderGroup readerGroup) {
            ModifyReaderGroupRequest inValue = new ModifyReaderGroupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.revision = revision;
            inValue.readerGroup = readerGroup;
            ModifyReaderGroupResponse retVal = ((ElrevexType)(this)).ModifyReaderGroup(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteReaderGroupResponse ElrevexType.DeleteReaderGroup(DeleteReaderGroupRequest request) {
            return base.Channel.DeleteReaderGroup(request);
        }
        
        public RevisionStatus[] DeleteReaderGroup(string UserName, string Password, int id) {
            DeleteReaderGroupRequest inValue = new DeleteReaderGroupRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.id = id;
            DeleteReaderGroupResponse retVal = ((ElrevexType)(this)).DeleteReaderGroup(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateFirmwareCksumResponse ElrevexType.ValidateFirmwareCksum(ValidateFirmwareCksumRequest request) {
            return base.Channel.ValidateFirmwareCksum(request);
        }
        
        public System.Nullable<int> ValidateFirmwareCksum(string UserName, string Password, string filename, int restartOnNoError) {
            ValidateFirmwareCksumRequest inValue = new ValidateFirmwareCksumRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.filename = filename;
            inValue.restartOnNoError = restartOnNoError;
            ValidateFirmwareCksumResponse retVal = ((ElrevexType)(this)).ValidateFirmwareCksum(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetLinuxPasswordResponse ElrevexType.SetLinuxPassword(SetLinuxPasswordRequest request) {
            return base.Channel.SetLinuxPassword(request);
        }
        
        public System.Nullable<int> SetLinuxPassword(string UserName, string Password, string linuxUser, string linuxPassword) {
            SetLinuxPasswordRequest inValue = new SetLinuxPasswordRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.linuxUser = linuxUser;
            inValue.linuxPassword = linuxPassword;
            SetLinuxPasswordResponse retVal = ((ElrevexType)(this)).SetLinuxPassword(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSSHStateResponse ElrevexType.GetSSHState(GetSSHStateRequest request) {
            return base.Channel.GetSSHState(request);
        }
        
        public System.Nullable<int> GetSSHState(string UserName, string Password) {
            GetSSHStateRequest inValue = new GetSSHStateRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetSSHStateResponse retVal = ((ElrevexType)(this)).GetSSHState(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSSHStateResponse ElrevexType.SetSSHState(SetSSHStateRequest request) {
            return base.Channel.SetSSHState(request);
        }
        
        public System.Nullable<int> SetSSHState(string UserName, string Password, int enabled) {
            SetSSHStateRequest inValue = new SetSSHStateRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.enabled = enabled;
            SetSSHStateResponse retVal = ((ElrevexType)(this)).SetSSHState(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WriteMultipartFileResponse ElrevexType.WriteMultipartFile(WriteMultipartFileRequest request) {
            return base.Channel.WriteMultipartFile(request);
        }
        
        public System.Nullable<int> WriteMultipartFile(string UserName, string Password, string sessionKey, FileUploadDescriptor @file, int uploadState) {
            WriteMultipartFileRequest inValue = new WriteMultipartFileRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.sessionKey = sessionKey;
            inValue.@file = @file;
            inValue.uploadState = uploadState;
            WriteMultipartFileResponse retVal = ((ElrevexType)(this)).WriteMultipartFile(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUsersWithoutUDFsResponse ElrevexType.GetUsersWithoutUDFs(GetUsersWithoutUDFsRequest request) {
            return base.Channel.GetUsersWithoutUDFs(request);
        }
        
        public UserChangesWoUDFs[] GetUsersWithoutUDFs(string UserName, string Password, int count, int offset, int revision) {
            GetUsersWithoutUDFsRequest inValue = new GetUsersWithoutUDFsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetUsersWithoutUDFsResponse retVal = ((ElrevexType)(this)).GetUsersWithoutUDFs(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLocalesResponse ElrevexType.GetLocales(GetLocalesRequest request) {
            return base.Channel.GetLocales(request);
        }
        
        public LocaleChanges[] GetLocales(string UserName, string Password, int count, int offset, int revision) {
            GetLocalesRequest inValue = new GetLocalesRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetLocalesResponse retVal = ((ElrevexType)(this)).GetLocales(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddLocaleResponse ElrevexType.AddLocale(AddLocaleRequest request) {
            return base.Channel.AddLocale(request);
        }
        
        public LocaleRevisionStatus[] AddLocale(string UserName, string Password, string sessionKey, string fileName) {
            AddLocaleRequest inValue = new AddLocaleRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.sessionKey = sessionKey;
            inValue.fileName = fileName;
            AddLocaleResponse retVal = ((ElrevexType)(this)).AddLocale(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteLocaleResponse ElrevexType.DeleteLocale(DeleteLocaleRequest request) {
            return base.Channel.DeleteLocale(request);
        }
        
        public RevisionStatus[] DeleteLocale(string UserName, string Password, string localeCode) {
            DeleteLocaleRequest inValue = new DeleteLocaleRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.localeCode = localeCode;
            DeleteLocaleResponse retVal = ((ElrevexType)(this)).DeleteLocale(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemActionMapsResponse ElrevexType.GetSystemActionMaps(GetSystemActionMapsRequest1 request) {
            return base.Channel.GetSystemActionMaps(request);
        }
        
        public SystemActionMap[] GetSystemActionMaps(GetSystemActionMapsRequest GetSystemActionMapsRequest, out UInteger[] deletedItems) {
            GetSystemActionMapsRequest1 inValue = new GetSystemActionMapsRequest1();
            inValue.GetSystemActionMapsRequest = GetSystemActionMapsRequest;
            GetSystemActionMapsResponse retVal = ((ElrevexType)(this)).GetSystemActionMaps(inValue);
            deletedItems = retVal.deletedItems;
            return retVal.SystemActionMaps;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddSystemActionMapResponse ElrevexType.AddSystemActionMap(AddSystemActionMapRequest1 request) {
            return base.Channel.AddSystemActionMap(request);
        }
        
        public uint AddSystemActionMap(AddSystemActionMapRequest AddSystemActionMapRequest, out uint Revision) {
            AddSystemActionMapRequest1 inValue = new AddSystemActionMapRequest1();
            inValue.AddSystemActionMapRequest = AddSystemActionMapRequest;
            AddSystemActionMapResponse retVal = ((ElrevexType)(this)).AddSystemActionMap(inValue);
            Revision = retVal.Revision;
            return retVal.id;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifySystemActionMapResponse ElrevexType.ModifySystemActionMap(ModifySystemActionMapRequest1 request) {
            return base.Channel.ModifySystemActionMap(request);
        }
        
        public uint ModifySystemActionMap(ModifySystemActionMapRequest ModifySystemActionMapRequest, out uint Revision) {
            ModifySystemActionMapRequest1 inValue = new ModifySystemActionMapRequest1();
            inValue.ModifySystemActionMapRequest = ModifySystemActionMapRequest;
            ModifySystemActionMapResponse retVal = ((ElrevexType)(this)).ModifySystemActionMap(inValue);
            Revision = retVal.Revision;
            return retVal.id;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteSystemActionMapResponse ElrevexType.DeleteSystemActionMap(DeleteSystemActionMapRequest1 request) {
            return base.Channel.DeleteSystemActionMap(request);
        }
        
        public uint DeleteSystemActionMap(DeleteSystemActionMapRequest DeleteSystemActionMapRequest, out uint Revision) {
            DeleteSystemActionMapRequest1 inValue = new DeleteSystemActionMapRequest1();
            inValue.DeleteSystemActionMapRequest = DeleteSystemActionMapRequest;
            DeleteSystemActionMapResponse retVal = ((ElrevexType)(this)).DeleteSystemActionMap(inValue);
            Revision = retVal.Revision;
            return retVal.id;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteSystemActionMapResponse ElrevexType.ExecuteSystemActionMap(ExecuteSystemActionMapRequest1 request) {
            return base.Channel.ExecuteSystemActionMap(request);
        }
        
        public uint ExecuteSystemActionMap(ExecuteSystemActionMapRequest ExecuteSystemActionMapRequest) {
            ExecuteSystemActionMapRequest1 inValue = new ExecuteSystemActionMapRequest1();
            inValue.ExecuteSystemActionMapRequest = ExecuteSystemActionMapRequest;
            ExecuteSystemActionMapResponse retVal = ((ElrevexType)(this)).ExecuteSystemActionMap(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemOptionsResponse ElrevexType.GetSystemOptions(GetSystemOptionsRequest1 request) {
            return base.Channel.GetSystemOptions(request);
        }
        
        public SystemOption[] GetSystemOptions(GetSystemOptionsRequest GetSystemOptionsRequest) {
            GetSystemOptionsRequest1 inValue = new GetSystemOptionsRequest1();
            inValue.GetSystemOptionsRequest = GetSystemOptionsRequest;
            GetSystemOptionsResponse retVal = ((ElrevexType)(this)).GetSystemOptions(inValue);
            return retVal.SystemOptions;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifySystemOptionResponse ElrevexType.ModifySystemOption(ModifySystemOptionRequest1 request) {
            return base.Channel.ModifySystemOption(request);
        }
        
        public uint ModifySystemOption(ModifySystemOptionRequest ModifySystemOptionRequest) {
            ModifySystemOptionRequest1 inValue = new ModifySystemOptionRequest1();
            inValue.ModifySystemOptionRequest = ModifySystemOptionRequest;
            ModifySystemOptionResponse retVal = ((ElrevexType)(this)).ModifySystemOption(inValue);
            return retVal.Revision;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysPinUniqueModeResponse ElrevexType.SysPinUniqueMode(SysPinUniqueModeRequest request) {
            return base.Channel.SysPinUniqueMode(request);
        }
        
        public ConflictedItem[] SysPinUniqueMode(string UserName, string Password, uint Uniqueness, uint Force) {
            SysPinUniqueModeRequest inValue = new SysPinUniqueModeRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.Uniqueness = Uniqueness;
            inValue.Force = Force;
            SysPinUniqueModeResponse retVal = ((ElrevexType)(this)).SysPinUniqueMode(inValue);
            return retVal.ConflictedItems;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEmailServerResponse ElrevexType.GetEmailServer(GetEmailServerRequest1 request) {
            return base.Channel.GetEmailServer(request);
        }
        
        public EmailServer GetEmailServer(GetEmailServerRequest GetEmailServerRequest) {
            GetEmailServerRequest1 inValue = new GetEmailServerRequest1();
            inValue.GetEmailServerRequest = GetEmailServerRequest;
            GetEmailServerResponse retVal = ((ElrevexType)(this)).GetEmailServer(inValue);
            return retVal.EmailServer;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyEmailServerResponse ElrevexType.ModifyEmailServer(ModifyEmailServerRequest1 request) {
            return base.Channel.ModifyEmailServer(request);
        }
        
        public uint ModifyEmailServer(ModifyEmailServerRequest ModifyEmailServerRequest, out uint Revision) {
            ModifyEmailServerRequest1 inValue = new ModifyEmailServerRequest1();
            inValue.ModifyEmailServerRequest = ModifyEmailServerRequest;
            ModifyEmailServerResponse retVal = ((ElrevexType)(this)).ModifyEmailServer(inValue);
            Revision = retVal.Revision;
            return retVal.id;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TestEmailServerResponse ElrevexType.TestEmailServer(TestEmailServerRequest1 request) {
            return base.Channel.TestEmailServer(request);
        }
        
        public uint TestEmailServer(TestEmailServerRequest TestEmailServerRequest) {
            TestEmailServerRequest1 inValue = new TestEmailServerRequest1();
            inValue.TestEmailServerRequest = TestEmailServerRequest;
            TestEmailServerResponse retVal = ((ElrevexType)(this)).TestEmailServer(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEmailListsResponse ElrevexType.GetEmailLists(GetEmailListsRequest1 request) {
            return base.Channel.GetEmailLists(request);
        }
        
        public EmailList[] GetEmailLists(GetEmailListsRequest GetEmailListRequest, out UInteger[] deletedItems) {
            GetEmailListsRequest1 inValue = new GetEmailListsRequest1();
            inValue.GetEmailListRequest = GetEmailListRequest;
            GetEmailListsResponse retVal = ((ElrevexType)(this)).GetEmailLists(inValue);
            deletedItems = retVal.deletedItems;
            return retVal.EmailLists;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddEmailListResponse ElrevexType.AddEmailList(AddEmailListRequest1 request) {
            return base.Channel.AddEmailList(request);
        }
        
        public uint AddEmailList(AddEmailListRequest AddEmailListRequest, out uint Revision) {
            AddEmailListRequest1 inValue = new AddEmailListRequest1();
            inValue.AddEmailListRequest = AddEmailListRequest;
            AddEmailListResponse retVal = ((ElrevexType)(this)).AddEmailList(inValue);
            Revision = retVal.Revision;
            return retVal.id;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyEmailListResponse ElrevexType.ModifyEmailList(ModifyEmailListRequest1 request) {
            return base.Channel.ModifyEmailList(request);
        }
        
        public uint ModifyEmailList(ModifyEmailListRequest ModifyEmailListRequest, out uint Revision) {
            ModifyEmailListRequest1 inValue = new ModifyEmailListRequest1();
            inValue.ModifyEmailListRequest = ModifyEmailListRequest;
            ModifyEmailListResponse retVal = ((ElrevexType)(this)).ModifyEmailList(inValue);
            Revision = retVal.Revision;
            return retVal.id;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteEmailListResponse ElrevexType.DeleteEmailList(DeleteEmailListRequest1 request) {
            return base.Channel.DeleteEmailList(request);
        }
        
        public uint DeleteEmailList(DeleteEmailListRequest DeleteEmailListRequest, out uint Revision) {
            DeleteEmailListRequest1 inValue = new DeleteEmailListRequest1();
            inValue.DeleteEmailListRequest = DeleteEmailListRequest;
            DeleteEmailListResponse retVal = ((ElrevexType)(this)).DeleteEmailList(inValue);
            Revision = retVal.Revision;
            return retVal.id;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateIPSDCUFWResponse ElrevexType.UpdateIPSDCUFW(UpdateIPSDCUFWRequest1 request) {
            return base.Channel.UpdateIPSDCUFW(request);
        }
        
        public uint UpdateIPSDCUFW(UpdateIPSDCUFWRequest UpdateIPSDCUFWRequest) {
            UpdateIPSDCUFWRequest1 inValue = new UpdateIPSDCUFWRequest1();
            inValue.UpdateIPSDCUFWRequest = UpdateIPSDCUFWRequest;
            UpdateIPSDCUFWResponse retVal = ((ElrevexType)(this)).UpdateIPSDCUFW(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetControllerVersionResponse ElrevexType.GetControllerVersion(GetControllerVersionRequest1 request) {
            return base.Channel.GetControllerVersion(request);
        }
        
        public ControllerVersion GetControllerVersion(GetControllerVersionRequest request) {
            GetControllerVersionRequest1 inValue = new GetControllerVersionRequest1();
            inValue.request = request;
            GetControllerVersionResponse retVal = ((ElrevexType)(this)).GetControllerVersion(inValue);
            return retVal.ControllerVersion;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InitBackupResponse ElrevexType.InitGetDiagnosticFiles(InitGetDiagnosticFilesRequest request) {
            return base.Channel.InitGetDiagnosticFiles(request);
        }
        
        public string InitGetDiagnosticFiles(string UserName, string Password, out int filesize) {
            InitGetDiagnosticFilesRequest inValue = new InitGetDiagnosticFilesRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            InitBackupResponse retVal = ((ElrevexType)(this)).InitGetDiagnosticFiles(inValue);
            filesize = retVal.filesize;
            return retVal.filename;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetMusteringStateResponse ElrevexType.SetMusteringState(SetMusteringStateRequest1 request) {
            return base.Channel.SetMusteringState(request);
        }
        
        public void SetMusteringState(SetMusteringStateRequest request) {
            SetMusteringStateRequest1 inValue = new SetMusteringStateRequest1();
            inValue.request = request;
            ((ElrevexType)(this)).SetMusteringState(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMusteringInformationAsJSONResponse ElrevexType.GetMusteringInformationAsJSON(GetMusteringInformationAsJSONRequest request) {
            return base.Channel.GetMusteringInformationAsJSON(request);
        }
        
        public string GetMusteringInformationAsJSON(GetMusteringInformationRequest request) {
            GetMusteringInformationAsJSONRequest inValue = new GetMusteringInformationAsJSONRequest();
            inValue.request = request;
            GetMusteringInformationAsJSONResponse retVal = ((ElrevexType)(this)).GetMusteringInformationAsJSON(inValue);
            return retVal.response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateMusteringPersonStatusResponse ElrevexType.UpdateMusteringPersonStatus(UpdateMusteringPersonStatusRequest1 request) {
            return base.Channel.UpdateMusteringPersonStatus(request);
        }
        
        public void UpdateMusteringPersonStatus(UpdateMusteringPersonStatusRequest request) {
            UpdateMusteringPersonStatusRequest1 inValue = new UpdateMusteringPersonStatusRequest1();
            inValue.request = request;
            ((ElrevexType)(this)).UpdateMusteringPersonStatus(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPluginsResponse ElrevexType.GetPlugins(GetPluginsRequest request) {
            return base.Channel.GetPlugins(request);
        }
        
        public Plugin[] GetPlugins(string UserName, string Password) {
            GetPluginsRequest inValue = new GetPluginsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            GetPluginsResponse retVal = ((ElrevexType)(this)).GetPlugins(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PluginCommandResponse ElrevexType.PluginCommand(PluginCommandRequest1 request) {
            return base.Channel.PluginCommand(request);
        }
        
        public System.Nullable<int> PluginCommand(string UserName, string Password, PluginCommandRequest request) {
            PluginCommandRequest1 inValue = new PluginCommandRequest1();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.request = request;
            PluginCommandResponse retVal = ((ElrevexType)(this)).PluginCommand(inValue);
            return retVal.dummy;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNgpElevatorsResponse ElrevexType.GetNgpElevators(GetNgpElevatorsRequest request) {
            return base.Channel.GetNgpElevators(request);
        }
        
        public NgpElevatorChanges[] GetNgpElevators(string UserName, string Password, int count, int offset, int revision) {
            GetNgpElevatorsRequest inValue = new GetNgpElevatorsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.count = count;
            inValue.offset = offset;
            inValue.revision = revision;
            GetNgpElevatorsResponse retVal = ((ElrevexType)(this)).GetNgpElevators(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddNgpElevatorResponse ElrevexType.AddNgpElevator(AddNgpElevatorRequest request) {
            return base.Channel.AddNgpElevator(request);
        }
        
        public RevisionStatus[] AddNgpElevator(string UserName, string Password, NgpElevator elevator) {
            AddNgpElevatorRequest inValue = new AddNgpElevatorRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.elevator = elevator;
            AddNgpElevatorResponse retVal = ((ElrevexType)(this)).AddNgpElevator(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyNgpElevatorResponse ElrevexType.ModifyNgpElevator(ModifyNgpElevatorRequest request) {
            return base.Channel.ModifyNgpElevator(request);
        }
        
        public RevisionStatus[] ModifyNgpElevator(string UserName, string Password, NgpElevator elevator, int revision) {
            ModifyNgpElevatorRequest inValue = new ModifyNgpElevatorRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.elevator = elevator;
            inValue.revision = revision;
            ModifyNgpElevatorResponse retVal = ((ElrevexType)(this)).ModifyNgpElevator(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteNgpElevatorResponse ElrevexType.DeleteNgpElevator(DeleteNgpElevatorRequest request) {
            return base.Channel.DeleteNgpElevator(request);
        }
        
        public RevisionStatus[] DeleteNgpElevator(string UserName, string Password, int elevatorID) {
            DeleteNgpElevatorRequest inValue = new DeleteNgpElevatorRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.elevatorID = elevatorID;
            DeleteNgpElevatorResponse retVal = ((ElrevexType)(this)).DeleteNgpElevator(inValue);
            return retVal.result;
        }
    }
}
