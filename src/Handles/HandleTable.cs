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
                case 0x0100007A: return typeof(Microsoft.VisualBasic.Strings).TypeHandle;
                case 0x01000003: return typeof(string).TypeHandle;
                case 0x0100008E: return typeof(double).TypeHandle;
                case 0x01000010: return typeof(int).TypeHandle;
                case 0x01000007: return typeof(bool).TypeHandle;
            }
            throw new ArgumentOutOfRangeException(nameof(token));
        }

        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return GetTypeHandle(token);
        }
    }
}
