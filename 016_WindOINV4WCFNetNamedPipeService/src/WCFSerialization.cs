using ProtoBuf;
using System.Collections.Generic;
using System.IO;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Class that Serialize/Deserialize between CDC and byte
    /// </summary>
    public class WCFSerialization
    {
        /// <summary>
        /// Convert CDC to byte[]
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static List<byte> BinarySerializer<T>(T obj)
        {
            // Returned as List<byte> because the service contracts exchange project, driver and
            // monitor data as List<byte>.
            List<byte> bData = new List<byte>();

            using (MemoryStream memoryStream = new MemoryStream())
            {
                Serializer.Serialize<T>(memoryStream, obj);
                bData.AddRange(memoryStream.ToArray());
            }
            return bData;
        }

        /// <summary>
        /// byte[] to Convert CDC
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static T BinaryDeserializer<T>(List<byte> data)
        {
            T obj = default(T);
            // data must be non-null; an empty list makes protobuf-net return an object built with
            // default member values.
            using (MemoryStream memoryStream = new MemoryStream(data.ToArray()))
            {
                obj = Serializer.Deserialize<T>(memoryStream);
            }
            return obj;
        }
    }
}
