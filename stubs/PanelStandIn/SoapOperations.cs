// Stand-in of the access-control panel's SOAP service: the operations, over the panel data of the REST API
// (persons, credentials, devices, inputs, outputs, events) and the "soap" section (see SoapService.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace PanelStandIn
{
    public partial class Panel
    {
        private const int DEVICE_TYPE_INPUT = 1, DEVICE_TYPE_OUTPUT = 2, DEVICE_TYPE_ACCESSPOINT = 4, DEVICE_TYPE_READER = 53,
                          DEVICE_TYPE_DOOR_CONTROLLER = 54, DEVICE_TYPE_SP14 = 59;
        private const int DEVICEONLINESTATUS = 9, INPUTSTATUS = 11, OUTPUTSTATUS = 12;
        private const int BACKUP_FILE_TYPE = 1;
        private const int BEGIN_FILE_WRITE = 1, CONTINUE_FILE_WRITE = 2, FINISH_FILE_WRITE = 3;
        private const string TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        private class Upload { public int Type; public MemoryStream Data = new MemoryStream(); public bool Finished; }

        /// <summary>Session keys handed out by GetSessionKey.</summary>
        private readonly HashSet<string> _soapSessionKeys = new HashSet<string>();
        /// <summary>Files uploaded with WriteMultipartFile, by file name.</summary>
        private readonly Dictionary<string, Upload> _uploads = new Dictionary<string, Upload>();
        /// <summary>Backup files made by InitBackup, by file name.</summary>
        private readonly Dictionary<string, byte[]> _backups = new Dictionary<string, byte[]>();

        private IEnumerable<XElement> SoapLogins(string loginName)
        {
            SoapLogin login = Soap.logins.First(l => l.loginName == loginName);
            XElement user = SoapUsers().First(u => (int)u.Element("person").Element("id") == login.personId);
            return new[] { user };
        }

        private XElement SoapController()
        {
            SoapData soap = Soap;
            return E("Controller", SoapDevices().First(d => (int)d.Element("devType") == DEVICE_TYPE_SP14), E("rev", soap.firmwareVersion), E("linuxRev", soap.linuxVersion));
        }

        private int DeviceType(int id, SoapData soap)
        {
            if (soap.deviceTypes.ContainsKey(id.ToString())) return soap.deviceTypes[id.ToString()];
            if (Data.doors.Any(d => d.id == id)) return DEVICE_TYPE_ACCESSPOINT;
            if (Data.readers.Any(r => r.id == id)) return DEVICE_TYPE_READER;
            if (Data.inputs.Any(i => i.id == id)) return DEVICE_TYPE_INPUT;
            if (Data.outputs.Any(o => o.id == id)) return DEVICE_TYPE_OUTPUT;
            return 0;
        }

        /// <summary>Devices with their type and parent: doors hang under the door controller, readers under their door, the rest under the controller.</summary>
        private List<XElement> SoapDevices()
        {
            SoapData soap = Soap;
            lock (Sync)
            {
                int controller = Data.devices.Select(d => d.id.Value).FirstOrDefault(id => DeviceType(id, soap) == DEVICE_TYPE_SP14);
                int doorController = Data.devices.Select(d => d.id.Value).FirstOrDefault(id => DeviceType(id, soap) == DEVICE_TYPE_DOOR_CONTROLLER);
                return Data.devices.Select(d =>
                {
                    int type = DeviceType(d.id.Value, soap);
                    Reader reader = Data.readers.FirstOrDefault(r => r.id == d.id);
                    int parent = type == DEVICE_TYPE_SP14 ? 0 : type == DEVICE_TYPE_ACCESSPOINT ? doorController : reader != null ? reader.doorId.Value : controller;
                    return E("device", E("devID", d.id), E("devName", d.name), E("devType", type), E("parentID", parent));
                }).ToList();
            }
        }

        private XElement SoapDevice(int id)
        {
            return SoapDevices().First(d => (int)d.Element("devID") == id);
        }

        private IEnumerable<XElement> SoapIOBoards()
        {
            int numDoors;
            lock (Sync) numDoors = Data.doors.Count;
            return Soap.ioBoards.Select(b => E("IOBoard", SoapDevice(b.deviceId), E("numDoors", numDoors), E("serialNumber", b.serialNumber))).ToList();
        }

        private IEnumerable<XElement> SoapPoints(IEnumerable<int> ids, string kind)
        {
            List<int> list;
            lock (Sync) list = ids.ToList();
            return list.Select(id => kind == "Output" ? E(kind, E("id", id), SoapDevice(id), E("activeOff", 0)) : E(kind, SoapDevice(id))).ToList();
        }

        /// <summary>GetHardwareStatus: the online state of the device and, for an input or output, whether it is active.</summary>
        private object[] SoapHardwareStatus(int devID, uint seqToken)
        {
            List<XElement> status = new List<XElement>();
            lock (Sync)
            {
                if (Data.devices.Any(d => d.id == devID))
                {
                    status.Add(E("item", E("type", DEVICEONLINESTATUS), E("value", 1)));
                    Input input = Data.inputs.FirstOrDefault(i => i.id == devID);
                    Output output = Data.outputs.FirstOrDefault(o => o.id == devID);
                    if (input != null) status.Add(E("item", E("type", INPUTSTATUS), E("value", input.state == "active" ? 1 : 0)));
                    if (output != null) status.Add(E("item", E("type", OUTPUTSTATUS), E("value", output.state == "active" ? 1 : 0)));
                }
            }
            XElement[] array = status.Count == 0 ? new XElement[0] : new[] { E("item", E("statusArray", status)) };
            return new object[] { E("sessionStateId", 1), E("hardwareStatusArray", array), E("seqToken", seqToken + 1) };
        }

        private int SoapUpdateOutputs(XElement states)
        {
            lock (Sync)
            {
                foreach (XElement state in states.Elements("item"))
                {
                    Output output = Data.outputs.FirstOrDefault(o => o.id == (int)state.Element("outputID"));
                    if (output == null)
                        throw new SoapFault(1, "No such output: " + (int)state.Element("outputID"));
                    output.state = (int)state.Element("outputCommand") != 0 ? "active" : "inactive";
                }
            }
            return 0;
        }

        private List<XElement> SoapUsers()
        {
            List<SoapLogin> logins = Soap.logins;
            lock (Sync)
            {
                return Data.persons.Select(p =>
                {
                    SoapLogin login = logins.FirstOrDefault(l => l.personId == p.id);
                    return E("User",
                        E("person", E("id", p.id), E("firstname", p.firstname), E("lastname", p.lastname), E("middlename", p.middlename),
                          E("customFields", (p.userDefinedFields ?? new List<CustomPersonData>()).Select(f => E("item", E("userDefinedFieldId", f.id), E("value", f.data)))),
                          Data.pictures.ContainsKey(p.id.ToString()) ? E("picture", p.id + ".jpg") : null),
                        login != null ? E("loginName", login.loginName) : null,
                        E("allowLogin", login != null ? 1 : 0), E("roleId", login != null ? login.roleId : 0));
                }).ToList();
            }
        }

        /// <summary>AddUser / ModifyUser: the person's names and custom fields, and a new password for a login.</summary>
        private int SoapSaveUser(XElement user, bool add)
        {
            XElement person = user.Element("person");
            lock (Sync)
            {
                Person target;
                if (add)
                {
                    target = new Person { id = Data.persons.Select(p => p.id.Value).DefaultIfEmpty(0).Max() + 1, userDefinedFields = new List<CustomPersonData>() };
                    Data.persons.Add(target);
                }
                else
                {
                    target = Data.persons.FirstOrDefault(p => p.id == (int)person.Element("id"));
                    if (target == null)
                        throw new SoapFault(1, "No such user: " + (int)person.Element("id"));
                }
                if (person.Element("firstname") != null) target.firstname = (string)person.Element("firstname");
                if (person.Element("lastname") != null) target.lastname = (string)person.Element("lastname");
                if (person.Element("middlename") != null) target.middlename = (string)person.Element("middlename");
                if (person.Element("customFields") != null)
                {
                    target.userDefinedFields = person.Element("customFields").Elements("item")
                        .Select(f => new CustomPersonData { id = (int)f.Element("userDefinedFieldId"), data = (string)f.Element("value") }).ToList();
                }
                User login = Data.users.FirstOrDefault(u => u.username == (string)user.Element("loginName"));
                if (login != null && !string.IsNullOrEmpty((string)user.Element("password")))
                    login.password = (string)user.Element("password");
                return target.id.Value;
            }
        }

        private int SoapDeleteUser(int id)
        {
            lock (Sync)
            {
                if (Data.persons.RemoveAll(p => p.id == id) == 0)
                    throw new SoapFault(1, "No such user: " + id);
                Data.credentials.RemoveAll(c => c.personId == id);
                Data.pictures.Remove(id.ToString());
                return id;
            }
        }

        private int SoapSaveUserImage(int userId, XElement binaryData)
        {
            lock (Sync)
            {
                if (!Data.persons.Any(p => p.id == userId))
                    throw new SoapFault(1, "No such user: " + userId);
                Data.pictures[userId.ToString()] = (string)binaryData.Element("file");
                return userId;
            }
        }

        private List<XElement> SoapUserDefinedFields()
        {
            lock (Sync)
            {
                return Data.userDefinedFields.Select(f => E("UserDefinedField", E("id", f.id), E("name", f.name), E("enabled", 1),
                    E("required", f.required == true ? 1 : 0), E("secured", f.secured == true ? 1 : 0))).ToList();
            }
        }

        private List<XElement> SoapCards()
        {
            lock (Sync)
            {
                return Data.credentials.Select(c =>
                {
                    List<int?> levels = c.accessLevels ?? new List<int?>();
                    return E("Card", E("id", c.id), E("cardNumber", c.cardNumber), E("pin", c.pin),
                        E("credential", E("personId", c.personId),
                          c.activeFrom != null ? E("activeFrom", c.activeFrom.Replace(' ', 'T')) : null,
                          c.activeTo != null ? E("activeTo", c.activeTo.Replace(' ', 'T')) : null,
                          E("apbExempt", c.antipassbackExempt == true ? 1 : 0),
                          Enumerable.Range(0, 8).Select(i => E("accessGroup" + (i + 1), i < levels.Count ? levels[i] : 0))),
                        E("cardIssueLevel", c.issueCode), E("extendAccess", c.extendedAccess == true ? 1 : 0));
                }).ToList();
            }
        }

        /// <summary>AddCard / ModifyCard: a modified card is found by its id, or else by its card number.</summary>
        private int SoapSaveCard(XElement card, bool add)
        {
            lock (Sync)
            {
                Credential target;
                if (add)
                {
                    target = new Credential { id = Data.credentials.Select(c => c.id.Value).DefaultIfEmpty(0).Max() + 1 };
                    Data.credentials.Add(target);
                }
                else
                {
                    target = Data.credentials.FirstOrDefault(c => c.id == (int?)card.Element("id") && c.id != 0)
                             ?? Data.credentials.FirstOrDefault(c => c.cardNumber == (string)card.Element("cardNumber"));
                    if (target == null)
                        throw new SoapFault(1, "No such card: " + (string)card.Element("cardNumber"));
                }
                target.cardNumber = (string)card.Element("cardNumber");
                target.pin = string.IsNullOrEmpty((string)card.Element("pin")) ? (int?)null : int.Parse((string)card.Element("pin"));
                target.issueCode = (int?)card.Element("cardIssueLevel") ?? 0;
                target.extendedAccess = (int?)card.Element("extendAccess") == 1;
                XElement credential = card.Element("credential");
                if (credential != null)
                {
                    target.personId = (int)credential.Element("personId");
                    target.activeFrom = CardTime(credential.Element("activeFrom"));
                    target.activeTo = CardTime(credential.Element("activeTo"));
                    target.antipassbackExempt = (int?)credential.Element("apbExempt") == 1;
                    target.accessLevels = Enumerable.Range(1, 8).Select(i => (int?)credential.Element("accessGroup" + i) ?? 0)
                                                    .Where(level => level > 0).Select(level => (int?)level).ToList();
                }
                return target.id.Value;
            }
        }

        /// <summary>The panel's "yyyy-MM-dd HH:mm:ss" for a SOAP dateTime; none for an unset (minimum) time.</summary>
        private static string CardTime(XElement time)
        {
            if (time == null) return null;
            DateTime value = DateTime.Parse((string)time, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return value == DateTime.MinValue ? null : value.ToString(TIME_FORMAT, CultureInfo.InvariantCulture);
        }

        private int SoapDeleteCard(int id)
        {
            lock (Sync)
            {
                if (Data.credentials.RemoveAll(c => c.id == id) == 0)
                    throw new SoapFault(1, "No such card: " + id);
                return id;
            }
        }

        private IEnumerable<XElement> SoapRoles()
        {
            return Soap.roles.Select(r => E("Role", E("id", r.id),
                E("permissions", r.permissions.Select(p => E("item", E("object", int.Parse(p.Key)), E("permission", p.Value)))))).ToList();
        }

        private List<XElement> SoapEvents(Func<Event, bool> filter)
        {
            lock (Sync)
            {
                return Data.events.Where(filter).OrderBy(e => e.id).Select(e => E("Event", E("id", e.id),
                    E("timeStamp", new DateTime(1970, 1, 1).AddSeconds(e.timestamp ?? 0).ToString(TIME_FORMAT, CultureInfo.InvariantCulture)),
                    E("deviceAddress", e.deviceName))).ToList();
            }
        }

        /// <summary>The events older than eventId (all for 0 or less), with their texts.</summary>
        private object[] SoapEventsResolved(int eventId)
        {
            lock (Sync)
            {
                return new object[] { E("EventsResolved", Data.events.Where(e => eventId <= 0 || e.id < eventId).OrderBy(e => e.id).Select(e => E("item",
                    E("id", e.id), E("timeStamp", new DateTime(1970, 1, 1).AddSeconds(e.timestamp ?? 0).ToString(TIME_FORMAT, CultureInfo.InvariantCulture)),
                    E("deviceName", e.deviceName), E("personName", e.personName), E("description", e.description), E("eventType", e.type)))) };
            }
        }

        private List<XElement> SoapAccessGroups()
        {
            lock (Sync)
                return Data.accessLevels.Select(a => E("AccessGroup", E("id", a.id), E("name", a.name))).ToList();
        }

        private List<XElement> SoapSystemOptions()
        {
            lock (Sync)
                return Data.settings.Select(o => E("SystemOption", E("Key", o.Key), E("Value", o.Value))).ToList();
        }

        private XElement SoapTimeDate()
        {
            SoapData soap = Soap;
            DateTime now = DateTime.Now.AddSeconds(soap.clockOffset);
            return E("TimeDate", E("currentYear", now.Year), E("currentMonth", now.Month), E("currentDay", now.Day),
                E("currentHour", now.Hour), E("currentMin", now.Minute), E("currentSecond", now.Second), E("timezone", soap.timezone));
        }

        /// <summary>Sets the panel clock (kept as an offset to this machine's clock) and its time zone.</summary>
        private int SoapModifyTimeDate(XElement timeDate)
        {
            DateTime time = new DateTime((int)timeDate.Element("currentYear"), (int)timeDate.Element("currentMonth"), (int)timeDate.Element("currentDay"),
                (int)timeDate.Element("currentHour"), (int)timeDate.Element("currentMin"), (int)timeDate.Element("currentSecond"));
            lock (Sync)
            {
                SoapData soap = Soap;
                soap.clockOffset = (time - DateTime.Now).TotalSeconds;
                soap.timezone = (int)timeDate.Element("timezone");
                SaveSoap(soap);
            }
            return 0;
        }

        private XElement SoapNetworkParameters()
        {
            SoapNetwork n = Soap.network;
            return E("NetworkParams", E("usingDHCP", n.usingDHCP), E("sslEnabled", n.sslEnabled), E("dns", n.dns), E("gateway", n.gateway),
                E("hostname", n.hostname), E("ipActual", n.ipActual), E("macAddress", n.macAddress), E("netmask", n.netmask));
        }

        /// <summary>Takes the settings given; the MAC address stays the panel's own.</summary>
        private int SoapModifyNetworkParameters(XElement np)
        {
            lock (Sync)
            {
                SoapData soap = Soap;
                SoapNetwork n = soap.network;
                n.usingDHCP = (int?)np.Element("usingDHCP") ?? n.usingDHCP;
                n.sslEnabled = (int?)np.Element("sslEnabled") ?? n.sslEnabled;
                n.dns = (string)np.Element("dns") ?? n.dns;
                n.gateway = (string)np.Element("gateway") ?? n.gateway;
                n.hostname = (string)np.Element("hostname") ?? n.hostname;
                n.ipActual = (string)np.Element("ipActual") ?? n.ipActual;
                n.netmask = (string)np.Element("netmask") ?? n.netmask;
                SaveSoap(soap);
            }
            return 1;
        }

        private string SoapSessionKey()
        {
            string key = Guid.NewGuid().ToString("N");
            lock (Sync) _soapSessionKeys.Add(key);
            return key;
        }

        /// <summary>
        /// One chunk of an upload: the first chunkSize bytes of the data are added to the file. Answers 0, or 1 for an
        /// unknown session key, 2 for a chunk of an upload that was not begun, 3 when the finished file's size is not totalSize.
        /// </summary>
        private int SoapWriteMultipartFile(string sessionKey, XElement descriptor, int uploadState)
        {
            XElement file = descriptor.Element("file");
            string name = (string)file.Element("filename");
            byte[] data = Convert.FromBase64String((string)file.Element("file") ?? "");
            int chunkSize = Math.Min((int)(uint)descriptor.Element("chunkSize"), data.Length);
            lock (Sync)
            {
                if (!_soapSessionKeys.Contains(sessionKey))
                    return 1;
                if (uploadState == BEGIN_FILE_WRITE)
                    _uploads[name] = new Upload { Type = (int)(uint)descriptor.Element("type") };
                else if (!_uploads.ContainsKey(name) || _uploads[name].Finished)
                    return 2;
                Upload upload = _uploads[name];
                upload.Data.Write(data, 0, chunkSize);
                if (uploadState == FINISH_FILE_WRITE)
                {
                    upload.Finished = true;
                    if (upload.Data.Length != (uint)descriptor.Element("totalSize"))
                    {
                        _uploads.Remove(name);
                        return 3;
                    }
                }
            }
            return 0;
        }

        /// <summary>Answers 0 for a completely uploaded, non-empty file (and restarts if asked), else 1.</summary>
        private int SoapValidateFirmware(string filename, int restartOnNoError, string userName)
        {
            lock (Sync)
            {
                if (!_uploads.ContainsKey(filename) || !_uploads[filename].Finished || _uploads[filename].Data.Length == 0)
                    return 1;
            }
            if (restartOnNoError != 0)
                SoapReboot(userName);
            return 0;
        }

        /// <summary>InitBackup: the backup is the panel data as JSON, fetched afterwards over HTTP under the file name answered.</summary>
        private object[] SoapInitBackup()
        {
            string name = "backup_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
            byte[] backup;
            lock (Sync)
            {
                backup = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Data));
                _backups[name] = backup;
            }
            return new object[] { E("filename", name), E("filesize", backup.Length) };
        }

        /// <summary>Replaces the panel data by the last backup file uploaded; answers 0, or 1 when there is none or it is no backup.</summary>
        private int SoapRestoreFromBackup(string userName)
        {
            lock (Sync)
            {
                Upload upload = _uploads.Values.LastOrDefault(u => u.Type == BACKUP_FILE_TYPE && u.Finished);
                if (upload == null)
                    return 1;
                try
                {
                    Data = JsonConvert.DeserializeObject<PanelData>(Encoding.UTF8.GetString(upload.Data.ToArray()));
                }
                catch (JsonException)
                {
                    return 1;
                }
            }
            return 0;
        }

        private int SoapReboot(string userName)
        {
            // A reboot in this stub only records a "Controller restarted" event and answers 0;
            // nothing restarts, and the panel data, session keys, uploads and backups stay in
            // memory as they were, unlike a real controller reboot, which restarts the device.
            AddEvent(0, "Controller restarted", 0, userName, 1, "Controller");
            return 0;
        }

        /// <summary>The stand-in keeps its settings in memory only, so there is nothing further to store.</summary>
        private int SoapSaveDefaultSettings()
        {
            Console.WriteLine("SaveDefaultSettings: settings kept in memory");
            return 0;
        }

        /// <summary>GET of a person's picture (/pictures/&lt;id&gt;.jpg) or of a backup file (with the login as basic authentication).</summary>
        private bool ServeFile(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.TrimStart('/');
            if (path.StartsWith("pictures/"))
            {
                string id = Path.GetFileNameWithoutExtension(path.Substring("pictures/".Length));
                string picture;
                lock (Sync)
                {
                    if (!Data.pictures.TryGetValue(id, out picture))
                        return false;
                }
                Reply(context, 200, Convert.FromBase64String(picture), "image/jpeg");
                return true;
            }

            byte[] backup;
            lock (Sync)
            {
                if (!_backups.TryGetValue(path, out backup))
                    return false;
            }
            string authorization = context.Request.Headers["Authorization"] ?? "";
            string[] login = authorization.StartsWith("Basic ")
                ? Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(new[] { ':' }, 2) : null;
            bool allowed;
            lock (Sync)
                allowed = login != null && login.Length == 2 && Data.users.Any(u => u.username == login[0] && u.password == login[1]);
            if (!allowed)
            {
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"panel\"");
                Reply(context, 401, "Unauthorized");
                return true;
            }
            Reply(context, 200, backup, "application/octet-stream");
            return true;
        }
    }
}
