/*
 * Holds one SATINALMA_TALEPLERI row with its nested BEDEN_HAREKETLERI records and converts it to
 * and from a binary form. The writer puts an Int32 format version first, then every field in a
 * fixed order, then the nested count and records. The reader consumes exactly the same sequence,
 * so the two field lists must change together. The byte-array and stream entry points only wrap a
 * MemoryStream, BinaryWriter or BinaryReader around the two core methods.
 */
using Fenvelia.Mikro.BedenHareketleri;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Fenvelia.Mikro.SatinalmaTalepleri
{
    /// <summary>
    /// Every property is serialized. Adding one means adding it at the same position in both
    /// WriteToBinaryWriter and ReadFromBinaryReader.
    /// </summary>
    public class SATINALMA_TALEPLERI
    {
        public Guid stl_Guid { get; set; }
        public Guid stl_KaynalSip_uid { get; set; }
        public int stl_RECno { get; set; }
        public int stl_RECid_DBCno { get; set; }
        public int stl_RECid_RECno { get; set; }
        public int stl_SpecRECno { get; set; }
        public bool stl_iptal { get; set; }
        public int stl_fileid { get; set; }
        public bool stl_hidden { get; set; }
        public bool stl_kilitli { get; set; }
        public bool stl_degisti { get; set; }
        public int stl_checksum { get; set; }
        public int stl_create_user { get; set; }
        public DateTime stl_create_date { get; set; }
        public int stl_lastup_user { get; set; }
        public DateTime stl_lastup_date { get; set; }
        public string stl_special1 { get; set; }
        public string stl_special2 { get; set; }
        public string stl_special3 { get; set; }
        public int stl_firmano { get; set; }
        public int stl_subeno { get; set; }
        public DateTime stl_tarihi { get; set; }
        public DateTime stl_teslim_tarihi { get; set; }
        public string stl_evrak_seri { get; set; }
        public int stl_evrak_sira { get; set; }
        public int stl_satir_no { get; set; }
        public string stl_belge_no { get; set; }
        public DateTime stl_belge_tarihi { get; set; }
        public string stl_Sor_Merk { get; set; }
        public string stl_Stok_kodu { get; set; }
        public string stl_Satici_Kodu { get; set; }
        public double stl_miktari { get; set; }
        public double stl_teslim_miktari { get; set; }
        public string stl_aciklama { get; set; }
        public string stl_aciklama2 { get; set; }
        public int stl_depo_no { get; set; }
        public bool stl_kapat_fl { get; set; }
        public string stl_projekodu { get; set; }
        public string stl_parti_kodu { get; set; }
        public int stl_lot_no { get; set; }
        public int stl_OnaylayanKulNo { get; set; }
        public bool stl_cagrilabilir_fl { get; set; }
        public int stl_harekettipi { get; set; }
        public string stl_talep_eden { get; set; }
        public string stl_kapatmanedenkod { get; set; }
        public int stl_KaynakSip_RECid_DBCno { get; set; }
        public int stl_KaynakSip_RECid_RECno { get; set; }
        public string sto_isim { get; set; }
        public List<BEDEN_HAREKETLERI> renk_beden_hareketleri { get; set; }

        /// <summary>
        /// Sets every string to "" because BinaryWriter.Write(string) throws ArgumentNullException
        /// on null, so a new instance can be written without filling them in. Dates start at
        /// DateTime.Now and the nested list starts empty. ReadFromBinaryReader also starts from
        /// this constructor.
        /// </summary>
        public SATINALMA_TALEPLERI()
        {
            this.stl_fileid = 118;
            this.stl_special1 = "";
            this.stl_special2 = "";
            this.stl_special3 = "";
            this.stl_evrak_seri = "";
            this.stl_belge_no = "";
            this.stl_Sor_Merk = "";
            this.stl_Stok_kodu = "";
            this.stl_Satici_Kodu = "";
            this.stl_aciklama = "";
            this.stl_aciklama2 = "";
            this.stl_projekodu = "";
            this.stl_parti_kodu = "";
            this.stl_talep_eden = "";
            this.stl_kapatmanedenkod = "";
            this.sto_isim = "";
            this.stl_create_date = DateTime.Now;
            this.stl_lastup_date = DateTime.Now;
            this.stl_tarihi = DateTime.Now;
            this.stl_teslim_tarihi = DateTime.Now;
            this.stl_belge_tarihi = DateTime.Now;
            this.stl_Guid = new Guid();
            this.stl_KaynalSip_uid = new Guid();
            this.renk_beden_hareketleri = new List<BEDEN_HAREKETLERI>();
        }

        /// <summary>
        /// ToArray copies only the bytes written, regardless of the stream's final position.
        /// </summary>
        public static byte[] WriteToByteArray(SATINALMA_TALEPLERI toSerialize, int versiyon)
        {
            MemoryStream memoryStream = new MemoryStream();
            WriteToStream(toSerialize, memoryStream, versiyon);
            return memoryStream.ToArray();
        }

        /// <summary>
        /// The BinaryWriter is not disposed, so the caller's stream stays open after the record is
        /// written.
        /// </summary>
        public static void WriteToStream(SATINALMA_TALEPLERI toWrite, System.IO.Stream where, int versiyon)
        {
            var writer = new BinaryWriter(where);
            WriteToBinaryWriter(toWrite, writer, versiyon);
        }

        /// <summary>
        /// Writes the version as the smaller of versiyon and 1: passing 0 writes 0, and passing 5
        /// writes 1. The field layout that follows is the same whichever version is written.
        /// </summary>
        public static void WriteToBinaryWriter(SATINALMA_TALEPLERI toWrite, System.IO.BinaryWriter writer, int versiyon)
        {
            int OlusturulacakVesiyon = 1;

            if (versiyon < OlusturulacakVesiyon)
                OlusturulacakVesiyon = versiyon;

            writer.Write(OlusturulacakVesiyon);
            // Guids are written as 16 raw bytes and DateTimes as their Int64 Ticks. The reader
            // rebuilds them with new Guid(bytes) and new DateTime(ticks), which drops the
            // DateTimeKind.
            writer.Write(toWrite.stl_Guid.ToByteArray());
            writer.Write(toWrite.stl_KaynalSip_uid.ToByteArray());
            writer.Write(toWrite.stl_RECno);
            writer.Write(toWrite.stl_RECid_DBCno);
            writer.Write(toWrite.stl_RECid_RECno);
            writer.Write(toWrite.stl_SpecRECno);
            writer.Write(toWrite.stl_iptal);
            writer.Write(toWrite.stl_fileid);
            writer.Write(toWrite.stl_hidden);
            writer.Write(toWrite.stl_kilitli);
            writer.Write(toWrite.stl_degisti);
            writer.Write(toWrite.stl_checksum);
            writer.Write(toWrite.stl_create_user);
            writer.Write(toWrite.stl_create_date.Ticks);
            writer.Write(toWrite.stl_lastup_user);
            writer.Write(toWrite.stl_lastup_date.Ticks);
            // Strings are written as a length prefix followed by UTF-8 bytes, so a null property
            // throws here.
            writer.Write(toWrite.stl_special1);
            writer.Write(toWrite.stl_special2);
            writer.Write(toWrite.stl_special3);
            writer.Write(toWrite.stl_firmano);
            writer.Write(toWrite.stl_subeno);
            writer.Write(toWrite.stl_tarihi.Ticks);
            writer.Write(toWrite.stl_teslim_tarihi.Ticks);
            writer.Write(toWrite.stl_evrak_seri);
            writer.Write(toWrite.stl_evrak_sira);
            writer.Write(toWrite.stl_satir_no);
            writer.Write(toWrite.stl_belge_no);
            writer.Write(toWrite.stl_belge_tarihi.Ticks);
            writer.Write(toWrite.stl_Sor_Merk);
            writer.Write(toWrite.stl_Stok_kodu);
            writer.Write(toWrite.stl_Satici_Kodu);
            // Doubles take eight bytes each, bools one byte and ints four.
            writer.Write(toWrite.stl_miktari);
            writer.Write(toWrite.stl_teslim_miktari);
            writer.Write(toWrite.stl_aciklama);
            writer.Write(toWrite.stl_aciklama2);
            writer.Write(toWrite.stl_depo_no);
            writer.Write(toWrite.stl_kapat_fl);
            writer.Write(toWrite.stl_projekodu);
            writer.Write(toWrite.stl_parti_kodu);
            writer.Write(toWrite.stl_lot_no);
            writer.Write(toWrite.stl_OnaylayanKulNo);
            writer.Write(toWrite.stl_cagrilabilir_fl);
            writer.Write(toWrite.stl_harekettipi);
            writer.Write(toWrite.stl_talep_eden);
            writer.Write(toWrite.stl_kapatmanedenkod);
            writer.Write(toWrite.stl_KaynakSip_RECid_DBCno);
            writer.Write(toWrite.stl_KaynakSip_RECid_RECno);
            writer.Write(toWrite.sto_isim);

            // The count goes before the records so ReadFromBinaryReader knows how many
            // BEDEN_HAREKETLERI to read. A null list throws here.
            writer.Write(toWrite.renk_beden_hareketleri.Count);
            foreach (BEDEN_HAREKETLERI item in toWrite.renk_beden_hareketleri)
                BEDEN_HAREKETLERI.WriteToBinaryWriter(item, writer, 1);
        }

        /// <summary>
        /// Reads one record from the start of the array and ignores any trailing bytes. The stream
        /// is disposed once the record has been read.
        /// </summary>
        public static SATINALMA_TALEPLERI ReadFromByteArray(byte[] from)
        {
            var memoryStream = new MemoryStream(from);

            var ret = ReadFromStream(memoryStream);
            memoryStream.Dispose();
            return ret;
        }

        /// <summary>
        /// The BinaryReader is not disposed, so the caller's stream stays open.
        /// </summary>
        public static SATINALMA_TALEPLERI ReadFromStream(System.IO.Stream from)
        {
            var reader = new System.IO.BinaryReader(from);
            return ReadFromBinaryReader(reader);
        }

        /// <summary>
        /// Reads the fields in exactly the order WriteToBinaryWriter writes them. For example, the
        /// first 36 bytes are the version (4) and the two Guids (16 each). Truncated input throws
        /// EndOfStreamException partway, and no object is returned.
        /// </summary>
        public static SATINALMA_TALEPLERI ReadFromBinaryReader(System.IO.BinaryReader reader)
        {
            var okunanVersiyon = reader.ReadInt32();
            // Every constructor default is overwritten below, except renk_beden_hareketleri, which
            // starts empty and is appended to.
            var ret = new SATINALMA_TALEPLERI();
            ret.stl_Guid = new Guid(reader.ReadBytes(16));
            ret.stl_KaynalSip_uid = new Guid(reader.ReadBytes(16));
            ret.stl_RECno = reader.ReadInt32();
            ret.stl_RECid_DBCno = reader.ReadInt32();
            ret.stl_RECid_RECno = reader.ReadInt32();
            ret.stl_SpecRECno = reader.ReadInt32();
            ret.stl_iptal = reader.ReadBoolean();
            ret.stl_fileid = reader.ReadInt32();
            ret.stl_hidden = reader.ReadBoolean();
            ret.stl_kilitli = reader.ReadBoolean();
            ret.stl_degisti = reader.ReadBoolean();
            ret.stl_checksum = reader.ReadInt32();
            ret.stl_create_user = reader.ReadInt32();
            ret.stl_create_date = new DateTime(reader.ReadInt64());
            ret.stl_lastup_user = reader.ReadInt32();
            ret.stl_lastup_date = new DateTime(reader.ReadInt64());
            ret.stl_special1 = reader.ReadString();
            ret.stl_special2 = reader.ReadString();
            ret.stl_special3 = reader.ReadString();
            ret.stl_firmano = reader.ReadInt32();
            ret.stl_subeno = reader.ReadInt32();
            ret.stl_tarihi = new DateTime(reader.ReadInt64());
            ret.stl_teslim_tarihi = new DateTime(reader.ReadInt64());
            ret.stl_evrak_seri = reader.ReadString();
            ret.stl_evrak_sira = reader.ReadInt32();
            ret.stl_satir_no = reader.ReadInt32();
            ret.stl_belge_no = reader.ReadString();
            ret.stl_belge_tarihi = new DateTime(reader.ReadInt64());
            ret.stl_Sor_Merk = reader.ReadString();
            ret.stl_Stok_kodu = reader.ReadString();
            ret.stl_Satici_Kodu = reader.ReadString();
            ret.stl_miktari = reader.ReadDouble();
            ret.stl_teslim_miktari = reader.ReadDouble();
            ret.stl_aciklama = reader.ReadString();
            ret.stl_aciklama2 = reader.ReadString();
            ret.stl_depo_no = reader.ReadInt32();
            ret.stl_kapat_fl = reader.ReadBoolean();
            ret.stl_projekodu = reader.ReadString();
            ret.stl_parti_kodu = reader.ReadString();
            ret.stl_lot_no = reader.ReadInt32();
            ret.stl_OnaylayanKulNo = reader.ReadInt32();
            ret.stl_cagrilabilir_fl = reader.ReadBoolean();
            ret.stl_harekettipi = reader.ReadInt32();
            ret.stl_talep_eden = reader.ReadString();
            ret.stl_kapatmanedenkod = reader.ReadString();
            ret.stl_KaynakSip_RECid_DBCno = reader.ReadInt32();
            ret.stl_KaynakSip_RECid_RECno = reader.ReadInt32();
            ret.sto_isim = reader.ReadString();

            // A count of zero or less leaves the nested list empty.
            var c = reader.ReadInt32();
            for (int i = 0; i < c; i++)
                ret.renk_beden_hareketleri.Add(BEDEN_HAREKETLERI.ReadFromBinaryReader(reader));

            return ret;
        }
    }
}
