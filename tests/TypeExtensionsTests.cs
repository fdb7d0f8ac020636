/*
 * Tests TypeExtensions on Sample and Point. IsStruct is expected to be true only for a struct
 * declared in code, and false for a primitive, an enum and a class, with null rejected. GetFields,
 * GetProperties and GetMembers filtered by Mark come in generic and Type-argument forms. By
 * default they must give only the public marked members, while explicit binding flags can reach
 * the internal one. A filter type that is not an attribute is rejected with ArgumentException.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Extensions.Tests
{
    public class TypeExtensionsTests
    {
        /// <summary>
        /// Sorts the names so that comparisons do not depend on the order in which reflection
        /// returns members, since that order is not guaranteed.
        /// </summary>
        static string[] Names(MemberInfo[] members)
        {
            return members.Select(m => m.Name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void IsStructIsTrueForAStructOnly()
        {
            Assert.True(typeof(Point).IsStruct());
            // int and DayOfWeek are value types too, so a plain IsValueType check would not set
            // them apart from Point.
            Assert.False(typeof(int).IsStruct());
            Assert.False(typeof(DayOfWeek).IsStruct());
            Assert.False(typeof(Sample).IsStruct());
            Assert.Throws<ArgumentNullException>(() => ((Type)null).IsStruct());
        }

        [Fact]
        public void GetFieldsPropertiesAndMembersGiveTheMarkedPublicOnes()
        {
            Assert.Equal(new[] { "Field" }, Names(typeof(Sample).GetFields<MarkAttribute>()));
            Assert.Equal(new[] { "Property" }, Names(typeof(Sample).GetProperties<MarkAttribute>()));
            // The indexer and the unmarked members are absent, and Put is listed once even though
            // it carries Mark twice.
            Assert.Equal(new[] { "Field", "Property", "Put" }, Names(typeof(Sample).GetMembers<MarkAttribute>()));
            Assert.Equal(new[] { "Field" }, Names(typeof(Sample).GetFields(typeof(MarkAttribute))));
            Assert.Equal(new[] { "Property" }, Names(typeof(Sample).GetProperties(typeof(MarkAttribute))));
            Assert.Equal(new[] { "Field", "Property", "Put" }, Names(typeof(Sample).GetMembers(typeof(MarkAttribute))));
        }

        [Fact]
        public void BindingFlagsReachTheNonPublicOnes()
        {
            // Instance with NonPublic and no Public limits the search to non-public instance
            // members, so the public marked ones drop out and Hidden is the only marked match.
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;

            Assert.Equal(new[] { "Hidden" }, Names(typeof(Sample).GetFields<MarkAttribute>(flags)));
            Assert.Equal(new[] { "Hidden" }, Names(typeof(Sample).GetMembers<MarkAttribute>(flags)));
            // Sample has no non-public properties, so nothing is found.
            Assert.Empty(typeof(Sample).GetProperties<MarkAttribute>(flags));
        }

        [Fact]
        public void ATypeThatIsNotAnAttributeIsRejected()
        {
            Assert.Throws<ArgumentException>(() => typeof(Sample).GetFields(typeof(string)));
            Assert.Throws<ArgumentException>(() => typeof(Sample).GetProperties(typeof(string)));
            Assert.Throws<ArgumentException>(() => typeof(Sample).GetMembers(typeof(string)));
        }
    }
}
