/*
 * Holds one stock-movement line in memory and turns it into bytes and back. The properties mirror
 * the table's columns, and a few extra properties carry screen state that is never written. Three
 * unit-price properties and KdvTutariBirimBrut derive per-unit figures from the line amount,
 * discounts, expenses and quantity. WriteToBinaryWriter and ReadFromBinaryReader share one fixed
 * field order: a version int first and the colour/size lines last. The byte-array and stream
 * helpers only wrap them. A column added to one method must be added at the same position in the
 * other, or every later field is misread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.Vergiler;
using Fenvelia.Mikro.Stoklar.StokSerino;

namespace Fenvelia.Mikro.StokHareket
{
    /// <summary>
    /// One line of Mikro's STOK_HAREKETLERI table (stock movements).
    /// </summary>
    public class STOK_HAREKETLERI
    {
        /// <summary>
        /// Each Guid travels through ToByteArray and back as exactly 16 bytes in the binary form.
        /// </summary>
        public Guid sth_Guid { get; set; }
        public int sth_RECno { get; set; }
        public int sth_firmano { get; set; }
        public int sth_subeno { get; set; }
        /// <summary>
        /// Serialized as Ticks, so the value comes back with the same ticks but with DateTimeKind
        /// Unspecified.
        /// </summary>
        public DateTime sth_tarih { get; set; }
        /// <summary>
        /// The four enums are written as their int values and cast back without a check, so a
        /// number with no named member survives the round trip as a bare value.
        /// </summary>
        public enum_sth_evraktip sth_evraktip { get; set; }
        public enum_sth_cins sth_cins { get; set; }
        public enum_sth_normal_iade sth_normal_iade { get; set; }
        public enum_sth_tip sth_tip { get; set; }
        public string sth_evrakno_seri { get; set; }
        public int sth_evrakno_sira { get; set; }
        public int sth_satirno { get; set; }
        public string sth_belge_no { get; set; }
        public string sth_stok_kod { get; set; }
        public string sth_cari_kodu { get; set; }
        /// <summary>
        /// sth_miktar is the divisor of every per-unit property below, and each of them returns 0
        /// when it is 0.
        /// </summary>
        public double sth_miktar { get; set; }
        public double sth_miktar2 { get; set; }
        public int sth_birim_pntr { get; set; }
        public double sth_tutar { get; set; }
        /// <summary>
        /// In this class and in the binary form, each discount amount is followed by its isk_mas
        /// value. The column list in StokHareketleriSqlite instead puts all six amounts before all
        /// six isk_mas values.
        /// </summary>
        public double sth_iskonto1 { get; set; }
        public int sth_isk_mas1 { get; set; }
        public double sth_iskonto2 { get; set; }
        public int sth_isk_mas2 { get; set; }
        public double sth_iskonto3 { get; set; }
        public int sth_isk_mas3 { get; set; }
        public double sth_iskonto4 { get; set; }
        public int sth_isk_mas4 { get; set; }
        public double sth_iskonto5 { get; set; }
        public int sth_isk_mas5 { get; set; }
        public double sth_iskonto6 { get; set; }
        public int sth_isk_mas6 { get; set; }
        public double sth_masraf1 { get; set; }
        public double sth_masraf2 { get; set; }
        public double sth_masraf3 { get; set; }
        public double sth_masraf4 { get; set; }
        /// <summary>
        /// KdvTutariBirimBrut uses this as a zero-based index into the tax definition list it is
        /// given.
        /// </summary>
        public int sth_vergi_pntr { get; set; }
        public double sth_vergi { get; set; }
        public double sth_masraf_vergi { get; set; }
        public double sth_otv_vergi { get; set; }
        public double sth_otvtutari { get; set; }
        public double sth_oiv_vergi { get; set; }
        public double sth_oivtutari { get; set; }
        public string sth_aciklama { get; set; }
        public int sth_giris_depo_no { get; set; }
        public int sth_cikis_depo_no { get; set; }
        public int sth_har_doviz_cinsi { get; set; }
        public double sth_har_doviz_kuru { get; set; }
        public string sth_parti_kodu { get; set; }
        public int sth_lot_no { get; set; }
        public string sth_proje_kodu { get; set; }
        public string sth_stok_srm_merkezi { get; set; }
        public string sth_isemri_gider_kodu { get; set; }
        public Guid sth_sip_uid { get; set; }
        public Guid sth_fat_uid { get; set; }
        public int sth_fat_recid_recno { get; set; }
        public double sth_Olcu1 { get; set; }
        public double sth_Olcu2 { get; set; }
        public double sth_Olcu3 { get; set; }
        public double sth_Olcu4 { get; set; }
        public double sth_Olcu5 { get; set; }
        /// <summary>
        /// Written after sth_Olcu5 as a count followed by each item. A new line has the
        /// constructor's empty list and so writes a count of 0.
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
        /// <summary>
        /// Quantity scanned against this line while a dispatch order is checked; not stored.
        /// </summary>
        public double OkutulanMiktar { get; set; }
        /// <summary>
        /// Shelf the line's goods are taken from or put on; not stored.
        /// </summary>
        public string Raf { get; set; }
        /// <summary>
        /// The unit factors of the line's stock, as it was added; not stored.
        /// </summary>
        public double sto_birim1_katsayi { get; set; }
        /// <summary>
        /// Factors for the stock's units 2 to 4, kept beside sto_birim1_katsayi. Like the other
        /// screen-only properties, they are not part of the binary form.
        /// </summary>
        public double sto_birim2_katsayi { get; set; }
        public double sto_birim3_katsayi { get; set; }
        public double sto_birim4_katsayi { get; set; }

        /// <summary>
        /// Gross unit price without tax: the line amount per unit; 0 for a line without quantity.
        /// </summary>
        public double KdvHaricBrutFiyatBirim
        {
            get
            {
                // Guards the division. A line with quantity 0 gives 0 instead of infinity or NaN.
                if (sth_miktar == 0)
                    return 0;
                return sth_tutar / sth_miktar;
            }
        }

        /// <summary>
        /// Net unit price without tax: the line amount less its six discounts plus its four expenses, per unit
        /// (the amount the line's tax is taken on); 0 for a line without quantity.
        /// </summary>
        public double KdvHaricNetFiyatBirim
        {
            get
            {
                if (sth_miktar == 0)
                    return 0;
                // Discounts are subtracted as amounts, not as percentages. For example, tutar 100,
                // iskonto1 10, masraf1 5 and miktar 5 give (100 - 10 + 5) / 5 = 19.
                return (sth_tutar - sth_iskonto1 - sth_iskonto2 - sth_iskonto3 - sth_iskonto4 - sth_iskonto5 - sth_iskonto6
                    + sth_masraf1 + sth_masraf2 + sth_masraf3 + sth_masraf4) / sth_miktar;
            }
        }

        /// <summary>
        /// Tax per unit: the line's tax over its quantity.
        /// </summary>
        public double KdvTutariBirim
        {
            get
            {
                if (sth_miktar == 0)
                    return 0;
                // For example, sth_vergi 36 over sth_miktar 4 gives 9.
                return sth_vergi / sth_miktar;
            }
        }

        /// <summary>
        /// Tax on the gross unit price at the rate of the line's tax pointer; 0 for a pointer outside the table.
        /// </summary>
        public double KdvTutariBirimBrut(List<VergiTanimi> vergitanimlari)
        {
            // A null list, a negative pointer or a pointer past the end returns 0 instead of
            // throwing. For example, tutar 200 and miktar 4 give a gross unit price of 50, and
            // Yuzde 18 then gives 50 * 18 / 100 = 9.
            if (vergitanimlari == null || sth_vergi_pntr < 0 || sth_vergi_pntr >= vergitanimlari.Count)
                return 0;
            return KdvHaricBrutFiyatBirim * vergitanimlari[sth_vergi_pntr].Yuzde / 100;
        }

        public STOK_HAREKETLERI()
        {
            // The date defaults to the current local time. Every string column starts as ""
            // because BinaryWriter.Write(string) throws on null. Both lists start empty, so the
            // count-and-loop in the serializer works on a fresh line.
            sth_tarih = DateTime.Now;
            sth_evrakno_seri = "";
            sth_belge_no = "";
            sth_stok_kod = "";
            sth_cari_kodu = "";
            sth_aciklama = "";
            sth_parti_kodu = "";
            sth_proje_kodu = "";
            sth_stok_srm_merkezi = "";
            sth_isemri_gider_kodu = "";
            renk_beden_hareketleri = new List<BEDEN_HAREKETLERI>();
            stok_serinolari = new List<STOK_SERINO_TANIMLARI>();
            Raf = "";
        }

        public static byte[] WriteToByteArray(STOK_HAREKETLERI toSerialize, int versiyon)
        {
            // The bytes stay in memory, and ToArray returns a copy of exactly what the writer put
            // in.
            MemoryStream memoryStream = new MemoryStream();
            WriteToStream(toSerialize, memoryStream, versiyon);
            return memoryStream.ToArray();
        }

        public static void WriteToStream(STOK_HAREKETLERI toWrite, Stream where, int versiyon)
        {
            // The writer is not disposed, which leaves the caller's stream open. Output starts at
            // the stream's current position.
            var writer = new BinaryWriter(where);
            WriteToBinaryWriter(toWrite, writer, versiyon);
        }

        /// <summary>
        /// Version, then every column in declaration order, then the size lines. ReadFromBinaryReader reads the
        /// same order back.
        /// </summary>
        public static void WriteToBinaryWriter(STOK_HAREKETLERI toWrite, BinaryWriter writer, int versiyon)
        {
            // The version written is 1, or the caller's number when it is lower. For example,
            // versiyon 0 writes 0, while versiyon 5 still writes 1. The fields after it are
            // written the same way in every case.
            int OlusturulacakVesiyon = 1;

            if (versiyon < OlusturulacakVesiyon)
                OlusturulacakVesiyon = versiyon;

            writer.Write(OlusturulacakVesiyon);
            writer.Write(toWrite.sth_Guid.ToByteArray());
            writer.Write(toWrite.sth_RECno);
            writer.Write(toWrite.sth_firmano);
            writer.Write(toWrite.sth_subeno);
            // Ticks keep full precision, but the DateTime's Kind is not stored.
            writer.Write(toWrite.sth_tarih.Ticks);
            writer.Write((int)toWrite.sth_evraktip);
            writer.Write((int)toWrite.sth_cins);
            writer.Write((int)toWrite.sth_normal_iade);
            writer.Write((int)toWrite.sth_tip);
            // BinaryWriter length-prefixes each string, which is how ReadString on the other side
            // knows where the string ends.
            writer.Write(toWrite.sth_evrakno_seri);
            writer.Write(toWrite.sth_evrakno_sira);
            writer.Write(toWrite.sth_satirno);
            writer.Write(toWrite.sth_belge_no);
            writer.Write(toWrite.sth_stok_kod);
            writer.Write(toWrite.sth_cari_kodu);
            writer.Write(toWrite.sth_miktar);
            writer.Write(toWrite.sth_miktar2);
            writer.Write(toWrite.sth_birim_pntr);
            writer.Write(toWrite.sth_tutar);
            writer.Write(toWrite.sth_iskonto1);
            writer.Write(toWrite.sth_isk_mas1);
            writer.Write(toWrite.sth_iskonto2);
            writer.Write(toWrite.sth_isk_mas2);
            writer.Write(toWrite.sth_iskonto3);
            writer.Write(toWrite.sth_isk_mas3);
            writer.Write(toWrite.sth_iskonto4);
            writer.Write(toWrite.sth_isk_mas4);
            writer.Write(toWrite.sth_iskonto5);
            writer.Write(toWrite.sth_isk_mas5);
            writer.Write(toWrite.sth_iskonto6);
            writer.Write(toWrite.sth_isk_mas6);
            writer.Write(toWrite.sth_masraf1);
            writer.Write(toWrite.sth_masraf2);
            writer.Write(toWrite.sth_masraf3);
            writer.Write(toWrite.sth_masraf4);
            writer.Write(toWrite.sth_vergi_pntr);
            writer.Write(toWrite.sth_vergi);
            writer.Write(toWrite.sth_masraf_vergi);
            writer.Write(toWrite.sth_otv_vergi);
            writer.Write(toWrite.sth_otvtutari);
            writer.Write(toWrite.sth_oiv_vergi);
            writer.Write(toWrite.sth_oivtutari);
            writer.Write(toWrite.sth_aciklama);
            writer.Write(toWrite.sth_giris_depo_no);
            writer.Write(toWrite.sth_cikis_depo_no);
            writer.Write(toWrite.sth_har_doviz_cinsi);
            writer.Write(toWrite.sth_har_doviz_kuru);
            writer.Write(toWrite.sth_parti_kodu);
            writer.Write(toWrite.sth_lot_no);
            writer.Write(toWrite.sth_proje_kodu);
            writer.Write(toWrite.sth_stok_srm_merkezi);
            writer.Write(toWrite.sth_isemri_gider_kodu);
            writer.Write(toWrite.sth_sip_uid.ToByteArray());
            writer.Write(toWrite.sth_fat_uid.ToByteArray());
            writer.Write(toWrite.sth_fat_recid_recno);
            writer.Write(toWrite.sth_Olcu1);
            writer.Write(toWrite.sth_Olcu2);
            writer.Write(toWrite.sth_Olcu3);
            writer.Write(toWrite.sth_Olcu4);
            writer.Write(toWrite.sth_Olcu5);

            // The count comes first so the reader knows how many colour/size lines follow. Each
            // line is written at version 1, whatever version the stock line received.
            writer.Write(toWrite.renk_beden_hareketleri.Count);
            foreach (BEDEN_HAREKETLERI item in toWrite.renk_beden_hareketleri)
                BEDEN_HAREKETLERI.WriteToBinaryWriter(item, writer, 1);
        }

        public static STOK_HAREKETLERI ReadFromByteArray(byte[] from)
        {
            var memoryStream = new MemoryStream(from);

            // Reading starts at position 0 of the given array. Any bytes after the last
            // colour/size line are ignored.
            var ret = ReadFromStream(memoryStream);
            memoryStream.Dispose();
            return ret;
        }

        public static STOK_HAREKETLERI ReadFromStream(Stream from)
        {
            // The reader is left undisposed, so the caller's stream stays open. The read begins at
            // the stream's current position.
            var reader = new BinaryReader(from);
            return ReadFromBinaryReader(reader);
        }

        public static STOK_HAREKETLERI ReadFromBinaryReader(BinaryReader reader)
        {
            // The leading version int is consumed first so that the next 16 bytes are the Guid.
            // The fields after it are then read in the writer's order.
            var okunanVersiyon = reader.ReadInt32();
            // The constructor supplies the empty lists and the screen-only defaults. Only the
            // serialized fields are set below, and the default date is overwritten.
            var ret = new STOK_HAREKETLERI();
            ret.sth_Guid = new Guid(reader.ReadBytes(16));
            ret.sth_RECno = reader.ReadInt32();
            ret.sth_firmano = reader.ReadInt32();
            ret.sth_subeno = reader.ReadInt32();
            // Rebuilt from the written ticks, with Kind Unspecified.
            ret.sth_tarih = new DateTime(reader.ReadInt64());
            ret.sth_evraktip = (enum_sth_evraktip)reader.ReadInt32();
            ret.sth_cins = (enum_sth_cins)reader.ReadInt32();
            ret.sth_normal_iade = (enum_sth_normal_iade)reader.ReadInt32();
            ret.sth_tip = (enum_sth_tip)reader.ReadInt32();
            ret.sth_evrakno_seri = reader.ReadString();
            ret.sth_evrakno_sira = reader.ReadInt32();
            ret.sth_satirno = reader.ReadInt32();
            ret.sth_belge_no = reader.ReadString();
            ret.sth_stok_kod = reader.ReadString();
            ret.sth_cari_kodu = reader.ReadString();
            ret.sth_miktar = reader.ReadDouble();
            ret.sth_miktar2 = reader.ReadDouble();
            ret.sth_birim_pntr = reader.ReadInt32();
            ret.sth_tutar = reader.ReadDouble();
            ret.sth_iskonto1 = reader.ReadDouble();
            // Each isk_mas value is read right after its discount amount, matching the writer's
            // interleaved order.
            ret.sth_isk_mas1 = reader.ReadInt32();
            ret.sth_iskonto2 = reader.ReadDouble();
            ret.sth_isk_mas2 = reader.ReadInt32();
            ret.sth_iskonto3 = reader.ReadDouble();
            ret.sth_isk_mas3 = reader.ReadInt32();
            ret.sth_iskonto4 = reader.ReadDouble();
            ret.sth_isk_mas4 = reader.ReadInt32();
            ret.sth_iskonto5 = reader.ReadDouble();
            ret.sth_isk_mas5 = reader.ReadInt32();
            ret.sth_iskonto6 = reader.ReadDouble();
            ret.sth_isk_mas6 = reader.ReadInt32();
            ret.sth_masraf1 = reader.ReadDouble();
            ret.sth_masraf2 = reader.ReadDouble();
            ret.sth_masraf3 = reader.ReadDouble();
            ret.sth_masraf4 = reader.ReadDouble();
            ret.sth_vergi_pntr = reader.ReadInt32();
            ret.sth_vergi = reader.ReadDouble();
            ret.sth_masraf_vergi = reader.ReadDouble();
            ret.sth_otv_vergi = reader.ReadDouble();
            ret.sth_otvtutari = reader.ReadDouble();
            ret.sth_oiv_vergi = reader.ReadDouble();
            ret.sth_oivtutari = reader.ReadDouble();
            ret.sth_aciklama = reader.ReadString();
            ret.sth_giris_depo_no = reader.ReadInt32();
            ret.sth_cikis_depo_no = reader.ReadInt32();
            ret.sth_har_doviz_cinsi = reader.ReadInt32();
            ret.sth_har_doviz_kuru = reader.ReadDouble();
            ret.sth_parti_kodu = reader.ReadString();
            ret.sth_lot_no = reader.ReadInt32();
            ret.sth_proje_kodu = reader.ReadString();
            ret.sth_stok_srm_merkezi = reader.ReadString();
            ret.sth_isemri_gider_kodu = reader.ReadString();
            ret.sth_sip_uid = new Guid(reader.ReadBytes(16));
            ret.sth_fat_uid = new Guid(reader.ReadBytes(16));
            ret.sth_fat_recid_recno = reader.ReadInt32();
            ret.sth_Olcu1 = reader.ReadDouble();
            ret.sth_Olcu2 = reader.ReadDouble();
            ret.sth_Olcu3 = reader.ReadDouble();
            ret.sth_Olcu4 = reader.ReadDouble();
            ret.sth_Olcu5 = reader.ReadDouble();

            // This is the count written before the colour/size lines. Each line is read by
            // BEDEN_HAREKETLERI's own reader, which must consume exactly the bytes its writer
            // produced.
            var c = reader.ReadInt32();
            for (int i = 0; i < c; i++)
                ret.renk_beden_hareketleri.Add(BEDEN_HAREKETLERI.ReadFromBinaryReader(reader));

            return ret;
        }
    }
}
