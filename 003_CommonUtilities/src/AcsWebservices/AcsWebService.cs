#pragma warning disable 1591

namespace CommonUtilities.AcsWebservices {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCards", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetCardsRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int count;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=3)]
        public int offset;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=4)]
        public int revision;
        
        public GetCardsRequest() {
        }
        
        public GetCardsRequest(string UserName, string Password, int count, int offset, int revision) {
            this.UserName = UserName;
            this.Password = Password;
            this.count = count;
            this.offset = offset;
            this.revision = revision;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardsResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetCardsResponse {
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public CardChanges[] result;
        
        public GetCardsResponse() {
        }
        
        public GetCardsResponse(CardChanges[] result) {
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindCards", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class FindCardsRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int count;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=3)]
        public int offset;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=4)]
        public int revision;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=5)]
        public FindQueryRequest find;
        
        public FindCardsRequest() {
        }
        
        public FindCardsRequest(string UserName, string Password, int count, int offset, int revision, FindQueryRequest find) {
            this.UserName = UserName;
            this.Password = Password;
            this.count = count;
            this.offset = offset;
            this.revision = revision;
            this.find = find;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindCardsResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class FindCardsResponse {

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public CardChanges[] result;
        
        public FindCardsResponse() {
        }
        
        public FindCardsResponse(CardChanges[] result) {
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObjectCount", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetObjectCountRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        public GetObjectCountRequest() {
        }
        
        public GetObjectCountRequest(string UserName, string Password) {
            this.UserName = UserName;
            this.Password = Password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ObjectCount", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetObjectCountResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public uint userCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public uint cardCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public uint floorGroupCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=3)]
        public uint compassDESDERCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=4)]
        public uint compassDECCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=5)]
        public uint ioBoardCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=6)]
        public uint readerCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=7)]
        public uint accessPointCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=8)]
        public uint scheduleCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=9)]
        public uint accessLevelCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=10)]
        public uint holidayGroupCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=11)]
        public uint cardFormatCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=12)]
        public uint userDefinedFieldsCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=13)]
        public uint rolesCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=14)]
        public uint areaCount;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=15)]
        public uint cameraCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=16)]
        public uint dvrCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=17)]
        public uint inputsCount;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=18)]
        public uint outputsCount;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=19)]
        public uint videoLayoutsCount;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=20)]
        public uint ngpElevatorsCount;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=21)]
        public uint compassControllersCount;
        
        public GetObjectCountResponse() {
        }
        
        public GetObjectCountResponse(uint userCount, uint cardCount, uint floorGroupCount, uint compassDESDERCount, uint compassDECCount, uint ioBoardCount, uint readerCount, uint accessPointCount, uint scheduleCount, uint accessLevelCount, uint holidayGroupCount, uint cardFormatCount, uint userDefinedFieldsCount, uint rolesCount, uint areaCount, uint cameraCount, uint dvrCount, uint inputsCount, uint outputsCount, uint videoLayoutsCount, uint ngpElevatorsCount, uint compassControllersCount) {
            this.userCount = userCount;
            this.cardCount = cardCount;
            this.floorGroupCount = floorGroupCount;
            this.compassDESDERCount = compassDESDERCount;
            this.compassDECCount = compassDECCount;
            this.ioBoardCount = ioBoardCount;
            this.readerCount = readerCount;
            this.accessPointCount = accessPointCount;
            this.scheduleCount = scheduleCount;
            this.accessLevelCount = accessLevelCount;
            this.holidayGroupCount = holidayGroupCount;
            this.cardFormatCount = cardFormatCount;
            this.userDefinedFieldsCount = userDefinedFieldsCount;
            this.rolesCount = rolesCount;
            this.areaCount = areaCount;
            this.cameraCount = cameraCount;
            this.dvrCount = dvrCount;
            this.inputsCount = inputsCount;
            this.outputsCount = outputsCount;
            this.videoLayoutsCount = videoLayoutsCount;
            this.ngpElevatorsCount = ngpElevatorsCount;
            this.compassControllersCount = compassControllersCount;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUIObjectRevisions", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetUIObjectRevisionsRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        public GetUIObjectRevisionsRequest() {
        }
        
        public GetUIObjectRevisionsRequest(string UserName, string Password) {
            this.UserName = UserName;
            this.Password = Password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUIObjectRevisionsResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetUIObjectRevisionsResponse {
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public UIObjectRevisions[] result;
        
        public GetUIObjectRevisionsResponse() {
        }
        
        public GetUIObjectRevisionsResponse(UIObjectRevisions[] result) {
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSchedules", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetSchedulesRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int count;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=3)]
        public int offset;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=4)]
        public int revision;
        
        public GetSchedulesRequest() {
        }
        
        public GetSchedulesRequest(string UserName, string Password, int count, int offset, int revision) {
            this.UserName = UserName;
            this.Password = Password;
            this.count = count;
            this.offset = offset;
            this.revision = revision;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSchedulesResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetSchedulesResponse {
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public ScheduleChanges[] result;
        
        public GetSchedulesResponse() {
        }
        
        public GetSchedulesResponse(ScheduleChanges[] result) {
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddSchedule", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class AddScheduleRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public Schedule schedule;
        
        public AddScheduleRequest() {
        }
        
        public AddScheduleRequest(string UserName, string Password, Schedule schedule) {
            this.UserName = UserName;
            this.Password = Password;
            this.schedule = schedule;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddScheduleResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class AddScheduleResponse {

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public RevisionStatus[] result;
        
        public AddScheduleResponse() {
        }
        
        public AddScheduleResponse(RevisionStatus[] result) {
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifySchedule", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class ModifyScheduleRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int revision;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=3)]
        public Schedule schedule;
        
        public ModifyScheduleRequest() {
        }
        
        public ModifyScheduleRequest(string UserName, string Password, int revision, Schedule schedule) {
            this.UserName = UserName;
            this.Password = Password;
            this.revision = revision;
            this.schedule = schedule;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyScheduleResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class ModifyScheduleResponse {

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public RevisionStatus[] result;
        
        public ModifyScheduleResponse() {
        }
        
        public ModifyScheduleResponse(RevisionStatus[] result) {
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteSchedule", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class DeleteScheduleRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int id;
        
        public DeleteScheduleRequest() {
        }
        
        public DeleteScheduleRequest(string UserName, string Password, int id) {
            this.UserName = UserName;
            this.Password = Password;
            this.id = id;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteScheduleResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class DeleteScheduleResponse {
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public RevisionStatus[] result;
        
        public DeleteScheduleResponse() {
        }
        
        public DeleteScheduleResponse(RevisionStatus[] result) {
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAreas", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetAreasRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int count;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=3)]
        public int offset;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=4)]
        public int revision;
        
        public GetAreasRequest() {
        }
        
        public GetAreasRequest(string UserName, string Password, int count, int offset, int revision) {
            this.UserName = UserName;
            this.Password = Password;
            this.count = count;
            this.offset = offset;
            this.revision = revision;
        }
    }
}

#pragma warning restore 1591
