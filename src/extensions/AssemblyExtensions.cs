/*
 * Rebuilds an AssemblyName by parsing the assembly's full display name string.
 */
using System.Reflection;

namespace System.Reflection
{
    public static class AssemblyExtensions
    {
        public static AssemblyName GetNameSafe(this Assembly assembly)
        {
            return new AssemblyName(assembly.FullName);
        }
    }
}
