using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace CommonUtilities.AcsWebservices
{
    [DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="GetUserUISettings", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetUserUISettingsRequest
    {
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string UserName;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;

        public GetUserUISettingsRequest()
        {
        }

        public GetUserUISettingsRequest(string UserName, string Password)
        {
            this.UserName = UserName;
            this.Password = Password;
        }
    }

    [DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="GetUserUISettingsResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetUserUISettingsResponse
    {
        [XmlArrayItem("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false), XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/ns1.xsd", Order = 0)]
        public UserUISettings[] result;

        public GetUserUISettingsResponse()
        {
        }

        public GetUserUISettingsResponse(UserUISettings[] result)
        {
            this.result = result;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="ModifyUserUISettings", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class ModifyUserUISettingsRequest
    {
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string UserName;
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=1), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Password;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public UserUISettings settings;

        public ModifyUserUISettingsRequest()
        {
        }

        public ModifyUserUISettingsRequest(string UserName, string Password, UserUISettings settings)
        {
            this.UserName = UserName;
            this.Password = Password;
            this.settings = settings;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="ModifyUserUISettingsResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ModifyUserUISettingsResponse
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public int? result;

        public ModifyUserUISettingsResponse()
        {
        }

        public ModifyUserUISettingsResponse(int? result)
        {
            this.result = result;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="GetUsers", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetUsersRequest
    {
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string UserName;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int count;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=3)]
        public int offset;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=4)]
        public int revision;

        public GetUsersRequest()
        {
        }

        public GetUsersRequest(string UserName, string Password, int count, int offset, int revision)
        {
            this.UserName = UserName;
            this.Password = Password;
            this.count = count;
            this.offset = offset;
            this.revision = revision;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="GetUsersResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetUsersResponse
    {
        [XmlArrayItem("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false), XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/ns1.xsd", Order = 0)]
        public UserChanges[] result;

        public GetUsersResponse()
        {
        }

        public GetUsersResponse(UserChanges[] result)
        {
            this.result = result;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="GetUsersAsJSON", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetUsersAsJSONRequest1
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public GetUsersAsJSONRequest request;

        public GetUsersAsJSONRequest1()
        {
        }

        public GetUsersAsJSONRequest1(GetUsersAsJSONRequest request)
        {
            this.request = request;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="GetUsersAsJSONResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class GetUsersAsJSONResponse
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string response;

        public GetUsersAsJSONResponse()
        {
        }

        public GetUsersAsJSONResponse(string response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="FindUsers", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class FindUsersRequest
    {
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string UserName;
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=1), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Password;
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=2), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int count;
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=3), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int offset;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=4)]
        public int revision;
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=5), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public FindQueryRequest find;

        public FindUsersRequest()
        {
        }

        public FindUsersRequest(string UserName, string Password, int count, int offset, int revision, FindQueryRequest find)
        {
            this.UserName = UserName;
            this.Password = Password;
            this.count = count;
            this.offset = offset;
            this.revision = revision;
            this.find = find;
        }
    }

    [MessageContract(WrapperName="FindUsersResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true), GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced)]
    public class FindUsersResponse
    {
        [XmlArrayItem("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false), XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/ns1.xsd", Order = 0)]
        public UserChanges[] result;

        public FindUsersResponse()
        {
        }

        public FindUsersResponse(UserChanges[] result)
        {
            this.result = result;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="SaveUserImage", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class SaveUserImageRequest
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=2), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int userId;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=3)]
        public BinaryData binaryData;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=4)]
        public int revision;

        public SaveUserImageRequest()
        {
        }

        public SaveUserImageRequest(string UserName, string Password, int userId, BinaryData binaryData, int revision)
        {
            this.UserName = UserName;
            this.Password = Password;
            this.userId = userId;
            this.binaryData = binaryData;
            this.revision = revision;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="SaveUserImageResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class SaveUserImageResponse
    {
        [XmlArrayItem("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false), XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/ns1.xsd", Order = 0)]
        public RevisionStatus[] result;

        public SaveUserImageResponse()
        {
        }

        public SaveUserImageResponse(RevisionStatus[] result)
        {
            this.result = result;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="SaveSSLCertificate", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class SaveSSLCertificateRequest
    {
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string UserName;
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=1), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Password;
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=2), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public BinaryData binaryData;

        public SaveSSLCertificateRequest()
        {
        }

        public SaveSSLCertificateRequest(string UserName, string Password, BinaryData binaryData)
        {
            this.UserName = UserName;
            this.Password = Password;
            this.binaryData = binaryData;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="SaveSSLCertificateResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class SaveSSLCertificateResponse
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public int? result;

        public SaveSSLCertificateResponse()
        {
        }

        public SaveSSLCertificateResponse(int? result)
        {
            this.result = result;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="CreateCSR", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true), DebuggerStepThrough]
    public class CreateCSRRequest
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public CSR csr;

        public CreateCSRRequest()
        {
        }

        public CreateCSRRequest(string UserName, string Password, CSR csr)
        {
            this.UserName = UserName;
            this.Password = Password;
            this.csr = csr;
        }
    }

    [DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="CreateCSRResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class CreateCSRResponse
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string result;

        public CreateCSRResponse()
        {
        }

        public CreateCSRResponse(string result)
        {
            this.result = result;
        }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="CreateSelfSignedCertificate", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class CreateSelfSignedCertificateRequest
    {
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string UserName;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;

        public CreateSelfSignedCertificateRequest()
        {
        }

        public CreateSelfSignedCertificateRequest(string UserName, string Password)
        {
            this.UserName = UserName;
            this.Password = Password;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="CreateSelfSignedCertificateResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class CreateSelfSignedCertificateResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public int? result;

        public CreateSelfSignedCertificateResponse()
        {
        }

        public CreateSelfSignedCertificateResponse(int? result)
        {
            this.result = result;
        }
    }

    [DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="AddCard", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true)]
    public class AddCardRequest
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=1), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Password;
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=2), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public Card card;

        public AddCardRequest()
        {
        }

        public AddCardRequest(string UserName, string Password, Card card)
        {
            this.UserName = UserName;
            this.Password = Password;
            this.card = card;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="AddCardResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced)]
    public class AddCardResponse
    {
        [XmlArrayItem("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false), XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/ns1.xsd", Order = 0)]
        public RevisionStatus[] result;

        public AddCardResponse()
        {
        }

        public AddCardResponse(RevisionStatus[] result)
        {
            this.result = result;
        }
    }

    [DebuggerStepThrough, MessageContract(WrapperName="ModifyCard", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true), GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ModifyCardRequest
    {
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string UserName;
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=1), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Password;
        [MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=2), XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public Card card;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=3)]
        public int revision;

        public ModifyCardRequest()
        {
        }

        public ModifyCardRequest(string UserName, string Password, Card card, int revision)
        {
            this.UserName = UserName;
            this.Password = Password;
            this.card = card;
            this.revision = revision;
        }
    }

    [DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="ModifyCardResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class ModifyCardResponse
    {
        [XmlArrayItem("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false), XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/ns1.xsd", Order = 0)]
        public RevisionStatus[] result;

        public ModifyCardResponse()
        {
        }

        public ModifyCardResponse(RevisionStatus[] result)
        {
            this.result = result;
        }
    }

    [MessageContract(WrapperName="DeleteCard", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class DeleteCardRequest
    {
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=0)]
        public string UserName;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=1)]
        public string Password;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), MessageBodyMember(Namespace="http://tempuri.org/ns1.xsd", Order=2)]
        public int id;

        public DeleteCardRequest()
        {
        }

        public DeleteCardRequest(string UserName, string Password, int id)
        {
            this.UserName = UserName;
            this.Password = Password;
            this.id = id;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="DeleteCardResponse", WrapperNamespace="http://tempuri.org/ns1.xsd", IsWrapped=true), DebuggerStepThrough]
    public class DeleteCardResponse
    {
        [XmlArrayItem("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false), XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/ns1.xsd", Order = 0)]
        public RevisionStatus[] result;

        public DeleteCardResponse()
        {
        }

        public DeleteCardResponse(RevisionStatus[] result)
        {
            this.result = result;
        }
    }
}
