/*
 * Expects IsMultidimensional to be true for the indexer of Sample, which reflection names Item,
 * and false for an ordinary property.
 */
using System.Reflection;
using Xunit;

namespace Extensions.Tests
{
    public class PropertyInfoExtensionsTests
    {
        [Fact]
        public void IsMultidimensionalIsTrueForAnIndexerOnly()
        {
            Assert.True(typeof(Sample).GetProperty("Item").IsMultidimensional());
            Assert.False(typeof(Sample).GetProperty("Property").IsMultidimensional());
        }
    }
}
