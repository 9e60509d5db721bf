namespace b
{
    /// <summary>
    /// The reminder the trackers act on. None (0) is the neutral state in which they show nothing.
    /// </summary>
    internal enum ReminderStatus
    {
        None = 0,
        TenDaysLeft,
        OneDayLeft,
        Pending,
        Active
    }
}
