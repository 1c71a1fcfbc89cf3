using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;

namespace CommonUtilities.AcsWebservices {
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="AddEmailListResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class AddEmailListResponse {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public uint id;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public uint Revision;
        
        public AddEmailListResponse() {
        }
        
        public AddEmailListResponse(uint id, uint Revision) {
            this.id = id;
            this.Revision = Revision;
        }
    }
    
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ns1.xsd")]
    public partial class ModifyEmailListRequest : object, INotifyPropertyChanged {
        
        private ClientCredentials clientCredentialsField;
        
        private EmailList emailListField;
        
        private uint revisionField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ClientCredentials ClientCredentials {
            get {
                return this.clientCredentialsField;
            }
            set {
                this.clientCredentialsField = value;
                this.RaisePropertyChanged("ClientCredentials");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public EmailList EmailList {
            get {
                return this.emailListField;
            }
            set {
                this.emailListField = value;
                this.RaisePropertyChanged("EmailList");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public uint Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
                this.RaisePropertyChanged("Revision");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ModifyEmailList", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class ModifyEmailListRequest1 {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public ModifyEmailListRequest ModifyEmailListRequest;
        
        public ModifyEmailListRequest1() {
        }
        
        public ModifyEmailListRequest1(ModifyEmailListRequest ModifyEmailListRequest) {
            this.ModifyEmailListRequest = ModifyEmailListRequest;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="ModifyEmailListResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class ModifyEmailListResponse {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public uint id;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public uint Revision;
        
        public ModifyEmailListResponse() {
        }
        
        public ModifyEmailListResponse(uint id, uint Revision) {
            this.id = id;
            this.Revision = Revision;
        }
    }
    
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ns1.xsd")]
    public partial class DeleteEmailListRequest : object, INotifyPropertyChanged {
        
        private ClientCredentials clientCredentialsField;
        
        private uint idField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ClientCredentials ClientCredentials {
            get {
                return this.clientCredentialsField;
            }
            set {
                this.clientCredentialsField = value;
                this.RaisePropertyChanged("ClientCredentials");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="DeleteEmailList", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DeleteEmailListRequest1 {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public DeleteEmailListRequest DeleteEmailListRequest;
        
        public DeleteEmailListRequest1() {
        }
        
        public DeleteEmailListRequest1(DeleteEmailListRequest DeleteEmailListRequest) {
            this.DeleteEmailListRequest = DeleteEmailListRequest;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteEmailListResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class DeleteEmailListResponse {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public uint id;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public uint Revision;
        
        public DeleteEmailListResponse() {
        }
        
        public DeleteEmailListResponse(uint id, uint Revision) {
            this.id = id;
            this.Revision = Revision;
        }
    }
    
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ns1.xsd")]
    public partial class UpdateIPSDCUFWRequest : object, INotifyPropertyChanged {
        
        private ClientCredentials clientCredentialsField;
        
        private string fileNameField;
        
        private int deviceIdField;
        
        private string sessionKeyField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ClientCredentials ClientCredentials {
            get {
                return this.clientCredentialsField;
            }
            set {
                this.clientCredentialsField = value;
                this.RaisePropertyChanged("ClientCredentials");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=1)]
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
                this.RaisePropertyChanged("fileName");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public int deviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
                this.RaisePropertyChanged("deviceId");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=3)]
        public string sessionKey {
            get {
                return this.sessionKeyField;
            }
            set {
                this.sessionKeyField = value;
                this.RaisePropertyChanged("sessionKey");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="UpdateIPSDCUFW", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class UpdateIPSDCUFWRequest1 {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public UpdateIPSDCUFWRequest UpdateIPSDCUFWRequest;
        
        public UpdateIPSDCUFWRequest1() {
        }
        
        public UpdateIPSDCUFWRequest1(UpdateIPSDCUFWRequest UpdateIPSDCUFWRequest) {
            this.UpdateIPSDCUFWRequest = UpdateIPSDCUFWRequest;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="UpdateIPSDCUFWResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class UpdateIPSDCUFWResponse {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public uint Result;
        
        public UpdateIPSDCUFWResponse() {
        }
        
        public UpdateIPSDCUFWResponse(uint Result) {
            this.Result = Result;
        }
    }
    
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ns1.xsd")]
    public partial class GetControllerVersionRequest : object, INotifyPropertyChanged {
        
        private ClientCredentials clientCredentialsField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ClientCredentials ClientCredentials {
            get {
                return this.clientCredentialsField;
            }
            set {
                this.clientCredentialsField = value;
                this.RaisePropertyChanged("ClientCredentials");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ns1.xsd")]
    public partial class ControllerVersion : object, INotifyPropertyChanged {
        
        private string bootloaderPrimaryVersionField;
        
        private string kernelPrimaryVersionField;
        
        private string rfsPrimaryVersionField;
        
        private string appPrimaryVersionField;
        
        private string emerRootFSVersionField;
        
        private string iOBoardVersionField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=0)]
        public string BootloaderPrimaryVersion {
            get {
                return this.bootloaderPrimaryVersionField;
            }
            set {
                this.bootloaderPrimaryVersionField = value;
                this.RaisePropertyChanged("BootloaderPrimaryVersion");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=1)]
        public string KernelPrimaryVersion {
            get {
                return this.kernelPrimaryVersionField;
            }
            set {
                this.kernelPrimaryVersionField = value;
                this.RaisePropertyChanged("KernelPrimaryVersion");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=2)]
        public string RfsPrimaryVersion {
            get {
                return this.rfsPrimaryVersionField;
            }
            set {
                this.rfsPrimaryVersionField = value;
                this.RaisePropertyChanged("RfsPrimaryVersion");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=3)]
        public string AppPrimaryVersion {
            get {
                return this.appPrimaryVersionField;
            }
            set {
                this.appPrimaryVersionField = value;
                this.RaisePropertyChanged("AppPrimaryVersion");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=4)]
        public string EmerRootFSVersion {
            get {
                return this.emerRootFSVersionField;
            }
            set {
                this.emerRootFSVersionField = value;
                this.RaisePropertyChanged("EmerRootFSVersion");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=5)]
        public string IOBoardVersion {
            get {
                return this.iOBoardVersionField;
            }
            set {
                this.iOBoardVersionField = value;
                this.RaisePropertyChanged("IOBoardVersion");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetControllerVersion", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class GetControllerVersionRequest1 {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public GetControllerVersionRequest request;
        
        public GetControllerVersionRequest1() {
        }
        
        public GetControllerVersionRequest1(GetControllerVersionRequest request) {
            this.request = request;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetControllerVersionResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class GetControllerVersionResponse {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public ControllerVersion ControllerVersion;
        
        public GetControllerVersionResponse() {
        }
        
        public GetControllerVersionResponse(ControllerVersion ControllerVersion) {
            this.ControllerVersion = ControllerVersion;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="InitGetDiagnosticFiles", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public partial class InitGetDiagnosticFilesRequest {
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        
        public InitGetDiagnosticFilesRequest() {
        }
        
        public InitGetDiagnosticFilesRequest(string UserName, string Password) {
            this.UserName = UserName;
            this.Password = Password;
        }
    }
}
