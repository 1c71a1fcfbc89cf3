// Stand-in of the access-control panel's SOAP service (a gSOAP service, namespace http://tempuri.org/ns1.xsd) as
// CommonUtilities' ElrevexClientWrapper calls it over BasicHttpBinding: every POST outside /api/ is a SOAP 1.1 call,
// answered from the same panel data as the REST API. A call with a wrong user name or password gets a SOAP fault
// (error 1067, invalid password). Also serves the files the wizards fetch over
// plain HTTP: /pictures/<name> and the backup file InitBackup names (with the login as basic authentication).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PanelStandIn
{
    public partial class Panel
    {
        private static readonly XNamespace SoapEnv = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ns1 = "http://tempuri.org/ns1.xsd";

        /// <summary>The panel's error number for a wrong user name or password.</summary>
        private const int INVALID_PASSWORD = 0x42B;

        private class SoapFault : Exception
        {
            public readonly int Error;
            public SoapFault(int error, string message) : base(message) { Error = error; }
        }

        partial void HandleOther(HttpListenerContext context, ref bool handled)
        {
            if (context.Request.HttpMethod == "GET")
            {
                handled = ServeFile(context);
                return;
            }
            if (context.Request.HttpMethod != "POST")
                return;

            XElement call;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                call = XDocument.Load(reader).Root.Element(SoapEnv + "Body").Elements().First();

            XElement answer;
            int status = 200;
            try
            {
                answer = new XElement(Ns1 + (call.Name.LocalName + "Response"), SoapCall(call.Name.LocalName, call));
            }
            catch (SoapFault fault)
            {
                status = 500;
                // The panel puts the error number in a detail element (<Error>1067</Error>). Mono's WCF client cannot
                // read a detail of a contract that declares no fault (it throws a SerializationException instead of a
                // FaultException), so the stand-in gives the number in the fault text only.
                answer = new XElement(SoapEnv + "Fault",
                    new XElement("faultcode", "SOAP-ENV:Client"),
                    new XElement("faultstring", string.Format("{0} (error {1})", fault.Message, fault.Error)));
            }
            XElement envelope = new XElement(SoapEnv + "Envelope",
                new XAttribute(XNamespace.Xmlns + "SOAP-ENV", SoapEnv), new XAttribute(XNamespace.Xmlns + "ns1", Ns1),
                new XElement(SoapEnv + "Body", answer));
            Reply(context, status, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8");
            handled = true;
        }

        /// <summary>Runs one SOAP operation and gives the children of its response element.</summary>
        private object[] SoapCall(string operation, XElement call)
        {
            // The panel answers these two without a login.
            if (operation == "Ping")
                return new object[] { new XElement("result", Soap.firmwareVersion) };
            if (operation == "GetLicenseCode")
                return Result(Soap.licenseCode);

            // Most calls carry UserName and Password; those with a request object carry its ClientCredentials.
            XElement clientCredentials = call.Descendants("ClientCredentials").FirstOrDefault();
            string userName = clientCredentials != null ? (string)clientCredentials.Element("User") : (string)call.Element("UserName");
            string password = clientCredentials != null ? (string)clientCredentials.Element("Password") : (string)call.Element("Password");
            lock (Sync)
            {
                if (!Data.users.Any(u => u.username == userName && u.password == password))
                    throw new SoapFault(INVALID_PASSWORD, "Invalid user name or password");
            }

            switch (operation)
            {
                case "Login": return Result(Items(SoapLogins(userName)));
                case "GetController": return Result(Items(SoapController()));
                case "GetDevices": return Result(Items(Page(SoapDevices(), call)));
                case "GetIOBoards": return Result(Changes(Page(SoapIOBoards(), call)));
                case "GetInputs": return Result(Changes(Page(SoapPoints(Data.inputs.Select(i => i.id.Value), "Input"), call)));
                case "GetOutputs": return Result(Changes(Page(SoapPoints(Data.outputs.Select(o => o.id.Value), "Output"), call)));
                case "GetHardwareStatus": return SoapHardwareStatus((int)call.Element("devID"), (uint)call.Element("seqToken"));
                case "UpdateOutputsState": return Result(SoapUpdateOutputs(call.Element("OpsStateNS1")));
                case "GetUsers": return Result(Changes(Page(SoapUsers(), call)));
                case "GetUser": return Result(Items(SoapUsers().Where(u => (int)u.Element("person").Element("id") == (int)call.Element("id"))));
                case "AddUser": return Result(Revision(SoapSaveUser(call.Element("user"), true)));
                case "ModifyUser": return Result(Revision(SoapSaveUser(call.Element("user"), false)));
                case "DeleteUser": return Result(Revision(SoapDeleteUser((int)call.Element("id"))));
                case "SaveUserImage": return Result(Revision(SoapSaveUserImage((int)call.Element("userId"), call.Element("binaryData"))));
                case "GetUserDefinedFields": return Result(Changes(Page(SoapUserDefinedFields(), call)));
                case "GetCards": return Result(Changes(Page(SoapCards(), call)));
                case "AddCard": return Result(Revision(SoapSaveCard(call.Element("card"), true)));
                case "ModifyCard": return Result(Revision(SoapSaveCard(call.Element("card"), false)));
                case "DeleteCard": return Result(Revision(SoapDeleteCard((int)call.Element("id"))));
                case "GetRoles": return Result(Changes(Page(SoapRoles(), call)));
                case "GetLatestEvent": return Result(Items(SoapEvents(e => true).AsEnumerable().Reverse().Take(1)));
                case "GetHistoricalEvents": return Result(Items(SoapEvents(e => (int)call.Element("id") <= 0 || e.id < (int)call.Element("id"))));
                case "GetNewEvents": return Result(Items(SoapEvents(e => e.id > (int)call.Element("id"))));
                case "GetHistoricalEventsResolved": return SoapEventsResolved((int?)call.Element("request").Element("EventId") ?? 0);
                case "GetAccessGroups": return Result(Changes(Page(SoapAccessGroups(), call)));
                case "GetSystemOptions": return new object[] { E("SystemOptions", Items(SoapSystemOptions())) };
                case "GetTimeDate": return Result(Items(SoapTimeDate()));
                case "ModifyTimeDate": return Result(SoapModifyTimeDate(call.Element("timeDate")));
                case "GetNetworkParameters": return Result(Items(SoapNetworkParameters()));
                case "ModifyNetworkParameters": return Result(Revision(SoapModifyNetworkParameters(call.Element("networkParams"))));
                case "GetSessionKey": return Result(SoapSessionKey());
                case "WriteMultipartFile": return Result(SoapWriteMultipartFile((string)call.Element("sessionKey"), call.Element("file"), (int)call.Element("uploadState")));
                case "ValidateFirmwareCksum": return Result(SoapValidateFirmware((string)call.Element("filename"), (int)call.Element("restartOnNoError"), userName));
                case "InitBackup": return SoapInitBackup();
                case "RestoreFromBackup": return Result(SoapRestoreFromBackup(userName));
                case "RebootController": return Result(SoapReboot(userName));
                case "SaveDefaultSettings": return Result(SoapSaveDefaultSettings());
                default: throw new SoapFault(1, "Operation not supported by the panel stand-in: " + operation);
            }
        }

        /// <summary>The "soap" section of the panel data.</summary>
        private SoapData Soap
        {
            get { lock (Sync) return Data.extra["soap"].ToObject<SoapData>(); }
        }

        private void SaveSoap(SoapData soap)
        {
            lock (Sync) Data.extra["soap"] = JToken.FromObject(soap);
        }

        private static object[] Result(object value)
        {
            return new object[] { new XElement("result", value) };
        }

        /// <summary>An array: each element becomes an "item".</summary>
        private static IEnumerable<XElement> Items(IEnumerable<XElement> elements)
        {
            return elements.Select(e => new XElement("item", e.Elements()));
        }

        private static IEnumerable<XElement> Items(XElement element)
        {
            return Items(new[] { element });
        }

        /// <summary>The XChanges array the Get* list operations answer: one entry whose items are the objects.</summary>
        private static XElement Changes(IEnumerable<XElement> elements)
        {
            return new XElement("item", new XElement("items", Items(elements)));
        }

        private static IEnumerable<XElement> Page(IEnumerable<XElement> elements, XElement call)
        {
            int count = (int)call.Element("count");
            return elements.Skip(Math.Max(0, (int)call.Element("offset"))).Take(count > 0 ? count : int.MaxValue);
        }

        private static XElement Revision(int id)
        {
            return new XElement("item", new XElement("id", id));
        }

        private static XElement E(string name, params object[] content)
        {
            return new XElement(name, content);
        }
    }
}
