/*
 * Tests parameter queries on Sample.Put(int number, Sample other). Types come back in declaration
 * order. Lookup uses a zero-based index: an index past the end gives null, while a negative one
 * throws ArgumentOutOfRangeException. The signature string has the form Type#Method(type name,
 * ...), with namespace-qualified names by default and simple names when passed true.
 */
using System;
using System.Reflection;
using Xunit;

namespace Extensions.Tests
{
    public class MethodInfoExtensionsTests
    {
        static readonly MethodInfo Put = typeof(Sample).GetMethod("Put");

        [Fact]
        public void GetParameterTypesListsThemInOrder()
        {
            Assert.Equal(new[] { typeof(int), typeof(Sample) }, Put.GetParameterTypes());
        }

        [Fact]
        public void GetParameterAtTakesAnIndex()
        {
            Assert.Equal("other", Put.GetParameterAt(1).Name);
            Assert.Equal(typeof(Sample), Put.GetParameterTypeAt(1));
            // Put has two parameters, so index 2 is one past the last valid index.
            Assert.Null(Put.GetParameterAt(2));
            Assert.Null(Put.GetParameterTypeAt(2));
            Assert.Throws<ArgumentOutOfRangeException>(() => Put.GetParameterAt(-1));
            Assert.Throws<ArgumentOutOfRangeException>(() => Put.GetParameterTypeAt(-1));
        }

        [Fact]
        public void ToStringSignatureWritesFullOrSimpleNames()
        {
            Assert.Equal("Extensions.Tests.Sample#Put(System.Int32 number, Extensions.Tests.Sample other)", Put.ToStringSignature());
            Assert.Equal("Sample#Put(System.Int32 number, Sample other)", Put.ToStringSignature(true));
        }
    }
}
