using System;
using System.Collections;
using b;
using Codes;

namespace Settings
{
    /// <summary>
    /// A plain store of the values the licence runtime's one-line wrappers set and read, each kept
    /// under its own name. A value never set reads back as its type's default.
    /// </summary>
    internal class ConfigStore
    {
        /// <summary>
        /// Keys are the member names and are case-sensitive. A later set under the same name
        /// replaces the earlier value.
        /// </summary>
        internal Hashtable Values = new Hashtable();

        /// <summary>
        /// get_Entries hands out this same list, so changes a caller makes show up in the store.
        /// </summary>
        internal SortedList Entries = new SortedList();

        internal void set_PrimaryEndpoint(Endpoint value) { Values["PrimaryEndpoint"] = value; }
        /// <summary>
        /// A missing key reads as null. Null or a value of another type gives default(Endpoint).
        /// </summary>
        internal Endpoint get_PrimaryEndpoint() { return Values["PrimaryEndpoint"] is Endpoint value ? value : default(Endpoint); }
        internal void set_SecondaryEndpoint(Endpoint value) { Values["SecondaryEndpoint"] = value; }
        internal void set_FallbackEndpoint(Endpoint value) { Values["FallbackEndpoint"] = value; }
        /// <summary>
        /// Gives None (0) until a ReminderStatus is stored under "Owner".
        /// </summary>
        internal ReminderStatus get_Owner() { return Values["Owner"] is ReminderStatus value ? value : default(ReminderStatus); }
        internal void set_IsDirty(bool value) { Values["IsDirty"] = value; }
        internal void set_IsHidden(bool value) { Values["IsHidden"] = value; }
        internal void set_IsEnabled(bool value) { Values["IsEnabled"] = value; }
        internal void set_IsPaused(bool value) { Values["IsPaused"] = value; }
        internal void set_IsLogging(bool value) { Values["IsLogging"] = value; }
        internal void set_IsConnected(bool value) { Values["IsConnected"] = value; }
        internal void set_IsLocked(bool value) { Values["IsLocked"] = value; }
        internal void set_IsVisible(bool value) { Values["IsVisible"] = value; }
        internal void set_IsSilent(bool value) { Values["IsSilent"] = value; }
        internal void set_IsCompressed(bool value) { Values["IsCompressed"] = value; }
        internal void set_IsVerbose(bool value) { Values["IsVerbose"] = value; }
        internal void set_IsAuthorized(bool value) { Values["IsAuthorized"] = value; }
        internal void set_IsBusy(bool value) { Values["IsBusy"] = value; }
        internal void set_IsRetrying(bool value) { Values["IsRetrying"] = value; }
        internal void set_IsSecure(bool value) { Values["IsSecure"] = value; }
        internal void set_IsReadOnly(bool value) { Values["IsReadOnly"] = value; }
        internal void set_Timeout(int value) { Values["Timeout"] = value; }
        internal void set_Interval(int value) { Values["Interval"] = value; }
        internal void set_RetryCount(int value) { Values["RetryCount"] = value; }
        internal void set_MaxRetries(int value) { Values["MaxRetries"] = value; }
        internal void set_Port(int value) { Values["Port"] = value; }
        internal void set_Flags(int value) { Values["Flags"] = value; }
        internal void set_Generation(int value) { Values["Generation"] = value; }
        internal void set_Attempts(int value) { Values["Attempts"] = value; }
        internal void set_Priority(int value) { Values["Priority"] = value; }
        internal void set_Date(DateTime value) { Values["Date"] = value; }
        internal SortedList get_Entries() { return Entries; }
        /// <summary>
        /// Hashtable accepts a null value, and a null reads back like a name never set.
        /// </summary>
        internal void set_StoreKey(string value) { Values["StoreKey"] = value; }
        internal void set_ProfileName(string value) { Values["ProfileName"] = value; }
    }
}
