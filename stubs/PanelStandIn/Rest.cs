// Stand-in of the access-control panel: its REST API under /api/ (login sessions, routes, paging, validation, events).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Newtonsoft.Json;

namespace PanelStandIn
{
    /// <summary>An answer other than 200: 204 not found, 400 bad parameter or body, 500 rejected by the panel.</summary>
    public class RestException : Exception
    {
        public int Status;
        public RestException(int status, string message) : base(message) { Status = status; }
    }

    public partial class Panel
    {
        private const int MaxLimit = 250;
        private const int MaxEventLimit = 500;
        private static readonly BigInteger MaxCardNumber = BigInteger.Pow(2, 128) - 1;

        /// <summary>Route templates ({id} is a numeric segment) and the verbs each one allows.</summary>
        private static readonly string[][] Routes =
        {
            new[] { "auth/login", "POST" },
            new[] { "auth/logout", "POST" },
            new[] { "accessLevels", "GET", "POST" },
            new[] { "accessLevels/{id}", "GET", "PUT", "DELETE" },
            new[] { "actionTriggers", "GET" },
            new[] { "actionTriggers/{id}", "GET" },
            new[] { "actionTriggers/{id}/execute", "POST" },
            new[] { "credentials", "GET", "POST" },
            new[] { "credentials/{id}", "GET", "PUT", "DELETE" },
            new[] { "devices", "GET" },
            new[] { "devices/{id}", "GET" },
            new[] { "devices/doors", "GET" },
            new[] { "devices/doors/{id}", "GET" },
            new[] { "devices/doors/{id}/state", "POST" },
            new[] { "devices/readers", "GET" },
            new[] { "devices/readers/{id}", "GET" },
            new[] { "devices/readers/groups", "GET" },
            new[] { "devices/readers/groups/{id}", "GET" },
            new[] { "devices/inputs", "GET" },
            new[] { "devices/inputs/{id}", "GET" },
            new[] { "devices/outputs", "GET" },
            new[] { "devices/outputs/{id}", "GET" },
            new[] { "devices/outputs/{id}/state", "POST" },
            new[] { "events", "GET", "POST" },
            new[] { "events/{id}", "GET" },
            new[] { "holidays", "GET" },
            new[] { "holidays/{id}", "GET" },
            new[] { "persons", "GET", "POST" },
            new[] { "persons/{id}", "GET", "PUT", "DELETE" },
            new[] { "persons/{id}/picture", "GET", "PUT" },
            new[] { "schedules", "GET", "POST" },
            new[] { "schedules/{id}", "GET", "PUT", "DELETE" },
            new[] { "userDefinedFields", "GET" },
            new[] { "userDefinedFields/{id}", "GET" },
        };

        /// <summary>One REST request: the matched route, its id, the query and the body.</summary>
        private class RestRequest
        {
            public string Route;
            public string Method;
            public int Id;
            public NameValueCollection Query;
            public byte[] Body;
            public string ContentType;
        }

        private void HandleRest(HttpListenerContext context)
        {
            string[] segments = context.Request.Url.AbsolutePath.Substring("/api/".Length).Split('/');
            RestRequest request = new RestRequest { Method = context.Request.HttpMethod };
            string[] route = null;
            foreach (string[] candidate in Routes)
            {
                int? id = MatchRoute(candidate[0], segments);
                if (id.HasValue)
                {
                    route = candidate;
                    request.Id = id.Value;
                    break;
                }
            }
            if (route == null)
            {
                Reply(context, 404, "Unknown path");
                return;
            }
            if (Array.IndexOf(route, request.Method, 1) < 0)
            {
                Reply(context, 405, "Method not allowed");
                return;
            }
            request.Route = route[0];
            if (request.Route != "auth/login")
            {
                string key = context.Request.Headers["Authorization"];
                lock (Sync)
                {
                    if (key == null || !Sessions.Contains(key))
                    {
                        Reply(context, 401, "Not logged in");
                        return;
                    }
                }
            }
            request.Query = HttpUtility.ParseQueryString(context.Request.Url.Query);
            request.ContentType = context.Request.ContentType;
            using (MemoryStream body = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(body);
                request.Body = body.ToArray();
            }

            object result;
            try
            {
                lock (Sync)
                {
                    result = Dispatch(request, context.Request.Headers["Authorization"]);
                    if (!(result is byte[]))
                        result = result == null ? "" : JsonConvert.SerializeObject(result);
                }
            }
            catch (RestException e)
            {
                Reply(context, e.Status, e.Message);
                return;
            }
            if (result is byte[])
                Reply(context, 200, (byte[])result, "application/octet-stream");
            else
                Reply(context, 200, (string)result, "application/json");
        }

        /// <summary>The id of the path when it matches the template (0 when the template has none), else null.</summary>
        private static int? MatchRoute(string template, string[] segments)
        {
            string[] parts = template.Split('/');
            if (parts.Length != segments.Length)
                return null;
            int id = 0;
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i] == "{id}")
                {
                    if (!Regex.IsMatch(segments[i], "^[0-9]+$") || !int.TryParse(segments[i], out id))
                        return null;
                }
                else if (parts[i] != segments[i])
                {
                    return null;
                }
            }
            return id;
        }

        private object Dispatch(RestRequest r, string sessionKey)
        {
            switch (r.Method + " " + r.Route)
            {
                case "POST auth/login":
                    User login = ReadBody<User>(r);
                    if (!Data.users.Any(u => u.username == login.username && u.password == login.password))
                        throw new RestException(401, "Invalid credentials");
                    string key = Guid.NewGuid().ToString("N");
                    Sessions.Add(key);
                    return new Dictionary<string, string> { { "sessionKey", key } };
                case "POST auth/logout":
                    Sessions.Remove(sessionKey);
                    return null;

                case "GET accessLevels": return Page(Data.accessLevels, x => x.id, r, MaxLimit);
                case "GET accessLevels/{id}": return Find(Data.accessLevels, x => x.id, r.Id);
                case "POST accessLevels":
                    return Add(Data.accessLevels, x => x.id, (x, id) => x.id = id, CheckAccessLevel(ReadBody<AccessLevel>(r), null));
                case "PUT accessLevels/{id}":
                    Find(Data.accessLevels, x => x.id, r.Id);
                    return Replace(Data.accessLevels, x => x.id, (x, id) => x.id = id, r.Id, CheckAccessLevel(ReadBody<AccessLevel>(r), r.Id));
                case "DELETE accessLevels/{id}": return Remove(Data.accessLevels, x => x.id, r.Id);

                case "GET actionTriggers": return Page(Data.actionTriggers, x => x.id, r, MaxLimit);
                case "GET actionTriggers/{id}": return Find(Data.actionTriggers, x => x.id, r.Id);
                case "POST actionTriggers/{id}/execute":
                    string action = QueryEnum(r, "action", "activation", "deactivation");
                    ActionTrigger trigger = Find(Data.actionTriggers, x => x.id, r.Id);
                    Output driven = Data.outputs.FirstOrDefault(o => o.id == trigger.outputId);
                    if (driven != null)
                        driven.state = action == "activation" ? "active" : "inactive";
                    return null;

                case "GET credentials":
                    int? personId = QueryInt(r, "personId", null, null);
                    string cardNumber = QueryCard(r, "cardNumber");
                    return Page(Data.credentials.Where(c => (personId == null || c.personId == personId) &&
                        (cardNumber == null || c.cardNumber == cardNumber)), x => x.id, r, MaxLimit);
                case "GET credentials/{id}": return Find(Data.credentials, x => x.id, r.Id);
                case "POST credentials":
                    return Add(Data.credentials, x => x.id, (x, id) => x.id = id, CheckCredential(ReadBody<Credential>(r), null));
                case "PUT credentials/{id}":
                    Find(Data.credentials, x => x.id, r.Id);
                    return Replace(Data.credentials, x => x.id, (x, id) => x.id = id, r.Id, CheckCredential(ReadBody<Credential>(r), r.Id));
                case "DELETE credentials/{id}": return Remove(Data.credentials, x => x.id, r.Id);

                case "GET devices": return Page(Data.devices, x => x.id, r, MaxLimit);
                case "GET devices/{id}": return Find(Data.devices, x => x.id, r.Id);
                case "GET devices/doors": return Page(Data.doors, x => x.id, r, MaxLimit);
                case "GET devices/doors/{id}": return Find(Data.doors, x => x.id, r.Id);
                case "POST devices/doors/{id}/state": return SetDoorState(r);
                case "GET devices/readers": return Page(Data.readers, x => x.id, r, MaxLimit);
                case "GET devices/readers/{id}": return Find(Data.readers, x => x.id, r.Id);
                case "GET devices/readers/groups": return Page(Data.readerGroups, x => x.id, r, MaxLimit);
                case "GET devices/readers/groups/{id}": return Find(Data.readerGroups, x => x.id, r.Id);
                case "GET devices/inputs": return Page(Data.inputs, x => x.id, r, MaxLimit);
                case "GET devices/inputs/{id}": return Find(Data.inputs, x => x.id, r.Id);
                case "GET devices/outputs": return Page(Data.outputs, x => x.id, r, MaxLimit);
                case "GET devices/outputs/{id}": return Find(Data.outputs, x => x.id, r.Id);
                case "POST devices/outputs/{id}/state":
                    string state = QueryEnum(r, "state", "active", "inactive");
                    Find(Data.outputs, x => x.id, r.Id).state = state;
                    return null;

                case "GET events": return GetEvents(r);
                case "GET events/{id}":
                    int? wait = QueryInt(r, "timeout", 0, null);
                    DateTime until = DateTime.UtcNow.AddSeconds(wait ?? 0);
                    while (!Data.events.Any(e => e.id == r.Id) && DateTime.UtcNow < until)
                        Monitor.Wait(Sync, 1000);
                    return Find(Data.events, x => x.id, r.Id);
                case "POST events":
                    CustomEvent custom = ReadBody<CustomEvent>(r);
                    if (custom.description == null)
                        throw new RestException(400, "description is required");
                    return AddEvent(14591, custom.description, 0, custom.personDescription ?? "", 0, custom.deviceDescription ?? "").id;

                case "GET holidays": return Page(Data.holidays, x => x.id, r, MaxLimit);
                case "GET holidays/{id}": return Find(Data.holidays, x => x.id, r.Id);

                case "GET persons":
                    string first = r.Query["firstName"] ?? r.Query["firstname"];
                    string middle = r.Query["middleName"] ?? r.Query["middlename"];
                    string last = r.Query["lastName"] ?? r.Query["lastname"];
                    return Page(Data.persons.Where(p => StartsWith(p.firstname, first) && StartsWith(p.middlename, middle) &&
                        StartsWith(p.lastname, last)), x => x.id, r, MaxLimit);
                case "GET persons/{id}": return Find(Data.persons, x => x.id, r.Id);
                case "POST persons":
                    return Add(Data.persons, x => x.id, (x, id) => x.id = id, CheckPerson(ReadBody<Person>(r)));
                case "PUT persons/{id}":
                    Find(Data.persons, x => x.id, r.Id);
                    return Replace(Data.persons, x => x.id, (x, id) => x.id = id, r.Id, CheckPerson(ReadBody<Person>(r)));
                case "DELETE persons/{id}":
                    Data.pictures.Remove(r.Id.ToString());
                    return Remove(Data.persons, x => x.id, r.Id);
                case "GET persons/{id}/picture":
                    Find(Data.persons, x => x.id, r.Id);
                    string picture;
                    if (!Data.pictures.TryGetValue(r.Id.ToString(), out picture))
                        throw new RestException(204, "No picture");
                    return Convert.FromBase64String(picture);
                case "PUT persons/{id}/picture":
                    Find(Data.persons, x => x.id, r.Id);
                    byte[] image = PictureOf(r);
                    if (image.Length == 0)
                        throw new RestException(400, "picture is required");
                    Data.pictures[r.Id.ToString()] = Convert.ToBase64String(image);
                    return null;

                case "GET schedules": return Page(Data.schedules, x => x.id, r, MaxLimit);
                case "GET schedules/{id}": return Find(Data.schedules, x => x.id, r.Id);
                case "POST schedules":
                    return Add(Data.schedules, x => x.id, (x, id) => x.id = id, CheckSchedule(ReadBody<Schedule>(r), null));
                case "PUT schedules/{id}":
                    Find(Data.schedules, x => x.id, r.Id);
                    return Replace(Data.schedules, x => x.id, (x, id) => x.id = id, r.Id, CheckSchedule(ReadBody<Schedule>(r), r.Id));
                case "DELETE schedules/{id}": return Remove(Data.schedules, x => x.id, r.Id);

                case "GET userDefinedFields": return Page(Data.userDefinedFields, x => x.id, r, MaxLimit);
                case "GET userDefinedFields/{id}": return Find(Data.userDefinedFields, x => x.id, r.Id);
            }
            throw new RestException(405, "Method not allowed");
        }

        // ------------------------------------------------------------------ parameters and bodies

        private static T ReadBody<T>(RestRequest r) where T : class
        {
            T body = null;
            try
            {
                body = JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(r.Body));
            }
            catch (JsonException e)
            {
                throw new RestException(400, "Invalid body: " + e.Message);
            }
            if (body == null)
                throw new RestException(400, "A body is required");
            return body;
        }

        /// <summary>An integer query parameter within [min, max], or null when it is absent; 400 otherwise.</summary>
        private static int? QueryInt(RestRequest r, string name, int? min, int? max)
        {
            string text = r.Query[name];
            if (string.IsNullOrEmpty(text))
                return null;
            int value;
            if (!Regex.IsMatch(text, "^-?[0-9]+$") || !int.TryParse(text, out value) ||
                (min.HasValue && value < min.Value) || (max.HasValue && value > max.Value))
                throw new RestException(400, "Invalid parameter " + name);
            return value;
        }

        /// <summary>A card number query parameter (digits, at most 2^128-1), or null when it is absent; 400 otherwise.</summary>
        private static string QueryCard(RestRequest r, string name)
        {
            string text = r.Query[name];
            if (string.IsNullOrEmpty(text))
                return null;
            if (!IsCardNumber(text))
                throw new RestException(400, "Invalid parameter " + name);
            return BigInteger.Parse(text).ToString();
        }

        private static bool IsCardNumber(string text)
        {
            return text != null && Regex.IsMatch(text, "^[0-9]+$") && BigInteger.Parse(text) <= MaxCardNumber;
        }

        /// <summary>A required query parameter that must be one of the given values; 400 otherwise.</summary>
        private static string QueryEnum(RestRequest r, string name, params string[] values)
        {
            string text = r.Query[name];
            if (text == null || Array.IndexOf(values, text) < 0)
                throw new RestException(400, "Invalid parameter " + name);
            return text;
        }

        private static bool StartsWith(string value, string prefix)
        {
            return string.IsNullOrEmpty(prefix) || (value ?? "").StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
        }

        // ------------------------------------------------------------------ generic list operations

        /// <summary>Items with id >= start, ascending by id, at most limit of them.</summary>
        private static List<T> Page<T>(IEnumerable<T> items, Func<T, int?> id, RestRequest r, int maxLimit)
        {
            int? limit = QueryInt(r, "limit", 1, maxLimit);
            int? start = QueryInt(r, "start", 0, null);
            return items.Where(x => start == null || id(x) >= start).OrderBy(id).Take(limit ?? maxLimit).ToList();
        }

        private static T Find<T>(List<T> items, Func<T, int?> id, int wanted) where T : class
        {
            T item = items.FirstOrDefault(x => id(x) == wanted);
            if (item == null)
                throw new RestException(204, "Item not found");
            return item;
        }

        /// <summary>Stores a new item under the next free id (an id in the body is ignored) and returns that id.</summary>
        private static int Add<T>(List<T> items, Func<T, int?> id, Action<T, int> setId, T item)
        {
            int next = items.Count == 0 ? 1 : items.Max(x => id(x).Value) + 1;
            setId(item, next);
            items.Add(item);
            return next;
        }

        private static object Replace<T>(List<T> items, Func<T, int?> id, Action<T, int> setId, int wanted, T item)
        {
            setId(item, wanted);
            items[items.FindIndex(x => id(x) == wanted)] = item;
            return null;
        }

        private static object Remove<T>(List<T> items, Func<T, int?> id, int wanted) where T : class
        {
            items.Remove(Find(items, id, wanted));
            return null;
        }

        // ------------------------------------------------------------------ validation (400 first, then 500)

        private AccessLevel CheckAccessLevel(AccessLevel level, int? self)
        {
            level.readerGroupSchedules = level.readerGroupSchedules ?? new List<ReaderGroupSchedule>();
            level.readerSchedules = level.readerSchedules ?? new List<ReaderSchedule>();
            if (level.name == null || Data.accessLevels.Any(a => a.name == level.name && a.id != self))
                throw new RestException(400, "Missing or duplicate name");
            if (level.readerGroupSchedules.Any(g => g == null) || level.readerSchedules.Any(s => s == null) ||
                level.readerSchedules.Any(s => !Data.readers.Any(x => x.id == s.readerId)))
                throw new RestException(400, "Unknown reader");
            if (level.readerGroupSchedules.Any(g => !Data.readerGroups.Any(x => x.id == g.readerGroupId) ||
                                                    !Data.schedules.Any(x => x.id == g.scheduleId)) ||
                level.readerSchedules.Any(s => !Data.schedules.Any(x => x.id == s.scheduleId)))
                throw new RestException(500, "Unknown reader group or schedule");
            return level;
        }

        private Credential CheckCredential(Credential credential, int? self)
        {
            credential.accessLevels = credential.accessLevels ?? new List<int?>();
            if (credential.accessLevels.Any(a => a == null))
                throw new RestException(400, "Invalid access level");
            if (credential.personId == null || !IsCardNumber(credential.cardNumber))
                throw new RestException(400, "Missing person or invalid card number");
            if (!Data.persons.Any(p => p.id == credential.personId))
                throw new RestException(500, "Unknown person");
            if (Data.credentials.Any(c => c.cardNumber == credential.cardNumber && c.id != self))
                throw new RestException(500, "Duplicate card number");
            if (credential.issueCode.HasValue && (credential.issueCode < 0 || credential.issueCode > 255))
                throw new RestException(500, "Invalid issue code");
            if (credential.accessLevels.Any(a => !Data.accessLevels.Any(x => x.id == a)))
                throw new RestException(500, "Unknown access level");
            return credential;
        }

        private static Person CheckPerson(Person person)
        {
            person.userDefinedFields = person.userDefinedFields ?? new List<CustomPersonData>();
            if (person.firstname == null || person.middlename == null || person.lastname == null ||
                person.userDefinedFields.Any(f => f == null || f.id == null || f.data == null))
                throw new RestException(400, "Missing name or field");
            return person;
        }

        private Schedule CheckSchedule(Schedule schedule, int? self)
        {
            schedule.intervals = schedule.intervals ?? new List<TimeWindow>();
            schedule.holidays = schedule.holidays ?? new List<int?>();
            if (schedule.name == null || Data.schedules.Any(s => s.name == schedule.name && s.id != self))
                throw new RestException(400, "Missing or duplicate name");
            foreach (TimeWindow window in schedule.intervals)
            {
                if (window == null || window.daysOfTheWeek == null || window.daysOfTheWeek.Any(d => d == null || d < 1 || d > 7) ||
                    window.start == null || window.end == null || !Regex.IsMatch(window.start, "^[0-9][0-9]:[0-9][0-9]$") ||
                    !Regex.IsMatch(window.end, "^[0-9][0-9]:[0-9][0-9]$") || string.CompareOrdinal(window.end, window.start) < 0)
                    throw new RestException(400, "Invalid time window");
            }
            if (schedule.intervals.Any(w => !IsTime(w.start) || !IsTime(w.end)))
                throw new RestException(500, "Invalid time");
            if (schedule.holidays.Any(h => !Data.holidays.Any(x => x.id == h)))
                throw new RestException(500, "Unknown holiday");
            return schedule;
        }

        private static bool IsTime(string hhmm)
        {
            return int.Parse(hhmm.Substring(0, 2)) < 24 && int.Parse(hhmm.Substring(3, 2)) < 60;
        }

        // ------------------------------------------------------------------ doors, events, pictures

        private object SetDoorState(RestRequest r)
        {
            string command = QueryEnum(r, "command", "grant-access", "lock", "unlock");
            int? personId = QueryInt(r, "personId", null, null);
            string cardNumber = QueryCard(r, "cardNumber");
            Door door = Find(Data.doors, x => x.id, r.Id);
            Person person = null;
            if (personId.HasValue)
            {
                person = Data.persons.FirstOrDefault(p => p.id == personId);
                if (person == null)
                    throw new RestException(500, "Unknown person");
            }
            if (cardNumber != null)
            {
                Credential credential = Data.credentials.FirstOrDefault(c => c.cardNumber == cardNumber);
                if (credential == null)
                    throw new RestException(500, "Unknown card");
                person = person ?? Data.persons.FirstOrDefault(p => p.id == credential.personId);
            }
            if (command == "grant-access")
            {
                AddEvent(5824, "Door Momentarily Unlocked", person?.id ?? 0, person == null ? "" : PersonName(person),
                    door.id.Value, door.name);
            }
            else
            {
                door.state = command == "lock" ? "locked" : "unlocked";
            }
            return null;
        }

        /// <summary>"last, first middle", or the first name alone when there is no last name.</summary>
        public static string PersonName(Person person)
        {
            if (string.IsNullOrEmpty(person.lastname))
                return person.firstname;
            return (person.lastname + ", " + person.firstname + " " + person.middlename).TrimEnd();
        }

        /// <summary>Newest first from start (id &lt;= start), or oldest first from start with reverse; waits up to timeout s for a result.</summary>
        private object GetEvents(RestRequest r)
        {
            int? limit = QueryInt(r, "limit", 1, MaxEventLimit);
            int? start = QueryInt(r, "start", 0, null);
            int? type = QueryInt(r, "type", null, null);
            int? personId = QueryInt(r, "personId", null, null);
            int? deviceId = QueryInt(r, "deviceId", null, null);
            int? timeout = QueryInt(r, "timeout", 0, null);
            bool reverse;
            string reverseText = r.Query["reverse"];
            if (!string.IsNullOrEmpty(reverseText) && !bool.TryParse(reverseText, out reverse))
                throw new RestException(400, "Invalid parameter reverse");
            reverse = reverseText != null && reverseText.ToLowerInvariant() == "true";

            DateTime until = DateTime.UtcNow.AddSeconds(timeout ?? 0);
            while (true)
            {
                IEnumerable<Event> found = Data.events.Where(e => (type == null || e.type == type) &&
                    (personId == null || e.personId == personId) && (deviceId == null || e.deviceId == deviceId));
                found = reverse
                    ? found.Where(e => start == null || e.id >= start).OrderBy(e => e.id)
                    : found.Where(e => start == null || e.id <= start).OrderByDescending(e => e.id);
                List<Event> page = found.Take(limit ?? MaxEventLimit).ToList();
                if (page.Count > 0 || DateTime.UtcNow >= until)
                    return page;
                Monitor.Wait(Sync, 1000);
            }
        }

        /// <summary>The uploaded image: the "picture" part of a multipart/form-data body, or the raw body.</summary>
        private static byte[] PictureOf(RestRequest r)
        {
            if (r.ContentType == null || !r.ContentType.StartsWith("multipart/form-data"))
                return r.Body;
            string boundary = "--" + r.ContentType.Substring(r.ContentType.IndexOf("boundary=") + 9).Trim('"');
            string text = Encoding.GetEncoding(28591).GetString(r.Body);
            foreach (string part in text.Split(new[] { boundary }, StringSplitOptions.None))
            {
                int headerEnd = part.IndexOf("\r\n\r\n");
                if (headerEnd < 0 || part.Substring(0, headerEnd).IndexOf("name=\"picture\"") < 0)
                    continue;
                string data = part.Substring(headerEnd + 4);
                if (data.EndsWith("\r\n"))
                    data = data.Substring(0, data.Length - 2);
                return Encoding.GetEncoding(28591).GetBytes(data);
            }
            throw new RestException(400, "No picture part");
        }
    }
}
