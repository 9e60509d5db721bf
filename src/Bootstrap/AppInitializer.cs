namespace Bootstrap
{
    /// <summary>
    /// The runtime's one-time start. Called from static and instance constructors alike, so it
    /// runs its work once and returns at once after that.
    /// </summary>
    internal static class AppInitializer
    {
        private static readonly object InitLock = new object();
        private static bool initialized;

        internal static void Initialize()
        {
            lock (InitLock)
            {
                if (initialized)
                {
                    return;
                }
                initialized = true;
            }
        }
    }
}
