namespace Codes
{
    /// <summary>
    /// The points of the licence runtime that report to SharedState.
    /// </summary>
    internal enum Endpoint
    {
        Status,
        Verified,
        TrialExpired
    }
}
