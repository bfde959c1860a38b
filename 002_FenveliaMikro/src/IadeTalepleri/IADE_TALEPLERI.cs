/*
 * Holds one return request line as the service sends it, with price helpers and a versioned binary
 * format. KdvHaricNetFiyatBirim derives the net unit price from the line amount and its six
 * discount amounts, and the tax members give 0. WriteToBinaryWriter and ReadFromBinaryReader must
 * stay in step: the same fields, in the same order, with the same types. The size lines go at the
 * end, behind their count, each through BEDEN_HAREKETLERI's own writer and reader. The byte-array
 * and stream methods only wrap a MemoryStream, BinaryWriter or BinaryReader around that pair.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.Vergiler;

namespace Fenvelia.Mikro.IadeTalepleri
{
    /// <summary>
    /// One line of Mikro's IADE_TALEPLERI table (return requests).
    /// </summary>
    public class IADE_TALEPLERI
    {
        public Guid itlp_Guid { get; set; }
        public int itlp_RECno { get; set; }
        public int itlp_firmano { get; set; }
        public int itlp_subeno { get; set; }
        public DateTime itlp_tarihi { get; set; }
        public DateTime itlp_teslim_tarihi { get; set; }
        public int itlp_tip { get; set; }
        public string itlp_evrak_seri { get; set; }
        public int itlp_evrak_sira { get; set; }
        public int itlp_satir_no { get; set; }
        public string itlp_cari_kodu { get; set; }
        public string itlp_satici_Kodu { get; set; }
        public string itlp_stok_kodu { get; set; }
        public double itlp_miktari { get; set; }
        public double itlp_teslim_miktari { get; set; }
        public double itlp_birim_fiyat { get; set; }
        public double itlp_tutar { get; set; }
        /// <summary>
        /// Each double itlp_iskonto_N is a discount amount that KdvHaricNetFiyatBirim subtracts;
        /// the int itlp_iskontoN beside it is a separate column, serialized right after its amount.
        /// </summary>
        public double itlp_iskonto_1 { get; set; }
        public int itlp_iskonto1 { get; set; }
        public double itlp_iskonto_2 { get; set; }
        public int itlp_iskonto2 { get; set; }
        public double itlp_iskonto_3 { get; set; }
        public int itlp_iskonto3 { get; set; }
        public double itlp_iskonto_4 { get; set; }
        public int itlp_iskonto4 { get; set; }
        public double itlp_iskonto_5 { get; set; }
        public int itlp_iskonto5 { get; set; }
        public double itlp_iskonto_6 { get; set; }
        public int itlp_iskonto6 { get; set; }
        public int itlp_masraf1 { get; set; }
        public int itlp_masraf2 { get; set; }
        public int itlp_masraf3 { get; set; }
        public int itlp_masraf4 { get; set; }
        public int itlp_doviz_cinsi { get; set; }
        public double itlp_doviz_kuru { get; set; }
        public int itlp_depo_no { get; set; }
        public int itlp_fiyat_listeno { get; set; }
        public int itlp_opno { get; set; }
        public string itlp_projekodu { get; set; }
        public string itlp_sor_merk_kodu { get; set; }
        public string itlp_aciklama { get; set; }
        public string itlp_parti_kodu { get; set; }
        public int itlp_lot_no { get; set; }
        public string sto_isim { get; set; }
        /// <summary>
        /// WriteToBinaryWriter reads Count from this list, so it must not be set to null.
        /// </summary>
        public List<BEDEN_HAREKETLERI> renk_beden_hareketleri { get; set; }
        /// <summary>
        /// Whether a list row is ticked; not stored.
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// Gross unit price without tax.
        /// </summary>
        public double KdvHaricBrutFiyatBirim
        {
            // The stored unit price as it is, with no discounts applied.
            get { return itlp_birim_fiyat; }
        }

        /// <summary>
        /// Net unit price without tax: the line amount less its six discounts, per unit; 0 for a line without quantity.
        /// </summary>
        public double KdvHaricNetFiyatBirim
        {
            get
            {
                // Guards the division: a line with quantity 0 gives 0 instead of infinity or NaN.
                if (itlp_miktari == 0)
                    return 0;
                // Example: amount 100, discounts 10 and 5 with the rest 0, quantity 4 gives (100 -
                // 15) / 4 = 21.25.
                return (itlp_tutar - itlp_iskonto_1 - itlp_iskonto_2 - itlp_iskonto_3 - itlp_iskonto_4 - itlp_iskonto_5 - itlp_iskonto_6) / itlp_miktari;
            }
        }

        /// <summary>
        /// A return request line has no tax pointer and the document's totals take no tax from it, so its unit tax is 0.
        /// </summary>
        public double KdvTutariBirim
        {
            get { return 0; }
        }

        /// <summary>
        /// No tax pointer on the line: 0, whatever the tax table holds.
        /// </summary>
        public double KdvTutariBirimBrut(List<VergiTanimi> vergitanimlari)
        {
            return 0;
        }

        public IADE_TALEPLERI()
        {
            // Both dates start at the current local time, not at DateTime.MinValue.
            itlp_tarihi = DateTime.Now;
            itlp_teslim_tarihi = DateTime.Now;
            // Strings start as "" because BinaryWriter.Write(string) throws on null; a string set
            // to null later makes WriteToBinaryWriter throw.
            itlp_evrak_seri = "";
            itlp_cari_kodu = "";
            itlp_satici_Kodu = "";
            itlp_stok_kodu = "";
            itlp_projekodu = "";
            itlp_sor_merk_kodu = "";
            itlp_aciklama = "";
            itlp_parti_kodu = "";
            sto_isim = "";
            // Created here so that ReadFromBinaryReader can Add to it and the writer can take its
            // Count.
            renk_beden_hareketleri = new List<BEDEN_HAREKETLERI>();
        }

        public static byte[] WriteToByteArray(IADE_TALEPLERI toSerialize, int versiyon)
        {
            MemoryStream memoryStream = new MemoryStream();
            WriteToStream(toSerialize, memoryStream, versiyon);
            // ToArray copies the whole stream, whatever its position.
            return memoryStream.ToArray();
        }

        public static void WriteToStream(IADE_TALEPLERI toWrite, Stream where, int versiyon)
        {
            // The writer is not disposed, so the caller's stream stays open after writing.
            var writer = new BinaryWriter(where);
            WriteToBinaryWriter(toWrite, writer, versiyon);
        }

        /// <summary>
        /// Version, then every column in declaration order, then the size lines. ReadFromBinaryReader reads the
        /// same order back.
        /// </summary>
        public static void WriteToBinaryWriter(IADE_TALEPLERI toWrite, BinaryWriter writer, int versiyon)
        {
            // The header holds the smaller of 1 and the version asked for: asking for 0 writes 0,
            // and asking for 2 writes 1. The fields after it are written the same way for every
            // version.
            int OlusturulacakVesiyon = 1;

            if (versiyon < OlusturulacakVesiyon)
                OlusturulacakVesiyon = versiyon;

            writer.Write(OlusturulacakVesiyon);
            // The Guid goes out as its 16 bytes; the reader takes back exactly 16 with
            // ReadBytes(16).
            writer.Write(toWrite.itlp_Guid.ToByteArray());
            writer.Write(toWrite.itlp_RECno);
            writer.Write(toWrite.itlp_firmano);
            writer.Write(toWrite.itlp_subeno);
            // Dates go out as Ticks only, so DateTimeKind is not kept; they come back with Kind
            // Unspecified.
            writer.Write(toWrite.itlp_tarihi.Ticks);
            writer.Write(toWrite.itlp_teslim_tarihi.Ticks);
            writer.Write(toWrite.itlp_tip);
            // BinaryWriter writes strings with a length prefix, which ReadString uses to know
            // where each string ends.
            writer.Write(toWrite.itlp_evrak_seri);
            writer.Write(toWrite.itlp_evrak_sira);
            writer.Write(toWrite.itlp_satir_no);
            writer.Write(toWrite.itlp_cari_kodu);
            writer.Write(toWrite.itlp_satici_Kodu);
            writer.Write(toWrite.itlp_stok_kodu);
            writer.Write(toWrite.itlp_miktari);
            writer.Write(toWrite.itlp_teslim_miktari);
            writer.Write(toWrite.itlp_birim_fiyat);
            writer.Write(toWrite.itlp_tutar);
            writer.Write(toWrite.itlp_iskonto_1);
            writer.Write(toWrite.itlp_iskonto1);
            writer.Write(toWrite.itlp_iskonto_2);
            writer.Write(toWrite.itlp_iskonto2);
            writer.Write(toWrite.itlp_iskonto_3);
            writer.Write(toWrite.itlp_iskonto3);
            writer.Write(toWrite.itlp_iskonto_4);
            writer.Write(toWrite.itlp_iskonto4);
            writer.Write(toWrite.itlp_iskonto_5);
            writer.Write(toWrite.itlp_iskonto5);
            writer.Write(toWrite.itlp_iskonto_6);
            writer.Write(toWrite.itlp_iskonto6);
            writer.Write(toWrite.itlp_masraf1);
            writer.Write(toWrite.itlp_masraf2);
            writer.Write(toWrite.itlp_masraf3);
            writer.Write(toWrite.itlp_masraf4);
            writer.Write(toWrite.itlp_doviz_cinsi);
            writer.Write(toWrite.itlp_doviz_kuru);
            writer.Write(toWrite.itlp_depo_no);
            writer.Write(toWrite.itlp_fiyat_listeno);
            writer.Write(toWrite.itlp_opno);
            writer.Write(toWrite.itlp_projekodu);
            writer.Write(toWrite.itlp_sor_merk_kodu);
            writer.Write(toWrite.itlp_aciklama);
            writer.Write(toWrite.itlp_parti_kodu);
            writer.Write(toWrite.itlp_lot_no);
            writer.Write(toWrite.sto_isim);

            // The count goes first so the reader knows how many size lines follow.
            writer.Write(toWrite.renk_beden_hareketleri.Count);
            foreach (BEDEN_HAREKETLERI item in toWrite.renk_beden_hareketleri)
                BEDEN_HAREKETLERI.WriteToBinaryWriter(item, writer, 1);
        }

        public static IADE_TALEPLERI ReadFromByteArray(byte[] from)
        {
            var memoryStream = new MemoryStream(from);

            // Reads one record from the start of the array; any bytes after it are ignored.
            var ret = ReadFromStream(memoryStream);
            memoryStream.Dispose();
            return ret;
        }

        public static IADE_TALEPLERI ReadFromStream(Stream from)
        {
            var reader = new BinaryReader(from);
            return ReadFromBinaryReader(reader);
        }

        public static IADE_TALEPLERI ReadFromBinaryReader(BinaryReader reader)
        {
            // The header is read first; the fields after it follow the one layout
            // WriteToBinaryWriter writes.
            var okunanVersiyon = reader.ReadInt32();
            // Built with the constructor so the size list exists before the loop below adds to it.
            var ret = new IADE_TALEPLERI();
            ret.itlp_Guid = new Guid(reader.ReadBytes(16));
            ret.itlp_RECno = reader.ReadInt32();
            ret.itlp_firmano = reader.ReadInt32();
            ret.itlp_subeno = reader.ReadInt32();
            ret.itlp_tarihi = new DateTime(reader.ReadInt64());
            ret.itlp_teslim_tarihi = new DateTime(reader.ReadInt64());
            ret.itlp_tip = reader.ReadInt32();
            ret.itlp_evrak_seri = reader.ReadString();
            ret.itlp_evrak_sira = reader.ReadInt32();
            ret.itlp_satir_no = reader.ReadInt32();
            ret.itlp_cari_kodu = reader.ReadString();
            ret.itlp_satici_Kodu = reader.ReadString();
            ret.itlp_stok_kodu = reader.ReadString();
            ret.itlp_miktari = reader.ReadDouble();
            ret.itlp_teslim_miktari = reader.ReadDouble();
            ret.itlp_birim_fiyat = reader.ReadDouble();
            ret.itlp_tutar = reader.ReadDouble();
            ret.itlp_iskonto_1 = reader.ReadDouble();
            ret.itlp_iskonto1 = reader.ReadInt32();
            ret.itlp_iskonto_2 = reader.ReadDouble();
            ret.itlp_iskonto2 = reader.ReadInt32();
            ret.itlp_iskonto_3 = reader.ReadDouble();
            ret.itlp_iskonto3 = reader.ReadInt32();
            ret.itlp_iskonto_4 = reader.ReadDouble();
            ret.itlp_iskonto4 = reader.ReadInt32();
            ret.itlp_iskonto_5 = reader.ReadDouble();
            ret.itlp_iskonto5 = reader.ReadInt32();
            ret.itlp_iskonto_6 = reader.ReadDouble();
            ret.itlp_iskonto6 = reader.ReadInt32();
            ret.itlp_masraf1 = reader.ReadInt32();
            ret.itlp_masraf2 = reader.ReadInt32();
            ret.itlp_masraf3 = reader.ReadInt32();
            ret.itlp_masraf4 = reader.ReadInt32();
            ret.itlp_doviz_cinsi = reader.ReadInt32();
            ret.itlp_doviz_kuru = reader.ReadDouble();
            ret.itlp_depo_no = reader.ReadInt32();
            ret.itlp_fiyat_listeno = reader.ReadInt32();
            ret.itlp_opno = reader.ReadInt32();
            ret.itlp_projekodu = reader.ReadString();
            ret.itlp_sor_merk_kodu = reader.ReadString();
            ret.itlp_aciklama = reader.ReadString();
            ret.itlp_parti_kodu = reader.ReadString();
            ret.itlp_lot_no = reader.ReadInt32();
            ret.sto_isim = reader.ReadString();

            // The count written before the size lines; the loop reads exactly that many, and 0
            // leaves the list empty.
            var c = reader.ReadInt32();
            for (int i = 0; i < c; i++)
                ret.renk_beden_hareketleri.Add(BEDEN_HAREKETLERI.ReadFromBinaryReader(reader));

            return ret;
        }
    }
}
