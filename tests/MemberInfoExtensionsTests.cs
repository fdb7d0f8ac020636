/*
 * Tests attribute lookup through MemberInfoExtensions on DerivedSample.Put. That method overrides
 * a base method carrying two Mark attributes but has none of its own, so the results depend on the
 * inherit flag. With the flag the lookup is expected to find the base attributes, and without it
 * to find none. The non-generic overload must reject a type that is not an attribute, and it must
 * reject null arguments.
 */
using System;
using System.Reflection;
using Xunit;

namespace Extensions.Tests
{
    public class MemberInfoExtensionsTests
    {
        /// <summary>
        /// Looked up on the derived type, so this is the override, which declares no attributes
        /// directly on itself.
        /// </summary>
        static readonly MethodInfo Override = typeof(DerivedSample).GetMethod("Put");

        [Fact]
        public void GetCustomAttributeFindsTheBaseMethodsAttributeOnlyWithInherit()
        {
            // System.Reflection, imported here, has its own GetCustomAttribute and
            // GetCustomAttributes extensions for MemberInfo, so these calls name the class to pick
            // its overloads without ambiguity.
            Assert.NotNull(MemberInfoExtensions.GetCustomAttribute<MarkAttribute>(Override, true));
            Assert.Null(MemberInfoExtensions.GetCustomAttribute<MarkAttribute>(Override, false));
            Assert.IsType<MarkAttribute>(MemberInfoExtensions.GetCustomAttribute(Override, typeof(MarkAttribute), true));
            Assert.Null(MemberInfoExtensions.GetCustomAttribute(Override, typeof(MarkAttribute), false));
        }

        [Fact]
        public void GetCustomAttributesReturnsThemAll()
        {
            // Two, because Sample.Put carries Mark twice, which AllowMultiple on MarkAttribute
            // permits.
            Assert.Equal(2, MemberInfoExtensions.GetCustomAttributes<MarkAttribute>(Override, true).Length);
        }

        [Fact]
        public void IsDefinedGivesTheAttributeOrNull()
        {
            MarkAttribute attribute;

            // The out parameter gets the found attribute on success and null otherwise, so the
            // false case below also clears it.
            Assert.True(Override.IsDefined(out attribute, true));
            Assert.NotNull(attribute);
            Assert.False(Override.IsDefined(out attribute, false));
            Assert.Null(attribute);
        }

        [Fact]
        public void GetCustomAttributeRejectsANonAttributeAndNull()
        {
            Assert.Throws<ArgumentException>(() => MemberInfoExtensions.GetCustomAttribute(Override, typeof(string), true));
            Assert.Throws<ArgumentNullException>(() => MemberInfoExtensions.GetCustomAttribute(null, typeof(MarkAttribute), true));
            Assert.Throws<ArgumentNullException>(() => MemberInfoExtensions.GetCustomAttribute(Override, null, true));
            Assert.Throws<ArgumentNullException>(() => MemberInfoExtensions.GetCustomAttributes<MarkAttribute>(null, true));
        }
    }
}
