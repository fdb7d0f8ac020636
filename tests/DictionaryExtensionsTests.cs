/*
 * Tests the dictionary Add overloads that take either one KeyValuePair or a sequence of them. It
 * expects the entries to land as ordinary Add calls would put them. It also tests the argument
 * checks: a null dictionary or a null sequence throws ArgumentNullException, and a repeated key
 * throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Extensions.Tests
{
    public class DictionaryExtensionsTests
    {
        [Fact]
        public void AddTakesAPairAndAListOfPairs()
        {
            var dict = new Dictionary<string, int>();

            dict.Add(new KeyValuePair<string, int>("a", 1));
            dict.Add(new List<KeyValuePair<string, int>> { new KeyValuePair<string, int>("b", 2), new KeyValuePair<string, int>("c", 3) });

            Assert.Equal(new Dictionary<string, int> { { "a", 1 }, { "b", 2 }, { "c", 3 } }, dict);
        }

        [Fact]
        public void AddRejectsNullsAndAKeyAlreadyThere()
        {
            var dict = new Dictionary<string, int> { { "a", 1 } };

            Assert.Throws<ArgumentNullException>(() => ((Dictionary<string, int>)null).Add(new KeyValuePair<string, int>("b", 2)));
            Assert.Throws<ArgumentNullException>(() => ((Dictionary<string, int>)null).Add(new List<KeyValuePair<string, int>>()));
            Assert.Throws<ArgumentNullException>(() => dict.Add((IEnumerable<KeyValuePair<string, int>>)null));
            // Key "a" is already there from the initializer, so this pair collides with it.
            Assert.Throws<ArgumentException>(() => dict.Add(new KeyValuePair<string, int>("a", 2)));
        }
    }
}
