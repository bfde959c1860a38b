/*
 * Holds one label-print line and turns it into bytes and back with BinaryWriter and BinaryReader,
 * so it can travel inside a serialized document. The Write methods go from byte array to stream to
 * writer, and the Read methods mirror that chain. Both sides must keep the same field order, and
 * Selected is never written.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// One line of a label printing document: which stock or barcode and how many labels.
    /// </summary>
    public class ETIKET_BASIM_HAREKETLERI
    {
        public Guid Etkb_Guid { get; set; }
        public string Etkb_StokKodu { get; set; }
        public string Etkb_Barkodu { get; set; }
        public double Etkb_BasilacakMiktar { get; set; }
        public int Etkb_RenkNo { get; set; }
        public int Etkb_BedenNo { get; set; }
        public string Etkb_aciklama { get; set; }
        /// <summary>
        /// Whether a list row is ticked; not stored.
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// The Guid and numbers keep their defaults (empty Guid and zero). The strings start empty,
        /// so WriteToBinaryWriter does not meet a null string, on which BinaryWriter.Write throws.
        /// </summary>
        public ETIKET_BASIM_HAREKETLERI()
        {
            Etkb_StokKodu = "";
            Etkb_Barkodu = "";
            Etkb_aciklama = "";
        }

        public static byte[] WriteToByteArray(ETIKET_BASIM_HAREKETLERI toSerialize, int versiyon)
        {
            MemoryStream memoryStream = new MemoryStream();
            WriteToStream(toSerialize, memoryStream, versiyon);
            return memoryStream.ToArray();
        }

        public static void WriteToStream(ETIKET_BASIM_HAREKETLERI toWrite, Stream where, int versiyon)
        {
            var writer = new BinaryWriter(where);
            WriteToBinaryWriter(toWrite, writer, versiyon);
        }

        /// <summary>
        /// Version, then every column in declaration order. ReadFromBinaryReader reads the
        /// same order back.
        /// </summary>
        public static void WriteToBinaryWriter(ETIKET_BASIM_HAREKETLERI toWrite, BinaryWriter writer, int versiyon)
        {
            // The written version is the smaller of 1 and versiyon: asking for 999 writes 1,
            // asking for 0 writes 0. The field layout after it is the same either way.
            int OlusturulacakVesiyon = 1;

            if (versiyon < OlusturulacakVesiyon)
                OlusturulacakVesiyon = versiyon;

            writer.Write(OlusturulacakVesiyon);
            // ToByteArray gives exactly 16 bytes with no length in front, so the reader takes 16
            // bytes back.
            writer.Write(toWrite.Etkb_Guid.ToByteArray());
            // Strings are written with a length prefix, which ReadString uses to know where each
            // one ends.
            writer.Write(toWrite.Etkb_StokKodu);
            writer.Write(toWrite.Etkb_Barkodu);
            writer.Write(toWrite.Etkb_BasilacakMiktar);
            writer.Write(toWrite.Etkb_RenkNo);
            writer.Write(toWrite.Etkb_BedenNo);
            writer.Write(toWrite.Etkb_aciklama);
        }

        public static ETIKET_BASIM_HAREKETLERI ReadFromByteArray(byte[] from)
        {
            var memoryStream = new MemoryStream(from);

            var ret = ReadFromStream(memoryStream);
            memoryStream.Dispose();
            return ret;
        }

        public static ETIKET_BASIM_HAREKETLERI ReadFromStream(Stream from)
        {
            var reader = new BinaryReader(from);
            return ReadFromBinaryReader(reader);
        }

        public static ETIKET_BASIM_HAREKETLERI ReadFromBinaryReader(BinaryReader reader)
        {
            // The version is read first so the reader moves past it. The fields then follow in the
            // fixed order the writer used.
            var okunanVersiyon = reader.ReadInt32();
            var ret = new ETIKET_BASIM_HAREKETLERI();
            ret.Etkb_Guid = new Guid(reader.ReadBytes(16));
            ret.Etkb_StokKodu = reader.ReadString();
            ret.Etkb_Barkodu = reader.ReadString();
            ret.Etkb_BasilacakMiktar = reader.ReadDouble();
            ret.Etkb_RenkNo = reader.ReadInt32();
            ret.Etkb_BedenNo = reader.ReadInt32();
            ret.Etkb_aciklama = reader.ReadString();

            return ret;
        }
    }
}
