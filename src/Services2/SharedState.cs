using System.Collections.Generic;
using b;
using Codes;

namespace Services2
{
    /// <summary>
    /// One record shared by the licence runtime: the endpoints it reported, the reminder status, the
    /// key, and the evaluation counters the trackers save. Instance is a field and get_Instance a
    /// method because callers use both forms.
    /// </summary>
    internal class SharedState
    {
        internal static SharedState Instance = new SharedState();

        internal List<Endpoint> Reported = new List<Endpoint>();

        internal ReminderStatus Status;

        internal string Key = "";

        internal int DaysUsed;

        internal int UseCount;

        internal static SharedState get_Instance()
        {
            return Instance;
        }

        internal void Begin(Endpoint endpoint)
        {
            Reported.Add(endpoint);
        }

        internal void Track(Endpoint endpoint)
        {
            Reported.Add(endpoint);
        }

        internal void End(Endpoint endpoint)
        {
            Reported.Add(endpoint);
        }

        internal void Log(Endpoint endpoint)
        {
            Reported.Add(endpoint);
        }

        internal ReminderStatus GetReminderStatus()
        {
            return Status;
        }

        internal string GetKey()
        {
            return Key;
        }

        internal void ShowFirstReminder(string key)
        {
            Key = key;
        }

        internal void ShowFinalReminder(string key)
        {
            Key = key;
        }

        internal void SubmitKey(string key)
        {
            Key = key;
        }

        internal void set_Instance(string key)
        {
            Key = key;
        }

        internal void SaveDaysUsed(int days)
        {
            DaysUsed = days;
        }

        internal void UpdateUseCount(int count)
        {
            UseCount = count;
        }
    }
}
