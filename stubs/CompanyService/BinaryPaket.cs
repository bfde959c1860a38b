// Stands in for the company service's binary answer wrapper: a byte array as .NET's BinaryFormatter writes it, gzipped.
using System.IO;
using System.IO.Compression;

namespace CompanyService
{
    public static class BinaryPaket
    {
        /// <summary>
        /// gzip(BinaryFormatter.Serialize(byte[])): the 17-byte stream header, the 10-byte single primitive array record
        /// (27 bytes that V16_GetTabloYapisiTopluV2 skips), the bytes, the message end. ToObjectGZip reads it back as byte[].
        /// </summary>
        public static byte[] Paketle(byte[] veri)
        {
            var ms = new MemoryStream();
            using (var gz = new GZipStream(ms, CompressionLevel.Fastest, true))
            using (var bw = new BinaryWriter(gz))
            {
                bw.Write((byte)0);          // SerializedStreamHeader
                bw.Write(1);                // root id
                bw.Write(-1);               // header id
                bw.Write(1);                // major version
                bw.Write(0);                // minor version
                bw.Write((byte)15);         // ArraySinglePrimitive
                bw.Write(1);                // object id
                bw.Write(veri.Length);
                bw.Write((byte)2);          // PrimitiveType.Byte
                bw.Write(veri);
                bw.Write((byte)11);         // MessageEnd
            }
            return ms.ToArray();
        }
    }
}
