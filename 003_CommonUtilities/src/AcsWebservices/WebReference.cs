namespace CommonUtilities.AcsWebservices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyAccessPointResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class ModifyAccessPointResponse {
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public RevisionStatus[] result;
        
        public ModifyAccessPointResponse() {
        }
        
        public ModifyAccessPointResponse(RevisionStatus[] result) {
            this.result = result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyAccessPointSchedule", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class ModifyAccessPointScheduleRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int devID;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=3)]
        public int scheduleId;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=4)]
        public int mode;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=5)]
        public int revision;
        
        public ModifyAccessPointScheduleRequest() {
        }
        
        public ModifyAccessPointScheduleRequest(string UserName, string Password, int devID, int scheduleId, int mode, int revision) {
            this.UserName = UserName;
            this.Password = Password;
            this.devID = devID;
            this.scheduleId = scheduleId;
            this.mode = mode;
            this.revision = revision;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyAccessPointScheduleResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class ModifyAccessPointScheduleResponse {
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public RevisionStatus[] result;
        
        public ModifyAccessPointScheduleResponse() {
        }
        
        public ModifyAccessPointScheduleResponse(RevisionStatus[] result) {
            this.result = result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSessionKey", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class GetSessionKeyRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        public GetSessionKeyRequest() {
        }
        
        public GetSessionKeyRequest(string UserName, string Password) {
            this.UserName = UserName;
            this.Password = Password;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSessionKeyResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class GetSessionKeyResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string result;
        
        public GetSessionKeyResponse() {
        }
        
        public GetSessionKeyResponse(string result) {
            this.result = result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTimeDate", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class GetTimeDateRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        public GetTimeDateRequest() {
        }
        
        public GetTimeDateRequest(string UserName, string Password) {
            this.UserName = UserName;
            this.Password = Password;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTimeDateResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class GetTimeDateResponse {
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public TimeDate[] result;
        
        public GetTimeDateResponse() {
        }
        
        public GetTimeDateResponse(TimeDate[] result) {
            this.result = result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyTimeDate", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class ModifyTimeDateRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public TimeDate timeDate;
        
        public ModifyTimeDateRequest() {
        }
        
        public ModifyTimeDateRequest(string UserName, string Password, TimeDate timeDate) {
            this.UserName = UserName;
            this.Password = Password;
            this.timeDate = timeDate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyTimeDateResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class ModifyTimeDateResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public System.Nullable<int> result;
        
        public ModifyTimeDateResponse() {
        }
        
        public ModifyTimeDateResponse(System.Nullable<int> result) {
            this.result = result;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoorUnlock", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DoorUnlockRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int doorID;
        
        public DoorUnlockRequest() {
        }
        
        public DoorUnlockRequest(string UserName, string Password, int doorID) {
            this.UserName = UserName;
            this.Password = Password;
            this.doorID = doorID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoorUnlockResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DoorUnlockResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public System.Nullable<int> result;
        
        public DoorUnlockResponse() {
        }
        
        public DoorUnlockResponse(System.Nullable<int> result) {
            this.result = result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoorGrantAccess", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DoorGrantAccessRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int doorID;
        
        public DoorGrantAccessRequest() {
        }
        
        public DoorGrantAccessRequest(string UserName, string Password, int doorID) {
            this.UserName = UserName;
            this.Password = Password;
            this.doorID = doorID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoorGrantAccessResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DoorGrantAccessResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public System.Nullable<int> result;
        
        public DoorGrantAccessResponse() {
        }
        
        public DoorGrantAccessResponse(System.Nullable<int> result) {
            this.result = result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoorGrantAccessPersOrCard", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DoorGrantAccessPersOrCardRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int doorID;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=3)]
        public int personID;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=4)]
        public string cardNumber;
        
        public DoorGrantAccessPersOrCardRequest() {
        }
        
        public DoorGrantAccessPersOrCardRequest(string UserName, string Password, int doorID, int personID, string cardNumber) {
            this.UserName = UserName;
            this.Password = Password;
            this.doorID = doorID;
            this.personID = personID;
            this.cardNumber = cardNumber;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoorGrantAccessPersOrCardResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DoorGrantAccessPersOrCardResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public System.Nullable<int> result;
        
        public DoorGrantAccessPersOrCardResponse() {
        }
        
        public DoorGrantAccessPersOrCardResponse(System.Nullable<int> result) {
            this.result = result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoorLock", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DoorLockRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int doorID;
        
        public DoorLockRequest() {
        }
        
        public DoorLockRequest(string UserName, string Password, int doorID) {
            this.UserName = UserName;
            this.Password = Password;
            this.doorID = doorID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoorLockResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DoorLockResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public System.Nullable<int> result;
        
        public DoorLockResponse() {
        }
        
        public DoorLockResponse(System.Nullable<int> result) {
            this.result = result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoorNormalMode", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DoorNormalModeRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int doorID;
        
        public DoorNormalModeRequest() {
        }
        
        public DoorNormalModeRequest(string UserName, string Password, int doorID) {
            this.UserName = UserName;
            this.Password = Password;
            this.doorID = doorID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoorNormalModeResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DoorNormalModeResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public System.Nullable<int> result;
        
        public DoorNormalModeResponse() {
        }
        
        public DoorNormalModeResponse(System.Nullable<int> result) {
            this.result = result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoorSecureMode", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DoorSecureModeRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public GetDoorSecureCmdRequest doorCmdRequest;
        
        public DoorSecureModeRequest() {
        }
        
        public DoorSecureModeRequest(GetDoorSecureCmdRequest doorCmdRequest) {
            this.doorCmdRequest = doorCmdRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDoorSecureCmdResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DoorSecureModeResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public uint Result;
        
        public DoorSecureModeResponse() {
        }
        
        public DoorSecureModeResponse(uint Result) {
            this.Result = Result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FactoryInit", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class FactoryInitRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        public FactoryInitRequest() {
        }
        
        public FactoryInitRequest(string UserName, string Password) {
            this.UserName = UserName;
            this.Password = Password;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FactoryInitResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class FactoryInitResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public System.Nullable<int> result;
        
        public FactoryInitResponse() {
        }
        
        public FactoryInitResponse(System.Nullable<int> result) {
            this.result = result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveDefaultSettings", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class SaveDefaultSettingsRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        public SaveDefaultSettingsRequest() {
        }
        
        public SaveDefaultSettingsRequest(string UserName, string Password) {
            this.UserName = UserName;
            this.Password = Password;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveDefaultSettingsResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class SaveDefaultSettingsResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public System.Nullable<int> result;
        
        public SaveDefaultSettingsResponse() {
        }
        
        public SaveDefaultSettingsResponse(System.Nullable<int> result) {
            this.result = result;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RestoreDefaultSettings", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class RestoreDefaultSettingsRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        public RestoreDefaultSettingsRequest() {
        }
        
        public RestoreDefaultSettingsRequest(string UserName, string Password) {
            this.UserName = UserName;
            this.Password = Password;
        }
    }
}
