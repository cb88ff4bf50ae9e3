/*
 * Inflates a whole gzip-compressed byte array into a new in-memory array; input that is not gzip
 * data makes GZipStream throw.
 */
using System.IO;
using System.IO.Compression;

namespace AgentFramework
{
    public static class GZip
    {
        public static byte[] Decompress(byte[] data)
        {
            using (var input = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                input.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}
