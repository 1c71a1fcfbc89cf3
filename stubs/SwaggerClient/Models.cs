// Stand-in of the panel's generated REST client library: the models, named as the JSON of the panel's REST API.
using System.Collections.Generic;

namespace Swagger.Client.Model
{
    public class LoginCredentials
    {
        public string username { get; set; }
        public string password { get; set; }
    }

    public class SessionKey
    {
        public string sessionKey { get; set; }
    }

    public class AccessLevel
    {
        public int? id { get; set; }
        public string name { get; set; }
        public List<ReaderGroupSchedule> readerGroupSchedules { get; set; }
        public List<ReaderSchedule> readerSchedules { get; set; }
    }

    public class ReaderGroupSchedule
    {
        public int? readerGroupId { get; set; }
        public int? scheduleId { get; set; }
    }

    public class ReaderSchedule
    {
        public int? readerId { get; set; }
        public int? scheduleId { get; set; }
    }

    public class ActionTrigger
    {
        public int? id { get; set; }
        public string name { get; set; }
    }

    public class Credential
    {
        public int? id { get; set; }
        public int? personId { get; set; }
        public string cardNumber { get; set; }
        public int? issueCode { get; set; }
        public int? pin { get; set; }
        public string activeFrom { get; set; }
        public string activeTo { get; set; }
        public bool? antipassbackExempt { get; set; }
        public bool? extendedAccess { get; set; }
        public List<int?> accessLevels { get; set; }
    }

    public class CustomEvent
    {
        public string description { get; set; }
        public string personDescription { get; set; }
        public string deviceDescription { get; set; }
    }

    public class CustomPersonData
    {
        public int? id { get; set; }
        public string data { get; set; }
    }

    public class Device
    {
        public int? id { get; set; }
        public string name { get; set; }
    }

    public class Door
    {
        public int? id { get; set; }
        public string name { get; set; }
        public string state { get; set; }
        public bool? readerTamper { get; set; }
        public bool? rteTamper { get; set; }
        public bool? auxTamper { get; set; }
    }

    public class Event
    {
        public int? id { get; set; }
        public int? type { get; set; }
        public string description { get; set; }
        public int? personId { get; set; }
        public string personName { get; set; }
        public int? deviceId { get; set; }
        public string deviceName { get; set; }
        public int? timestamp { get; set; }
    }

    public class Holiday
    {
        public int? id { get; set; }
        public string name { get; set; }
    }

    public class Input
    {
        public int? id { get; set; }
        public string name { get; set; }
        public string state { get; set; }
    }

    public class Output
    {
        public int? id { get; set; }
        public string name { get; set; }
        public string state { get; set; }
    }

    public class Person
    {
        public int? id { get; set; }
        public string firstname { get; set; }
        public string middlename { get; set; }
        public string lastname { get; set; }
        public List<CustomPersonData> userDefinedFields { get; set; }
    }

    public class Reader
    {
        public int? id { get; set; }
        public string name { get; set; }
        public int? doorId { get; set; }
        public string direction { get; set; }
    }

    public class ReaderGroup
    {
        public int? id { get; set; }
        public string name { get; set; }
    }

    public class Schedule
    {
        public int? id { get; set; }
        public string name { get; set; }
        public List<TimeWindow> intervals { get; set; }
        public List<int?> holidays { get; set; }
    }

    public class TimeWindow
    {
        public List<int?> daysOfTheWeek { get; set; }
        public string start { get; set; }
        public string end { get; set; }
    }

    public class UserDefinedField
    {
        public int? id { get; set; }
        public string name { get; set; }
        public bool? required { get; set; }
        public bool? secured { get; set; }
    }
}
