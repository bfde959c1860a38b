/*
 * Holds one count line and converts it to and from bytes. The byte-array and stream helpers only
 * wrap WriteToBinaryWriter and ReadFromBinaryReader, which must write and read the same fields in
 * the same order and types. The layout is an Int32 version, the 16-byte Guid, the date as Int64
 * ticks, then the fields as Int32s, length-prefixed strings and one double.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// One counted line of a count document (Mikro's SAYIM_SONUCLARI).
    /// </summary>
    public class SAYIM_SONUCLARI
    {
        public Guid sym_Guid { get; set; }
        public DateTime sym_tarihi { get; set; }
        public int sym_depono { get; set; }
        public int sym_evrakno { get; set; }
        public int sym_satirno { get; set; }
        public string sym_Stokkodu { get; set; }
        public double sym_miktar1 { get; set; }
        public int sym_birim_pntr { get; set; }
        public string sym_parti_kodu { get; set; }
        public int sym_lot_no { get; set; }
        public string sym_serino { get; set; }
        public int sym_renkno { get; set; }
        public int sym_bedenno { get; set; }
        /// <summary>
        /// Whether a list row is ticked; not stored.
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// Strings start empty rather than null because BinaryWriter.Write(string) throws on null.
        /// A new line is dated now.
        /// </summary>
        public SAYIM_SONUCLARI()
        {
            sym_tarihi = DateTime.Now;
            sym_Stokkodu = "";
            sym_parti_kodu = "";
            sym_serino = "";
        }

        public static byte[] WriteToByteArray(SAYIM_SONUCLARI toSerialize, int versiyon)
        {
            MemoryStream memoryStream = new MemoryStream();
            WriteToStream(toSerialize, memoryStream, versiyon);
            // ToArray returns exactly the bytes written, which is the whole serialized record.
            return memoryStream.ToArray();
        }

        public static void WriteToStream(SAYIM_SONUCLARI toWrite, Stream where, int versiyon)
        {
            // The writer is not disposed, because disposing it would close the caller's stream;
            // the stream stays open for more records.
            var writer = new BinaryWriter(where);
            WriteToBinaryWriter(toWrite, writer, versiyon);
        }

        /// <summary>
        /// Version, then every column in declaration order. ReadFromBinaryReader reads the
        /// same order back.
        /// </summary>
        public static void WriteToBinaryWriter(SAYIM_SONUCLARI toWrite, BinaryWriter writer, int versiyon)
        {
            // The written version is the lower of 1 and the requested one: asking for 2 writes 1
            // and asking for 0 writes 0. The fields that follow are the same in both cases.
            int OlusturulacakVesiyon = 1;

            if (versiyon < OlusturulacakVesiyon)
                OlusturulacakVesiyon = versiyon;

            writer.Write(OlusturulacakVesiyon);
            // Guid.ToByteArray yields 16 bytes, which ReadBytes(16) takes back.
            writer.Write(toWrite.sym_Guid.ToByteArray());
            // Ticks keep the full date and time but not the DateTime Kind.
            writer.Write(toWrite.sym_tarihi.Ticks);
            writer.Write(toWrite.sym_depono);
            writer.Write(toWrite.sym_evrakno);
            writer.Write(toWrite.sym_satirno);
            // BinaryWriter prefixes each string with its length, which ReadString uses to read it
            // back.
            writer.Write(toWrite.sym_Stokkodu);
            writer.Write(toWrite.sym_miktar1);
            writer.Write(toWrite.sym_birim_pntr);
            writer.Write(toWrite.sym_parti_kodu);
            writer.Write(toWrite.sym_lot_no);
            writer.Write(toWrite.sym_serino);
            writer.Write(toWrite.sym_renkno);
            writer.Write(toWrite.sym_bedenno);
        }

        public static SAYIM_SONUCLARI ReadFromByteArray(byte[] from)
        {
            // An array shorter than the layout makes the reader throw EndOfStreamException out of
            // this method.
            var memoryStream = new MemoryStream(from);

            var ret = ReadFromStream(memoryStream);
            memoryStream.Dispose();
            return ret;
        }

        public static SAYIM_SONUCLARI ReadFromStream(Stream from)
        {
            // The reader is not disposed, so the caller's stream stays open, for example to read a
            // following record.
            var reader = new BinaryReader(from);
            return ReadFromBinaryReader(reader);
        }

        public static SAYIM_SONUCLARI ReadFromBinaryReader(BinaryReader reader)
        {
            // Reads in exactly the order WriteToBinaryWriter writes, starting with the Int32
            // version.
            var okunanVersiyon = reader.ReadInt32();
            var ret = new SAYIM_SONUCLARI();
            // new Guid(byte[]) needs exactly 16 bytes; a short read at the end of the data makes
            // it throw ArgumentException.
            ret.sym_Guid = new Guid(reader.ReadBytes(16));
            ret.sym_tarihi = new DateTime(reader.ReadInt64());
            ret.sym_depono = reader.ReadInt32();
            ret.sym_evrakno = reader.ReadInt32();
            ret.sym_satirno = reader.ReadInt32();
            ret.sym_Stokkodu = reader.ReadString();
            ret.sym_miktar1 = reader.ReadDouble();
            ret.sym_birim_pntr = reader.ReadInt32();
            ret.sym_parti_kodu = reader.ReadString();
            ret.sym_lot_no = reader.ReadInt32();
            ret.sym_serino = reader.ReadString();
            ret.sym_renkno = reader.ReadInt32();
            ret.sym_bedenno = reader.ReadInt32();

            return ret;
        }
    }
}
