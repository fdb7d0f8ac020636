/*
 * Pins down the text that ToStringElement produces for sequences and for enumerators. Items sit in
 * braces on one line, separated by a comma and a space. Strings are in double quotes, null is
 * written as null, and nested sequences or enumerators are rendered recursively. Passing true puts
 * each item on its own line, indented four spaces per level of nesting. A null input of either
 * kind throws ArgumentNullException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Xunit;

namespace Extensions.Tests
{
    public class IEnumerableExtensionsTests
    {
        [Fact]
        public void ToStringElementWritesANestedSequenceFlat()
        {
            // The last element is an enumerator rather than a sequence, which shows that it is
            // expanded in the same way as the arrays.
            var sequence = new object[] { 1, "a", null, new[] { 2, 3 }, new[] { 4 }.GetEnumerator() };

            Assert.Equal("{1, \"a\", null, {2, 3}, {4}}", sequence.ToStringElement());
        }

        [Fact]
        public void ToStringElementIndentsFourSpacesALevelAndAnItemALine()
        {
            var sequence = new object[] { 1, null, new[] { "a" }, new[] { 2 }.GetEnumerator() };
            // The expected layout for a depth of two: items of the outer list sit four spaces in,
            // and items of the inner ones sit eight spaces in.
            var expected = string.Join(Environment.NewLine, new[] { "{", "    1", "    null", "    {", "        \"a\"", "    }", "    {", "        2", "    }", "}" });

            Assert.Equal(expected, sequence.ToStringElement(true));
        }

        [Fact]
        public void ToStringElementTakesAnEnumerator()
        {
            Assert.Equal("{1, 2}", new[] { 1, 2 }.GetEnumerator().ToStringElement());
            Assert.Equal(string.Join(Environment.NewLine, new[] { "{", "    1", "}" }), new[] { 1 }.GetEnumerator().ToStringElement(true));
        }

        [Fact]
        public void ToStringElementRejectsNull()
        {
            Assert.Throws<ArgumentNullException>(() => ((IEnumerable)null).ToStringElement());
            Assert.Throws<ArgumentNullException>(() => ((IEnumerable)null).ToStringElement(true));
            Assert.Throws<ArgumentNullException>(() => ((IEnumerator)null).ToStringElement());
            Assert.Throws<ArgumentNullException>(() => ((IEnumerator)null).ToStringElement(true));
        }
    }
}
