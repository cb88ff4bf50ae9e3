using System.IO;
using ProtoBuf;

namespace AgentFramework
{
    public static class ProtoBufDataSerializer
    {
        public static byte[] Serialize<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, value);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// An empty message may arrive as no bytes at all, so null reads as empty.
        /// </summary>
        public static T Deserialize<T>(byte[] data)
        {
            using (var stream = new MemoryStream(data ?? new byte[0]))
            {
                return Serializer.Deserialize<T>(stream);
            }
        }
    }
}
