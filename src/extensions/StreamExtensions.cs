/*
 * Copies the remaining bytes of one stream into another through a single buffer, 4096 bytes unless
 * another size is given.
 */
namespace System.IO
{
    public static class StreamExtensions
    {
        private const int DefaultCopyBufferSize = 4096;

        public static void CopyTo(this Stream from, Stream to, int bufferSize = DefaultCopyBufferSize)
        {
            if (from == null)
            {
                throw new ArgumentNullException("from");
            }

            if (to == null)
            {
                throw new ArgumentNullException("to");
            }

            if (bufferSize < 1)
            {
                throw new ArgumentOutOfRangeException("bufferSize");
            }

            byte[] buffer = new byte[bufferSize];
            int read = 0;
            // Read may return fewer bytes than asked, so only the bytes read are written. A
            // 10000-byte source with the default buffer typically takes reads of 4096, 4096 and
            // 1808, and the loop stops when Read returns 0.
            while ((read = from.Read(buffer, 0, buffer.Length)) > 0)
            {
                to.Write(buffer, 0, read);
            }
        }
    }
}
