/*
 * Tests StreamExtensions.CopyTo with a buffer-size argument. Ten bytes sent through a buffer of 3
 * must arrive complete and in order, even though 3 does not divide 10. A size below one throws
 * ArgumentOutOfRangeException, and a null stream on either side throws ArgumentNullException.
 */
using System;
using System.IO;
using Xunit;

namespace Extensions.Tests
{
    public class StreamExtensionsTests
    {
        [Fact]
        public void CopyToMovesEveryByteThroughASmallBuffer()
        {
            var data = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
            var to = new MemoryStream();

            StreamExtensions.CopyTo(new MemoryStream(data), to, 3);

            Assert.Equal(data, to.ToArray());
        }

        [Fact]
        public void CopyToRejectsABufferBelowOneAndNullStreams()
        {
            var stream = new MemoryStream();

            Assert.Throws<ArgumentOutOfRangeException>(() => StreamExtensions.CopyTo(stream, stream, 0));
            Assert.Throws<ArgumentNullException>(() => StreamExtensions.CopyTo(null, stream, 1));
            Assert.Throws<ArgumentNullException>(() => StreamExtensions.CopyTo(stream, null, 1));
        }
    }
}
