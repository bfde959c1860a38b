/*
 * Holds one order line as read from the database, with its stock's name and three extra unit
 * factors, and derives per-unit figures from it: the net price after six discount amounts, tax per
 * unit, tax on the gross price from a rate table, and ordered or remaining quantity in another
 * unit. It also writes the line to a binary form and reads it back. WriteToBinaryWriter and
 * ReadFromBinaryReader must keep exactly the same field order and types, because nothing in the
 * stream names a field. The byte-array and stream methods only wrap those two, and Selected and
 * the serial number list are left out of the binary form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.Vergiler;
using Fenvelia.Mikro.Stoklar.StokSerino;

namespace Fenvelia.Mikro.Siparis
{
    /// <summary>
    /// One line of Mikro's SIPARISLER table (orders), with the stock's name and units for the lists.
    /// </summary>
    public class SIPARISLER
    {
        /// <summary>
        /// Written as the 16 bytes of ToByteArray and rebuilt from exactly 16 bytes on read; it
        /// stays Guid.Empty unless set, since the constructor does not assign it.
        /// </summary>
        public Guid sip_Guid { get; set; }
        public int sip_RECno { get; set; }
        public int sip_firmano { get; set; }
        public int sip_subeno { get; set; }
        /// <summary>
        /// This date and sip_teslim_tarih are serialized as Ticks only, so the DateTime Kind is not
        /// kept: a line read back has Kind Unspecified.
        /// </summary>
        public DateTime sip_tarih { get; set; }
        public DateTime sip_teslim_tarih { get; set; }
        public int sip_tip { get; set; }
        public int sip_cins { get; set; }
        public string sip_evrakno_seri { get; set; }
        public int sip_evrakno_sira { get; set; }
        public int sip_satirno { get; set; }
        public string sip_belgeno { get; set; }
        public string sip_musteri_kod { get; set; }
        public string sip_stok_kod { get; set; }
        public double sip_b_fiyat { get; set; }
        /// <summary>
        /// Divisor of both per-unit properties; at 0 they return 0 instead of dividing.
        /// </summary>
        public double sip_miktar { get; set; }
        public int sip_birim_pntr { get; set; }
        /// <summary>
        /// Subtracted from sip_miktar by KalanMiktarFarkliBirim, so over-delivery gives a negative
        /// remainder: 10 ordered and 12 delivered passes -2 on to the conversion.
        /// </summary>
        public double sip_teslim_miktar { get; set; }
        /// <summary>
        /// The line amount from which KdvHaricNetFiyatBirim takes the six discount amounts.
        /// </summary>
        public double sip_tutar { get; set; }
        public double sip_iskonto_1 { get; set; }
        /// <summary>
        /// The int field beside each discount amount is only carried through the binary form here;
        /// SiparislerSqlite does not select these, so lines it reads keep them at 0.
        /// </summary>
        public int sip_iskonto1 { get; set; }
        public double sip_iskonto_2 { get; set; }
        public int sip_iskonto2 { get; set; }
        public double sip_iskonto_3 { get; set; }
        public int sip_iskonto3 { get; set; }
        public double sip_iskonto_4 { get; set; }
        public int sip_iskonto4 { get; set; }
        public double sip_iskonto_5 { get; set; }
        public int sip_iskonto5 { get; set; }
        public double sip_iskonto_6 { get; set; }
        public int sip_iskonto6 { get; set; }
        /// <summary>
        /// Zero-based index into the tax list handed to KdvTutariBirimBrut.
        /// </summary>
        public int sip_vergi_pntr { get; set; }
        public double sip_vergi { get; set; }
        public string sip_aciklama { get; set; }
        public string sip_aciklama2 { get; set; }
        public int sip_depono { get; set; }
        public int sip_OnaylayanKulNo { get; set; }
        /// <summary>
        /// SiparislerSqlite reads any nonzero value as true, and its Bekleyenler filter keeps only
        /// open lines, or documents with at least one open line.
        /// </summary>
        public bool sip_kapat_fl { get; set; }
        public int sip_doviz_cinsi { get; set; }
        public double sip_doviz_kuru { get; set; }
        public int sip_opno { get; set; }
        public string sip_projekodu { get; set; }
        public string sip_stok_sormerk { get; set; }
        public string sip_parti_kodu { get; set; }
        public int sip_lot_no { get; set; }
        public string sip_Exp_Imp_Kodu { get; set; }
        public string sip_teslimturu { get; set; }
        public double sip_Olcu1 { get; set; }
        public double sip_Olcu2 { get; set; }
        public double sip_Olcu3 { get; set; }
        public double sip_Olcu4 { get; set; }
        public double sip_Olcu5 { get; set; }
        public string sto_isim { get; set; }
        public string sto_birim1_ad { get; set; }
        public string sto_birim2_ad { get; set; }
        /// <summary>
        /// A factor of 0, which is also what a line without a stock row gets through
        /// SiparislerSqlite, makes FarkliBirim fall back to 1.
        /// </summary>
        public double sto_birim2_katsayi { get; set; }
        public string sto_birim3_ad { get; set; }
        public double sto_birim3_katsayi { get; set; }
        public string sto_birim4_ad { get; set; }
        public double sto_birim4_katsayi { get; set; }
        /// <summary>
        /// Serialized after all columns as a count and then each entry; the constructor allocates
        /// it, and the writer reads its Count, so a null here makes WriteToBinaryWriter throw.
        /// </summary>
        public List<BEDEN_HAREKETLERI> renk_beden_hareketleri { get; set; }
        /// <summary>
        /// Whether a list row is ticked; not stored.
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// Net unit price without tax: the line amount less its six discounts, per ordered unit;
        /// 0 for a line without quantity.
        /// </summary>
        public double KdvHaricNetFiyatBirim
        {
            get
            {
                // Example: tutar 100 with discounts 10 and 5 and the rest 0, over 5 units, gives
                // (100 - 10 - 5) / 5 = 17.
                if (sip_miktar == 0)
                    return 0;
                return (sip_tutar - sip_iskonto_1 - sip_iskonto_2 - sip_iskonto_3 - sip_iskonto_4 - sip_iskonto_5 - sip_iskonto_6) / sip_miktar;
            }
        }

        /// <summary>
        /// Serial numbers read for this line; not stored.
        /// </summary>
        public List<STOK_SERINO_TANIMLARI> stok_serinolari { get; set; }

        /// <summary>
        /// The quantity still to deliver in the stock's unit birim (1-4), as the fulfilment totals
        /// show it.
        /// </summary>
        public double KalanMiktarFarkliBirim(int birim)
        {
            // Example: 10 ordered and 4 delivered passes 6 to FarkliBirim, which converts it with
            // the chosen unit's factor.
            return FarkliBirim(sip_miktar - sip_teslim_miktar, birim);
        }

        /// <summary>
        /// The ordered quantity in the stock's unit birim (1-4).
        /// </summary>
        public double ToplamMiktarFarkliBirim(int birim)
        {
            return FarkliBirim(sip_miktar, birim);
        }

        /// <summary>
        /// Mikro's unit rule (RaporHelper.BirimCevir: 24 with -12 gives 2); unit 1, a unit outside
        /// 2-4 or a factor of 0 leaves the quantity as it is.
        /// </summary>
        double FarkliBirim(double miktar, int birim)
        {
            // Unit 1 and any number outside 2-4 match no case and keep the factor 1.
            double katsayi = 1;
            switch (birim)
            {
                case 2: katsayi = sto_birim2_katsayi; break;
                case 3: katsayi = sto_birim3_katsayi; break;
                case 4: katsayi = sto_birim4_katsayi; break;
            }
            // A unit the stock does not define has factor 0; taking it as 1 returns the quantity
            // unchanged, as for unit 1.
            if (katsayi == 0)
                katsayi = 1;
            // The conversion comes from the reporting helper, so these lists show quantities the
            // way the reports do.
            return Rapor.Genel.RaporHelper.BirimCevir(miktar, katsayi);
        }

        /// <summary>
        /// Tax per ordered unit: the line's tax (on the amount after discounts) over its quantity.
        /// </summary>
        public double KdvTutariBirim
        {
            get
            {
                if (sip_miktar == 0)
                    return 0;
                // Example: sip_vergi 18 over 10 units gives 1.8 per unit.
                return sip_vergi / sip_miktar;
            }
        }

        /// <summary>
        /// Tax on the gross unit price at the rate of the line's tax pointer; 0 for a pointer outside the table.
        /// </summary>
        public double KdvTutariBirimBrut(List<VergiTanimi> vergitanimlari)
        {
            // A null list, a negative pointer or one past the end all give 0 instead of an index
            // error.
            if (vergitanimlari == null || sip_vergi_pntr < 0 || sip_vergi_pntr >= vergitanimlari.Count)
                return 0;
            // Yuzde is taken as a percentage of the gross unit price, with no discount: price 50
            // at 20 gives 50 * 20 / 100 = 10.
            return sip_b_fiyat * vergitanimlari[sip_vergi_pntr].Yuzde / 100;
        }

        /// <summary>
        /// Strings start as "" because BinaryWriter.Write(string) throws on null, so a new line can
        /// be written at once; both dates default to the current local time.
        /// </summary>
        public SIPARISLER()
        {
            sip_tarih = DateTime.Now;
            sip_teslim_tarih = DateTime.Now;
            sip_evrakno_seri = "";
            sip_belgeno = "";
            sip_musteri_kod = "";
            sip_stok_kod = "";
            sip_aciklama = "";
            sip_aciklama2 = "";
            sip_projekodu = "";
            sip_stok_sormerk = "";
            sip_parti_kodu = "";
            sip_Exp_Imp_Kodu = "";
            sip_teslimturu = "";
            sto_isim = "";
            sto_birim1_ad = "";
            sto_birim2_ad = "";
            sto_birim3_ad = "";
            sto_birim4_ad = "";
            // Both lists start empty so the reader can Add to them and the writer can take Count.
            renk_beden_hareketleri = new List<BEDEN_HAREKETLERI>();
            stok_serinolari = new List<STOK_SERINO_TANIMLARI>();
        }

        public static byte[] WriteToByteArray(SIPARISLER toSerialize, int versiyon)
        {
            // ToArray copies every byte written, whatever the stream's position.
            MemoryStream memoryStream = new MemoryStream();
            WriteToStream(toSerialize, memoryStream, versiyon);
            return memoryStream.ToArray();
        }

        public static void WriteToStream(SIPARISLER toWrite, Stream where, int versiyon)
        {
            // The writer is neither flushed nor disposed here, so the stream stays open for the
            // caller to use or close.
            var writer = new BinaryWriter(where);
            WriteToBinaryWriter(toWrite, writer, versiyon);
        }

        /// <summary>
        /// Version, then every column in declaration order, then the size lines. ReadFromBinaryReader reads the
        /// same order back.
        /// </summary>
        public static void WriteToBinaryWriter(SIPARISLER toWrite, BinaryWriter writer, int versiyon)
        {
            // The version written is 1, or the caller's versiyon when that is lower: 0 writes 0, 5
            // writes 1.
            int OlusturulacakVesiyon = 1;

            if (versiyon < OlusturulacakVesiyon)
                OlusturulacakVesiyon = versiyon;

            writer.Write(OlusturulacakVesiyon);
            // 16 bytes, matching ReadBytes(16) on the read side.
            writer.Write(toWrite.sip_Guid.ToByteArray());
            writer.Write(toWrite.sip_RECno);
            writer.Write(toWrite.sip_firmano);
            writer.Write(toWrite.sip_subeno);
            writer.Write(toWrite.sip_tarih.Ticks);
            writer.Write(toWrite.sip_teslim_tarih.Ticks);
            writer.Write(toWrite.sip_tip);
            writer.Write(toWrite.sip_cins);
            // Strings go with BinaryWriter's length prefix; a null value throws
            // ArgumentNullException.
            writer.Write(toWrite.sip_evrakno_seri);
            writer.Write(toWrite.sip_evrakno_sira);
            writer.Write(toWrite.sip_satirno);
            writer.Write(toWrite.sip_belgeno);
            writer.Write(toWrite.sip_musteri_kod);
            writer.Write(toWrite.sip_stok_kod);
            writer.Write(toWrite.sip_b_fiyat);
            writer.Write(toWrite.sip_miktar);
            writer.Write(toWrite.sip_birim_pntr);
            writer.Write(toWrite.sip_teslim_miktar);
            writer.Write(toWrite.sip_tutar);
            writer.Write(toWrite.sip_iskonto_1);
            // Each discount amount (double) is followed by its int companion, and the reader
            // expects this same interleaving.
            writer.Write(toWrite.sip_iskonto1);
            writer.Write(toWrite.sip_iskonto_2);
            writer.Write(toWrite.sip_iskonto2);
            writer.Write(toWrite.sip_iskonto_3);
            writer.Write(toWrite.sip_iskonto3);
            writer.Write(toWrite.sip_iskonto_4);
            writer.Write(toWrite.sip_iskonto4);
            writer.Write(toWrite.sip_iskonto_5);
            writer.Write(toWrite.sip_iskonto5);
            writer.Write(toWrite.sip_iskonto_6);
            writer.Write(toWrite.sip_iskonto6);
            writer.Write(toWrite.sip_vergi_pntr);
            writer.Write(toWrite.sip_vergi);
            writer.Write(toWrite.sip_aciklama);
            writer.Write(toWrite.sip_aciklama2);
            writer.Write(toWrite.sip_depono);
            writer.Write(toWrite.sip_OnaylayanKulNo);
            writer.Write(toWrite.sip_kapat_fl);
            writer.Write(toWrite.sip_doviz_cinsi);
            writer.Write(toWrite.sip_doviz_kuru);
            writer.Write(toWrite.sip_opno);
            writer.Write(toWrite.sip_projekodu);
            writer.Write(toWrite.sip_stok_sormerk);
            writer.Write(toWrite.sip_parti_kodu);
            writer.Write(toWrite.sip_lot_no);
            writer.Write(toWrite.sip_Exp_Imp_Kodu);
            writer.Write(toWrite.sip_teslimturu);
            writer.Write(toWrite.sip_Olcu1);
            writer.Write(toWrite.sip_Olcu2);
            writer.Write(toWrite.sip_Olcu3);
            writer.Write(toWrite.sip_Olcu4);
            writer.Write(toWrite.sip_Olcu5);
            writer.Write(toWrite.sto_isim);
            writer.Write(toWrite.sto_birim1_ad);
            writer.Write(toWrite.sto_birim2_ad);
            writer.Write(toWrite.sto_birim2_katsayi);
            writer.Write(toWrite.sto_birim3_ad);
            writer.Write(toWrite.sto_birim3_katsayi);
            writer.Write(toWrite.sto_birim4_ad);
            writer.Write(toWrite.sto_birim4_katsayi);

            // The count goes first so the reader knows how many size lines follow; each is written
            // with version 1, whatever versiyon was.
            writer.Write(toWrite.renk_beden_hareketleri.Count);
            foreach (BEDEN_HAREKETLERI item in toWrite.renk_beden_hareketleri)
                BEDEN_HAREKETLERI.WriteToBinaryWriter(item, writer, 1);
        }

        public static SIPARISLER ReadFromByteArray(byte[] from)
        {
            // The stream reads the array in place; it is disposed after reading, and the
            // BinaryReader over it is not.
            var memoryStream = new MemoryStream(from);

            var ret = ReadFromStream(memoryStream);
            memoryStream.Dispose();
            return ret;
        }

        public static SIPARISLER ReadFromStream(Stream from)
        {
            var reader = new BinaryReader(from);
            return ReadFromBinaryReader(reader);
        }

        public static SIPARISLER ReadFromBinaryReader(BinaryReader reader)
        {
            // The version is read to move past it; the fields after it follow one fixed layout
            // whatever its value.
            var okunanVersiyon = reader.ReadInt32();
            // Made through the constructor so renk_beden_hareketleri already exists for the Adds
            // below and stok_serinolari starts empty.
            var ret = new SIPARISLER();
            // When fewer than 16 bytes remain, ReadBytes returns a short array and the Guid
            // constructor throws.
            ret.sip_Guid = new Guid(reader.ReadBytes(16));
            ret.sip_RECno = reader.ReadInt32();
            ret.sip_firmano = reader.ReadInt32();
            ret.sip_subeno = reader.ReadInt32();
            ret.sip_tarih = new DateTime(reader.ReadInt64());
            ret.sip_teslim_tarih = new DateTime(reader.ReadInt64());
            ret.sip_tip = reader.ReadInt32();
            ret.sip_cins = reader.ReadInt32();
            ret.sip_evrakno_seri = reader.ReadString();
            ret.sip_evrakno_sira = reader.ReadInt32();
            ret.sip_satirno = reader.ReadInt32();
            ret.sip_belgeno = reader.ReadString();
            ret.sip_musteri_kod = reader.ReadString();
            ret.sip_stok_kod = reader.ReadString();
            ret.sip_b_fiyat = reader.ReadDouble();
            ret.sip_miktar = reader.ReadDouble();
            ret.sip_birim_pntr = reader.ReadInt32();
            ret.sip_teslim_miktar = reader.ReadDouble();
            ret.sip_tutar = reader.ReadDouble();
            ret.sip_iskonto_1 = reader.ReadDouble();
            ret.sip_iskonto1 = reader.ReadInt32();
            ret.sip_iskonto_2 = reader.ReadDouble();
            ret.sip_iskonto2 = reader.ReadInt32();
            ret.sip_iskonto_3 = reader.ReadDouble();
            ret.sip_iskonto3 = reader.ReadInt32();
            ret.sip_iskonto_4 = reader.ReadDouble();
            ret.sip_iskonto4 = reader.ReadInt32();
            ret.sip_iskonto_5 = reader.ReadDouble();
            ret.sip_iskonto5 = reader.ReadInt32();
            ret.sip_iskonto_6 = reader.ReadDouble();
            ret.sip_iskonto6 = reader.ReadInt32();
            ret.sip_vergi_pntr = reader.ReadInt32();
            ret.sip_vergi = reader.ReadDouble();
            ret.sip_aciklama = reader.ReadString();
            ret.sip_aciklama2 = reader.ReadString();
            ret.sip_depono = reader.ReadInt32();
            ret.sip_OnaylayanKulNo = reader.ReadInt32();
            ret.sip_kapat_fl = reader.ReadBoolean();
            ret.sip_doviz_cinsi = reader.ReadInt32();
            ret.sip_doviz_kuru = reader.ReadDouble();
            ret.sip_opno = reader.ReadInt32();
            ret.sip_projekodu = reader.ReadString();
            ret.sip_stok_sormerk = reader.ReadString();
            ret.sip_parti_kodu = reader.ReadString();
            ret.sip_lot_no = reader.ReadInt32();
            ret.sip_Exp_Imp_Kodu = reader.ReadString();
            ret.sip_teslimturu = reader.ReadString();
            ret.sip_Olcu1 = reader.ReadDouble();
            ret.sip_Olcu2 = reader.ReadDouble();
            ret.sip_Olcu3 = reader.ReadDouble();
            ret.sip_Olcu4 = reader.ReadDouble();
            ret.sip_Olcu5 = reader.ReadDouble();
            ret.sto_isim = reader.ReadString();
            ret.sto_birim1_ad = reader.ReadString();
            ret.sto_birim2_ad = reader.ReadString();
            ret.sto_birim2_katsayi = reader.ReadDouble();
            ret.sto_birim3_ad = reader.ReadString();
            ret.sto_birim3_katsayi = reader.ReadDouble();
            ret.sto_birim4_ad = reader.ReadString();
            ret.sto_birim4_katsayi = reader.ReadDouble();

            // A count of 0 leaves the size list empty.
            var c = reader.ReadInt32();
            for (int i = 0; i < c; i++)
                ret.renk_beden_hareketleri.Add(BEDEN_HAREKETLERI.ReadFromBinaryReader(reader));

            return ret;
        }
    }
}
