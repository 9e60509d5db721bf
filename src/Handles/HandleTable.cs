using System;

namespace Handles
{
    /// <summary>
    /// Maps the metadata tokens the code names to the types their uses require. A recompiled
    /// assembly numbers its tokens differently, so each token is mapped explicitly.
    /// </summary>
    internal static class HandleTable
    {
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            switch (token)
            {
                case 0x02000077: return typeof(AppHost.StartupApplication).TypeHandle;
            }
            throw new ArgumentOutOfRangeException(nameof(token));
        }
    }
}
