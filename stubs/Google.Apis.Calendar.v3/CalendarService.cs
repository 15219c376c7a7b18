// Stand-in for Google Calendar's API client (Google.Apis.Calendar.v3), which no registry serves;
// its server and the sign-in cannot be had here. The served Google.Apis packages give the
// initializer, auth and data-store types. Only the members the project calls. Data objects hold
// their data; every request that would reach the server throws GoogleApiException.
using System;
using System.Collections.Generic;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;

namespace Google.Apis.Calendar.v3
{
    /// <summary>
    /// Unlike the real client, this class does not derive from BaseClientService. It only keeps the
    /// initializer it is given.
    /// </summary>
    public class CalendarService : IDisposable
    {
        public class Scope
        {
            public static string Calendar = "https://www.googleapis.com/auth/calendar";
            public static string CalendarEvents = "https://www.googleapis.com/auth/calendar.events";
        }

        public BaseClientService.Initializer Initializer { get; private set; }
        public EventsResource Events { get; private set; }
        public CalendarListResource CalendarList { get; private set; }

        public CalendarService(BaseClientService.Initializer initializer)
        {
            Initializer = initializer;
            Events = new EventsResource();
            CalendarList = new CalendarListResource();
        }

        /// <summary>
        /// Does nothing here, whereas the real service releases its HTTP client when disposed.
        /// </summary>
        public void Dispose()
        {
        }

        internal static GoogleApiException Unreachable()
        {
            return new GoogleApiException("calendar", "The Google Calendar server cannot be reached.");
        }
    }

    public class CalendarRequest<TResponse>
    {
        /// <summary>
        /// Every request type inherits this method, so Execute here always throws the
        /// GoogleApiException made by Unreachable. The real client sends the request and returns
        /// the parsed response.
        /// </summary>
        public TResponse Execute()
        {
            throw CalendarService.Unreachable();
        }
    }

    public class CalendarListResource
    {
        public ListRequest List()
        {
            return new ListRequest();
        }

        public class ListRequest : CalendarRequest<CalendarList>
        {
        }
    }

    public class EventsResource
    {
        public InsertRequest Insert(Event body, string calendarId)
        {
            return new InsertRequest { Body = body, CalendarId = calendarId };
        }

        public UpdateRequest Update(Event body, string calendarId, string eventId)
        {
            return new UpdateRequest { Body = body, CalendarId = calendarId, EventId = eventId };
        }

        public DeleteRequest Delete(string calendarId, string eventId)
        {
            return new DeleteRequest { CalendarId = calendarId, EventId = eventId };
        }

        public ListRequest List(string calendarId)
        {
            return new ListRequest { CalendarId = calendarId };
        }

        public class InsertRequest : CalendarRequest<Event>
        {
            public Event Body { get; set; }
            public string CalendarId { get; set; }
        }

        public class UpdateRequest : CalendarRequest<Event>
        {
            public Event Body { get; set; }
            public string CalendarId { get; set; }
            public string EventId { get; set; }
        }

        public class DeleteRequest : CalendarRequest<string>
        {
            public string CalendarId { get; set; }
            public string EventId { get; set; }
        }

        public class ListRequest : CalendarRequest<Events>
        {
            public enum OrderByEnum
            {
                StartTime,
                Updated
            }

            public string CalendarId { get; set; }
            public DateTime? TimeMin { get; set; }
            public DateTime? TimeMax { get; set; }
            public bool? ShowDeleted { get; set; }
            public bool? SingleEvents { get; set; }
            public int? MaxResults { get; set; }
            public OrderByEnum? OrderBy { get; set; }
        }
    }
}

namespace Google.Apis.Calendar.v3.Data
{
    public class EventDateTime
    {
        public DateTime? DateTime { get; set; }
    }

    public class Event
    {
        public string Id { get; set; }
        public string Summary { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public EventDateTime Start { get; set; }
        public EventDateTime End { get; set; }
        public ExtendedPropertiesData ExtendedProperties { get; set; }

        public class ExtendedPropertiesData
        {
            public IDictionary<string, string> Private__ { get; set; }
        }
    }

    public class Events
    {
        public IList<Event> Items { get; set; }
    }

    public class CalendarListEntry
    {
        public string Id { get; set; }
        public string Summary { get; set; }
    }

    public class CalendarList
    {
        public IList<CalendarListEntry> Items { get; set; }
    }
}
