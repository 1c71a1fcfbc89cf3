// Stand-in of the panel's generated REST client library: one Api class per group of the panel's REST API.
using System.Collections.Generic;
using Swagger.Client.Client;
using Swagger.Client.Model;

namespace Swagger.Client.Api
{
    public class AuthApi : ApiBase
    {
        public AuthApi(string basePath) : base(basePath) { }

        public SessionKey login(LoginCredentials body)
        {
            Require(body, "body", "login");
            return ApiInvoker.deserialize<SessionKey>(Call("POST", "/auth/login", null, body));
        }

        public void logout()
        {
            Call("POST", "/auth/logout");
        }
    }

    public class AccessLevelsApi : ApiBase
    {
        public AccessLevelsApi(string basePath) : base(basePath) { }

        public List<AccessLevel> getAccessLevels(int? limit, int? start)
        {
            return Get<List<AccessLevel>>("/accessLevels", Query("limit", limit, "start", start));
        }

        public AccessLevel getAccessLevel(int? id)
        {
            Require(id, "id", "getAccessLevel");
            return Get<AccessLevel>("/accessLevels/" + id);
        }

        public int? addAccessLevel(AccessLevel body)
        {
            Require(body, "body", "addAccessLevel");
            return Post("/accessLevels", body);
        }

        public void modifyAccessLevel(int? id, AccessLevel body)
        {
            Require(id, "id", "modifyAccessLevel");
            Require(body, "body", "modifyAccessLevel");
            Call("PUT", "/accessLevels/" + id, null, body);
        }

        public void deleteAccessLevel(int? id)
        {
            Require(id, "id", "deleteAccessLevel");
            Call("DELETE", "/accessLevels/" + id);
        }
    }

    public class ActionTriggersApi : ApiBase
    {
        public ActionTriggersApi(string basePath) : base(basePath) { }

        public List<ActionTrigger> getActionTriggers(int? limit, int? start)
        {
            return Get<List<ActionTrigger>>("/actionTriggers", Query("limit", limit, "start", start));
        }

        public ActionTrigger getActionTrigger(int? id)
        {
            Require(id, "id", "getActionTrigger");
            return Get<ActionTrigger>("/actionTriggers/" + id);
        }

        public void executeActionTrigger(int? id, string action)
        {
            Require(id, "id", "executeActionTrigger");
            Require(action, "action", "executeActionTrigger");
            Call("POST", "/actionTriggers/" + id + "/execute", Query("action", action));
        }
    }

    public class CredentialsApi : ApiBase
    {
        public CredentialsApi(string basePath) : base(basePath) { }

        public List<Credential> getCredentials(int? limit, int? start, int? personId, string cardNumber)
        {
            return Get<List<Credential>>("/credentials",
                Query("limit", limit, "start", start, "personId", personId, "cardNumber", cardNumber));
        }

        public Credential getCredential(int? id)
        {
            Require(id, "id", "getCredential");
            return Get<Credential>("/credentials/" + id);
        }

        public int? addCredential(Credential body)
        {
            Require(body, "body", "addCredential");
            return Post("/credentials", body);
        }

        public void modifyCredential(int? id, Credential body)
        {
            Require(id, "id", "modifyCredential");
            Require(body, "body", "modifyCredential");
            Call("PUT", "/credentials/" + id, null, body);
        }

        public void deleteCredential(int? id)
        {
            Require(id, "id", "deleteCredential");
            Call("DELETE", "/credentials/" + id);
        }
    }

    public class DevicesApi : ApiBase
    {
        public DevicesApi(string basePath) : base(basePath) { }

        public List<Device> getDevices(int? limit = null, int? start = null)
        {
            return Get<List<Device>>("/devices", Query("limit", limit, "start", start));
        }

        public Device getDevice(int? id)
        {
            Require(id, "id", "getDevice");
            return Get<Device>("/devices/" + id);
        }

        public List<Door> getDoors(int? limit = null, int? start = null)
        {
            return Get<List<Door>>("/devices/doors", Query("limit", limit, "start", start));
        }

        public Door getDoor(int? id)
        {
            Require(id, "id", "getDoor");
            return Get<Door>("/devices/doors/" + id);
        }

        public void setDoorState(int? id, string command, int? personId = null, string cardNumber = null)
        {
            Require(id, "id", "setDoorState");
            Require(command, "command", "setDoorState");
            Call("POST", "/devices/doors/" + id + "/state",
                Query("command", command, "personId", personId, "cardNumber", cardNumber));
        }

        public List<Reader> getReaders(int? limit = null, int? start = null)
        {
            return Get<List<Reader>>("/devices/readers", Query("limit", limit, "start", start));
        }

        public Reader getReader(int? id)
        {
            Require(id, "id", "getReader");
            return Get<Reader>("/devices/readers/" + id);
        }

        public List<ReaderGroup> getReaderGroups(int? limit = null, int? start = null)
        {
            return Get<List<ReaderGroup>>("/devices/readers/groups", Query("limit", limit, "start", start));
        }

        public ReaderGroup getReaderGroup(int? id)
        {
            Require(id, "id", "getReaderGroup");
            return Get<ReaderGroup>("/devices/readers/groups/" + id);
        }

        public List<Input> getInputs(int? limit, int? start)
        {
            return Get<List<Input>>("/devices/inputs", Query("limit", limit, "start", start));
        }

        public Input getInput(int? id)
        {
            Require(id, "id", "getInput");
            return Get<Input>("/devices/inputs/" + id);
        }

        public List<Output> getOutputs(int? limit, int? start)
        {
            return Get<List<Output>>("/devices/outputs", Query("limit", limit, "start", start));
        }

        public Output getOutput(int? id)
        {
            Require(id, "id", "getOutput");
            return Get<Output>("/devices/outputs/" + id);
        }

        public void setOutputState(int? id, string state)
        {
            Require(id, "id", "setOutputState");
            Require(state, "state", "setOutputState");
            Call("POST", "/devices/outputs/" + id + "/state", Query("state", state));
        }
    }

    public class EventsApi : ApiBase
    {
        public EventsApi(string basePath) : base(basePath) { }

        public List<Event> getEvents(int? limit = null, int? start = null, string fields = null, int? type = null,
            int? personId = null, int? deviceId = null, bool? reverse = null, int? timeout = null)
        {
            return Get<List<Event>>("/events", Query("limit", limit, "start", start, "fields", fields, "type", type,
                "personId", personId, "deviceId", deviceId, "reverse", reverse, "timeout", timeout));
        }

        public Event getEvent(int? id, string fields = null, int? timeout = null)
        {
            Require(id, "id", "getEvent");
            return Get<Event>("/events/" + id, Query("fields", fields, "timeout", timeout));
        }

        public int? addEvent(CustomEvent body)
        {
            Require(body, "body", "addEvent");
            return Post("/events", body);
        }
    }

    public class HolidaysApi : ApiBase
    {
        public HolidaysApi(string basePath) : base(basePath) { }

        public List<Holiday> getHolidays(int? limit = null, int? start = null)
        {
            return Get<List<Holiday>>("/holidays", Query("limit", limit, "start", start));
        }

        public Holiday getHoliday(int? id)
        {
            Require(id, "id", "getHoliday");
            return Get<Holiday>("/holidays/" + id);
        }
    }

    public class PersonsApi : ApiBase
    {
        public PersonsApi(string basePath) : base(basePath) { }

        public List<Person> getPersons(int? limit, int? start, string firstname, string middlename, string lastname)
        {
            return Get<List<Person>>("/persons", Query("limit", limit, "start", start, "firstName", firstname,
                "middleName", middlename, "lastName", lastname));
        }

        public Person getPerson(int? id)
        {
            Require(id, "id", "getPerson");
            return Get<Person>("/persons/" + id);
        }

        public int? addPerson(Person body)
        {
            Require(body, "body", "addPerson");
            return Post("/persons", body);
        }

        public void modifyPerson(int? id, Person body)
        {
            Require(id, "id", "modifyPerson");
            Require(body, "body", "modifyPerson");
            Call("PUT", "/persons/" + id, null, body);
        }

        public void deletePerson(int? id)
        {
            Require(id, "id", "deletePerson");
            Call("DELETE", "/persons/" + id);
        }

        public byte[] getPersonPicture(int? id)
        {
            Require(id, "id", "getPersonPicture");
            return getInvoker().invokeBinaryAPI(basePath, "/persons/" + id + "/picture", "GET",
                new Dictionary<string, string>(), null, new Dictionary<string, string>(), new Dictionary<string, object>());
        }

        public void uploadPersonPicture(int? id, byte[] picture)
        {
            Require(id, "id", "uploadPersonPicture");
            Require(picture, "picture", "uploadPersonPicture");
            getInvoker().invokeAPI(basePath, "/persons/" + id + "/picture", "PUT", new Dictionary<string, string>(), null,
                new Dictionary<string, string>(), new Dictionary<string, object> { { "picture", picture } });
        }
    }

    public class SchedulesApi : ApiBase
    {
        public SchedulesApi(string basePath) : base(basePath) { }

        public List<Schedule> getSchedules(int? limit = null, int? start = null)
        {
            return Get<List<Schedule>>("/schedules", Query("limit", limit, "start", start));
        }

        public Schedule getSchedule(int? id)
        {
            Require(id, "id", "getSchedule");
            return Get<Schedule>("/schedules/" + id);
        }

        public int? addSchedule(Schedule body)
        {
            Require(body, "body", "addSchedule");
            return Post("/schedules", body);
        }

        public void modifySchedule(int? id, Schedule body)
        {
            Require(id, "id", "modifySchedule");
            Require(body, "body", "modifySchedule");
            Call("PUT", "/schedules/" + id, null, body);
        }

        public void deleteSchedule(int? id)
        {
            Require(id, "id", "deleteSchedule");
            Call("DELETE", "/schedules/" + id);
        }
    }

    public class UserDefinedFieldsApi : ApiBase
    {
        public UserDefinedFieldsApi(string basePath) : base(basePath) { }

        public List<UserDefinedField> getUserDefinedFields(int? limit = null, int? start = null, string fields = null)
        {
            return Get<List<UserDefinedField>>("/userDefinedFields", Query("limit", limit, "start", start, "fields", fields));
        }

        public UserDefinedField getUserDefinedField(int? id, string fields = null)
        {
            Require(id, "id", "getUserDefinedField");
            return Get<UserDefinedField>("/userDefinedFields/" + id, Query("fields", fields));
        }
    }
}
