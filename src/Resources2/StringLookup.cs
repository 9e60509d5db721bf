using System.Reflection;

namespace Resources2
{
    /// <summary>
    /// Stand-in for the program's hidden string table. The real strings are not part of the
    /// source: GetString2 holds no text and decodes nothing, it answers each id with a marker of
    /// that id, so a reader sees which hidden string stood at a call.
    /// </summary>
    internal static class StringLookup
    {
        internal static string GetString2(int id)
        {
            return "[" + id + "]";
        }

        /// <summary>
        /// Guard predicate. True for none of its ids, so the bodies that return when it is true
        /// run on.
        /// </summary>
        internal static bool GetFlag(int id)
        {
            return false;
        }

        /// <summary>
        /// Guard predicate. Its sites differ: 128 and 140 run their body when it is true, the
        /// others return when it is true, so each id answers the value that lets its body run.
        /// </summary>
        internal static bool GetGuardFlag(int id)
        {
            return id == 128 || id == 140;
        }

        internal static string GetAssemblyPath(Assembly assembly)
        {
            return assembly.Location;
        }

        internal static string GetAssemblyLocation(Assembly assembly)
        {
            return GetAssemblyPath(assembly);
        }
    }
}
