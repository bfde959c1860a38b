/*
 * Models one line of an order between warehouses, together with the stock's name and unit data,
 * and serialises it to a fixed binary layout. The byte-array and stream helpers wrap a
 * BinaryWriter or BinaryReader and pass control to WriteToBinaryWriter and ReadFromBinaryReader.
 * Those two methods must list the fields in the same order and with the same types. The line's
 * size and colour movements follow as a count and then nested BEDEN_HAREKETLERI records. Selected
 * and stok_serinolari are not written, so they come back at their constructor defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.Stoklar.StokSerino;

namespace Fenvelia.Mikro.DepolarArasiSiparisler
{
    /// <summary>
    /// One line of Mikro's DEPOLAR_ARASI_SIPARISLER table (orders between warehouses), with the stock's name and units.
    /// </summary>
    public class DEPOLAR_ARASI_SIPARISLER
    {
        public Guid ssip_Guid { get; set; }
        public int ssip_RECno { get; set; }
        public int ssip_firmano { get; set; }
        public int ssip_subeno { get; set; }
        public DateTime ssip_tarih { get; set; }
        public DateTime ssip_teslim_tarih { get; set; }
        public string ssip_evrakno_seri { get; set; }
        public int ssip_evrakno_sira { get; set; }
        public int ssip_satirno { get; set; }
        public string ssip_belgeno { get; set; }
        public string ssip_stok_kod { get; set; }
        public double ssip_miktar { get; set; }
        public double ssip_teslim_miktar { get; set; }
        public double ssip_b_fiyat { get; set; }
        public double ssip_tutar { get; set; }
        public int ssip_birim_pntr { get; set; }
        public string ssip_aciklama { get; set; }
        public int ssip_girdepo { get; set; }
        public int ssip_cikdepo { get; set; }
        public bool ssip_kapat_fl { get; set; }
        public string sto_isim { get; set; }
        public string sto_birim1_ad { get; set; }
        public string sto_birim2_ad { get; set; }
        public double sto_birim2_katsayi { get; set; }
        public string sto_birim3_ad { get; set; }
        public double sto_birim3_katsayi { get; set; }
        public string sto_birim4_ad { get; set; }
        public double sto_birim4_katsayi { get; set; }
        /// <summary>
        /// Starts as an empty list and must stay non-null, because WriteToBinaryWriter reads its
        /// Count.
        /// </summary>
        public List<BEDEN_HAREKETLERI> renk_beden_hareketleri { get; set; }
        /// <summary>
        /// Whether a list row is ticked; not stored.
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// Serial numbers read for this line; not stored.
        /// </summary>
        public List<STOK_SERINO_TANIMLARI> stok_serinolari { get; set; }

        public DEPOLAR_ARASI_SIPARISLER()
        {
            ssip_tarih = DateTime.Now;
            ssip_teslim_tarih = DateTime.Now;
            ssip_evrakno_seri = "";
            ssip_belgeno = "";
            ssip_stok_kod = "";
            ssip_aciklama = "";
            sto_isim = "";
            sto_birim1_ad = "";
            sto_birim2_ad = "";
            sto_birim3_ad = "";
            sto_birim4_ad = "";
            renk_beden_hareketleri = new List<BEDEN_HAREKETLERI>();
            stok_serinolari = new List<STOK_SERINO_TANIMLARI>();
        }

        public static byte[] WriteToByteArray(DEPOLAR_ARASI_SIPARISLER toSerialize, int versiyon)
        {
            // MemoryStream.ToArray copies every written byte whatever the stream position is, so
            // no rewind is needed before it.
            MemoryStream memoryStream = new MemoryStream();
            WriteToStream(toSerialize, memoryStream, versiyon);
            return memoryStream.ToArray();
        }

        public static void WriteToStream(DEPOLAR_ARASI_SIPARISLER toWrite, Stream where, int versiyon)
        {
            var writer = new BinaryWriter(where);
            WriteToBinaryWriter(toWrite, writer, versiyon);
        }

        /// <summary>
        /// Version, then every column in declaration order, then the size lines. ReadFromBinaryReader reads the
        /// same order back.
        /// </summary>
        public static void WriteToBinaryWriter(DEPOLAR_ARASI_SIPARISLER toWrite, BinaryWriter writer, int versiyon)
        {
            // The written version is the smaller of 1 and the caller's versiyon: passing 0 writes
            // 0, and passing 1 or 5 writes 1. The field layout that follows is the same in every
            // case.
            int OlusturulacakVesiyon = 1;

            if (versiyon < OlusturulacakVesiyon)
                OlusturulacakVesiyon = versiyon;

            writer.Write(OlusturulacakVesiyon);
            // The GUID takes exactly 16 bytes with no length prefix, which matches ReadBytes(16)
            // on the read side.
            writer.Write(toWrite.ssip_Guid.ToByteArray());
            writer.Write(toWrite.ssip_RECno);
            writer.Write(toWrite.ssip_firmano);
            writer.Write(toWrite.ssip_subeno);
            writer.Write(toWrite.ssip_tarih.Ticks);
            writer.Write(toWrite.ssip_teslim_tarih.Ticks);
            // String fields carry BinaryWriter's length prefix and must not be null, since
            // Write(string) throws ArgumentNullException; the constructor sets each of them to "".
            writer.Write(toWrite.ssip_evrakno_seri);
            writer.Write(toWrite.ssip_evrakno_sira);
            writer.Write(toWrite.ssip_satirno);
            writer.Write(toWrite.ssip_belgeno);
            writer.Write(toWrite.ssip_stok_kod);
            writer.Write(toWrite.ssip_miktar);
            writer.Write(toWrite.ssip_teslim_miktar);
            writer.Write(toWrite.ssip_b_fiyat);
            writer.Write(toWrite.ssip_tutar);
            writer.Write(toWrite.ssip_birim_pntr);
            writer.Write(toWrite.ssip_aciklama);
            writer.Write(toWrite.ssip_girdepo);
            writer.Write(toWrite.ssip_cikdepo);
            // The closed flag takes one byte and is read back with ReadBoolean.
            writer.Write(toWrite.ssip_kapat_fl);
            writer.Write(toWrite.sto_isim);
            writer.Write(toWrite.sto_birim1_ad);
            writer.Write(toWrite.sto_birim2_ad);
            writer.Write(toWrite.sto_birim2_katsayi);
            writer.Write(toWrite.sto_birim3_ad);
            writer.Write(toWrite.sto_birim3_katsayi);
            writer.Write(toWrite.sto_birim4_ad);
            writer.Write(toWrite.sto_birim4_katsayi);

            // The count is written first so the reader knows how many nested records follow; each
            // nested record is written with version 1, whatever versiyon is.
            writer.Write(toWrite.renk_beden_hareketleri.Count);
            foreach (BEDEN_HAREKETLERI item in toWrite.renk_beden_hareketleri)
                BEDEN_HAREKETLERI.WriteToBinaryWriter(item, writer, 1);
        }

        public static DEPOLAR_ARASI_SIPARISLER ReadFromByteArray(byte[] from)
        {
            var memoryStream = new MemoryStream(from);

            var ret = ReadFromStream(memoryStream);
            // The stream is disposed only after a successful read; if ReadFromStream throws,
            // disposal is skipped.
            memoryStream.Dispose();
            return ret;
        }

        public static DEPOLAR_ARASI_SIPARISLER ReadFromStream(Stream from)
        {
            // The BinaryReader is not disposed, so the caller's stream stays open after reading.
            var reader = new BinaryReader(from);
            return ReadFromBinaryReader(reader);
        }

        public static DEPOLAR_ARASI_SIPARISLER ReadFromBinaryReader(BinaryReader reader)
        {
            // Reading the version advances the reader past it; the fields below are read in the
            // same fixed order for any version value.
            var okunanVersiyon = reader.ReadInt32();
            // Starting from the constructor gives the members that are not serialised their
            // defaults: Selected is false and stok_serinolari is an empty list.
            var ret = new DEPOLAR_ARASI_SIPARISLER();
            ret.ssip_Guid = new Guid(reader.ReadBytes(16));
            ret.ssip_RECno = reader.ReadInt32();
            ret.ssip_firmano = reader.ReadInt32();
            ret.ssip_subeno = reader.ReadInt32();
            // The ticks written by WriteToBinaryWriter rebuild the same clock value, but its Kind
            // becomes Unspecified.
            ret.ssip_tarih = new DateTime(reader.ReadInt64());
            ret.ssip_teslim_tarih = new DateTime(reader.ReadInt64());
            ret.ssip_evrakno_seri = reader.ReadString();
            ret.ssip_evrakno_sira = reader.ReadInt32();
            ret.ssip_satirno = reader.ReadInt32();
            ret.ssip_belgeno = reader.ReadString();
            ret.ssip_stok_kod = reader.ReadString();
            ret.ssip_miktar = reader.ReadDouble();
            ret.ssip_teslim_miktar = reader.ReadDouble();
            ret.ssip_b_fiyat = reader.ReadDouble();
            ret.ssip_tutar = reader.ReadDouble();
            ret.ssip_birim_pntr = reader.ReadInt32();
            ret.ssip_aciklama = reader.ReadString();
            ret.ssip_girdepo = reader.ReadInt32();
            ret.ssip_cikdepo = reader.ReadInt32();
            ret.ssip_kapat_fl = reader.ReadBoolean();
            ret.sto_isim = reader.ReadString();
            ret.sto_birim1_ad = reader.ReadString();
            ret.sto_birim2_ad = reader.ReadString();
            ret.sto_birim2_katsayi = reader.ReadDouble();
            ret.sto_birim3_ad = reader.ReadString();
            ret.sto_birim3_katsayi = reader.ReadDouble();
            ret.sto_birim4_ad = reader.ReadString();
            ret.sto_birim4_katsayi = reader.ReadDouble();

            // A truncated stream makes the nested reads throw EndOfStreamException instead of
            // returning a partial list.
            var c = reader.ReadInt32();
            for (int i = 0; i < c; i++)
                ret.renk_beden_hareketleri.Add(BEDEN_HAREKETLERI.ReadFromBinaryReader(reader));

            return ret;
        }
    }
}
