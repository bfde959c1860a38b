/*
 * Defines a small four-property record and its binary round trip through BinaryWriter and
 * BinaryReader. Both directions run from byte array to stream to reader or writer. The serialized
 * order is IrsaliyedeVar, Okutuldu, OkutulmaZamani, palet_no, which differs from the declaration
 * order, so the write and read methods must keep this order in step.
 */
using System;
using System.IO;

//object version  : 1
/// <summary>
/// Contains the necessary methods for serialization.<br />
/// </summary>

namespace Fenvelia.Mikro.StokHareket
{
    public class MUHUR_PALETLERI
    {
        /// <summary>
        /// palet_no
        /// </summary>
        public string palet_no { get; set; }
        /// <summary>
        /// IrsaliyedeVar
        /// </summary>
        public bool IrsaliyedeVar { get; set; }
        /// <summary>
        /// Okutuldu
        /// </summary>
        public bool Okutuldu { get; set; }
        /// <summary>
        /// OkutulmaZamani
        /// </summary>
        public DateTime OkutulmaZamani { get; set; }

        /// <summary>
        /// Deserialization ctor
        /// </summary>
        public MUHUR_PALETLERI()
        {
            palet_no = "";
            IrsaliyedeVar = false;
            Okutuldu = false;
            // OkutulmaZamani defaults to the local time at construction; a read replaces it.
            OkutulmaZamani = System.DateTime.Now;
        }

        static public byte[] WriteToByteArray(MUHUR_PALETLERI toSerialize, int versiyon)
        {
            MemoryStream memoryStream = new MemoryStream();
            WriteToStream(toSerialize, memoryStream, versiyon);
            return memoryStream.ToArray();
        }

        static public void WriteToStream(MUHUR_PALETLERI toWrite, Stream where, int versiyon)
        {
            BinaryWriter writer = new BinaryWriter(where);
            WriteToBinaryWriter(toWrite, writer, versiyon);
        }

        static public void WriteToBinaryWriter(MUHUR_PALETLERI toWrite, BinaryWriter writer, int versiyon)
        {
            // The version written is the smaller of 1 and versiyon, for example 1 for versiyon 3
            // and 0 for versiyon 0.
            int currentVersion = 1;
            if (versiyon < currentVersion)
                currentVersion = versiyon;
            writer.Write(currentVersion);
            writer.Write(toWrite.IrsaliyedeVar);
            writer.Write(toWrite.Okutuldu);
            writer.Write(toWrite.OkutulmaZamani.Ticks);
            // palet_no goes last and must be non-null. For example, "P1" gives 4 version bytes, 1
            // + 1 for the flags, 8 for the ticks and 1 + 2 for the string, 17 bytes in all.
            writer.Write(toWrite.palet_no);
        }

        static public MUHUR_PALETLERI ReadFromByteArray(byte[] from)
        {
            MemoryStream oku = new MemoryStream(from);
            MUHUR_PALETLERI result = ReadFromStream(oku);
            oku.Dispose();
            return result;
        }

        static public MUHUR_PALETLERI ReadFromStream(Stream from)
        {
            return ReadFromBinaryReader(new BinaryReader(from));
        }

        static public MUHUR_PALETLERI ReadFromBinaryReader(BinaryReader reader)
        {
            // Every property is overwritten from the data, so the constructor defaults only
            // survive if a read throws.
            MUHUR_PALETLERI result = new MUHUR_PALETLERI();
            int okunanVersion;

            // Consumes the version header; the four reads below follow the writer's order
            // regardless of its value.
            okunanVersion = reader.ReadInt32();

            result.IrsaliyedeVar = reader.ReadBoolean();
            result.Okutuldu = reader.ReadBoolean();
            result.OkutulmaZamani = new System.DateTime(reader.ReadInt64());
            result.palet_no = reader.ReadString();

            return result;
        }
    }
}
