// Stand-in for SuperSaaS's API client (SuperSaaS.API): its server cannot be had here. Only the
// members the project calls. Every call that would reach the server throws SSSException, as the
// real client does when the server cannot be reached.
using System;
using System.Collections.Generic;
using SuperSaaS.API.Models;

namespace SuperSaaS.API
{
    public class SSSException : Exception
    {
        public SSSException(string message) : base(message)
        {
        }
    }

    public class Client
    {
        public string AccountName { get; set; }
        public string ApiKey { get; set; }
        public string Host { get; set; }
        public bool DryRun { get; set; }

        public SchedulesApi Schedules { get; private set; }
        public AppointmentsApi Appointments { get; private set; }

        public Client(string accountName, string apiKey, string host, bool dryRun)
        {
            AccountName = accountName;
            ApiKey = apiKey;
            Host = host;
            DryRun = dryRun;
            Schedules = new SchedulesApi();
            Appointments = new AppointmentsApi();
        }

        internal static SSSException Unreachable()
        {
            return new SSSException("The SuperSaaS server cannot be reached.");
        }
    }

    public class SchedulesApi
    {
        public Schedule[] List()
        {
            throw Client.Unreachable();
        }
    }

    public class AppointmentsApi
    {
        public Appointment[] List(int scheduleId, bool form, DateTime fromTime, int limit)
        {
            throw Client.Unreachable();
        }

        public Appointment Create(int scheduleId, int userId, Dictionary<string, string> attributes, bool form, bool webhook)
        {
            throw Client.Unreachable();
        }

        public void Update(int scheduleId, int appointmentId, Dictionary<string, string> attributes, bool form, bool webhook)
        {
            throw Client.Unreachable();
        }

        public void Delete(int scheduleId, int appointmentId)
        {
            throw Client.Unreachable();
        }
    }
}

namespace SuperSaaS.API.Models
{
    public class Schedule
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Appointment
    {
        public int id { get; set; }
        public string start { get; set; }
        public string finish { get; set; }
        public string full_name { get; set; }
        public string description { get; set; }
        public string super_field { get; set; }
        public string field_2_r { get; set; }
    }
}
