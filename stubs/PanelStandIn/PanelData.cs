// Stand-in of the access-control panel: the panel's configuration and event log, loaded from panel.json.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PanelStandIn
{
    /// <summary>Everything the panel holds. Field names are the JSON names of panel.json and of the REST API.</summary>
    public class PanelData
    {
        public List<User> users = new List<User>();
        public List<Device> devices = new List<Device>();
        public List<Door> doors = new List<Door>();
        public List<Reader> readers = new List<Reader>();
        public List<ReaderGroup> readerGroups = new List<ReaderGroup>();
        public List<Input> inputs = new List<Input>();
        public List<Output> outputs = new List<Output>();
        public List<ActionTrigger> actionTriggers = new List<ActionTrigger>();
        public List<Holiday> holidays = new List<Holiday>();
        public List<Schedule> schedules = new List<Schedule>();
        public List<AccessLevel> accessLevels = new List<AccessLevel>();
        public List<UserDefinedField> userDefinedFields = new List<UserDefinedField>();
        public List<Person> persons = new List<Person>();
        public List<Credential> credentials = new List<Credential>();
        public List<Event> events = new List<Event>();
        /// <summary>Person pictures, base64, by person id.</summary>
        public Dictionary<string, string> pictures = new Dictionary<string, string>();
        /// <summary>Plain panel settings (name, network, time zone ...).</summary>
        public Dictionary<string, string> settings = new Dictionary<string, string>();
        /// <summary>Any other top-level section of panel.json, kept as it is.</summary>
        [JsonExtensionData]
        public Dictionary<string, JToken> extra = new Dictionary<string, JToken>();
    }

    public class User { public string username; public string password; }
    public class Device { public int? id; public string name; }
    public class Door { public int? id; public string name; public string state; public bool? readerTamper; public bool? rteTamper; public bool? auxTamper; }
    public class Reader { public int? id; public string name; public int? doorId; public string direction; }
    public class ReaderGroup { public int? id; public string name; public List<int?> readers = new List<int?>(); }
    public class Input { public int? id; public string name; public string state; }
    public class Output { public int? id; public string name; public string state; }
    public class ActionTrigger { public int? id; public string name; public int? outputId; }
    public class Holiday { public int? id; public string name; }
    public class TimeWindow { public List<int?> daysOfTheWeek; public string start; public string end; }
    public class Schedule { public int? id; public string name; public List<TimeWindow> intervals; public List<int?> holidays; }
    public class ReaderGroupSchedule { public int? readerGroupId; public int? scheduleId; }
    public class ReaderSchedule { public int? readerId; public int? scheduleId; }
    public class AccessLevel { public int? id; public string name; public List<ReaderGroupSchedule> readerGroupSchedules; public List<ReaderSchedule> readerSchedules; }
    public class UserDefinedField { public int? id; public string name; public bool? required; public bool? secured; }
    public class CustomPersonData { public int? id; public string data; }
    public class Person { public int? id; public string firstname; public string middlename; public string lastname; public List<CustomPersonData> userDefinedFields; }
    public class Credential
    {
        public int? id; public int? personId; public string cardNumber; public int? issueCode; public int? pin;
        public string activeFrom; public string activeTo; public bool? antipassbackExempt; public bool? extendedAccess;
        public List<int?> accessLevels;
    }
    public class CustomEvent { public string description; public string personDescription; public string deviceDescription; }
    public class Event { public int? id; public int? type; public string description; public int? personId; public string personName; public int? deviceId; public string deviceName; public int? timestamp; }
}
