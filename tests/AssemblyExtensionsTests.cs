/*
 * Checks that GetNameSafe, called on the extension library's own assembly, gives the same simple
 * name and version as the built-in Assembly.GetName.
 */
using System.Reflection;
using Xunit;

namespace Extensions.Tests
{
    public class AssemblyExtensionsTests
    {
        [Fact]
        public void GetNameSafeGivesTheNameAndVersionOfGetName()
        {
            var assembly = typeof(AssemblyExtensions).Assembly;

            var name = assembly.GetNameSafe();

            Assert.Equal(assembly.GetName().Name, name.Name);
            Assert.Equal(assembly.GetName().Version, name.Version);
        }
    }
}
