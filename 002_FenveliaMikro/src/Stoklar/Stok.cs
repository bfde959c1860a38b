/*
 * Stock card record holding the STOKLAR columns and the ekleme_bilgileri values it has while being
 * added, with a positional binary format for them. WriteToByteArray and ReadFromByteArray wrap a
 * MemoryStream around WriteToBinaryWriter and ReadFromBinaryReader. These write and read a leading
 * Int32 marker, the 18 strings, the 24 unit doubles, three Int32s and six booleans, then hand the
 * same stream to StokEklemeBilgileri for the rest. No field is tagged by name, so both methods
 * must list fields in identical order and type.
 */
using System.Collections.Generic;
using System.IO;

namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// STOKLAR - Stok karti ve sepete eklenirken tasidigi bilgiler (ekleme_bilgileri)
    /// </summary>
    public partial class Stok
    {
        public string sto_kod { get; set; }
        public string sto_isim { get; set; }
        public string sto_kisa_ismi { get; set; }
        public string sto_yabanci_isim { get; set; }
        public string sto_birim1_ad { get; set; }
        public string sto_birim2_ad { get; set; }
        public string sto_birim3_ad { get; set; }
        public string sto_birim4_ad { get; set; }
        public string sto_renk_kodu { get; set; }
        public string sto_beden_kodu { get; set; }
        public string sto_anagrup_kod { get; set; }
        public string sto_altgrup_kod { get; set; }
        public string sto_yer_kod { get; set; }
        public string sto_uretici_kodu { get; set; }
        public string sto_reyon_kodu { get; set; }
        public string sto_marka_kodu { get; set; }
        public string sto_sektor_kodu { get; set; }
        public string sto_kategori_kodu { get; set; }
        /// <summary>
        /// Only sto_birim1_katsayi gets a nonzero default (1). The other unit numbers start at 0,
        /// and a deserialized card takes whatever was stored.
        /// </summary>
        public double sto_birim1_katsayi { get; set; }
        public double sto_birim1_agirlik { get; set; }
        public double sto_birim1_en { get; set; }
        public double sto_birim1_boy { get; set; }
        public double sto_birim1_yukseklik { get; set; }
        public double sto_birim1_dara { get; set; }
        public double sto_birim2_katsayi { get; set; }
        public double sto_birim2_agirlik { get; set; }
        public double sto_birim2_en { get; set; }
        public double sto_birim2_boy { get; set; }
        public double sto_birim2_yukseklik { get; set; }
        public double sto_birim2_dara { get; set; }
        public double sto_birim3_katsayi { get; set; }
        public double sto_birim3_agirlik { get; set; }
        public double sto_birim3_en { get; set; }
        public double sto_birim3_boy { get; set; }
        public double sto_birim3_yukseklik { get; set; }
        public double sto_birim3_dara { get; set; }
        public double sto_birim4_katsayi { get; set; }
        public double sto_birim4_agirlik { get; set; }
        public double sto_birim4_en { get; set; }
        public double sto_birim4_boy { get; set; }
        public double sto_birim4_yukseklik { get; set; }
        public double sto_birim4_dara { get; set; }
        public int sto_detay_takip { get; set; }
        public int sto_toptan_vergi_yeni { get; set; }
        public int sto_perakende_vergi_yeni { get; set; }
        public bool sto_bedenli_takip { get; set; }
        public bool sto_renkDetayli { get; set; }
        public bool sto_malkabul_dursun { get; set; }
        public bool sto_satis_dursun { get; set; }
        public bool sto_siparis_dursun { get; set; }
        public bool sto_KasadaTaksitlenebilir_fl { get; set; }

        /// <summary>
        /// Created in the constructor, so a new card always has it. ReadFromBinaryReader replaces
        /// it with what StokEklemeBilgileri.ReadFromBinaryReader returns. The tax methods in the
        /// other part of this class read it without a null check.
        /// </summary>
        public StokEklemeBilgileri ekleme_bilgileri { get; set; }

        public Stok()
        {
            // Strings start empty and the writer stores null as "", so a card that round-trips
            // through the binary form has no null text fields.
            sto_kod = "";
            sto_isim = "";
            sto_kisa_ismi = "";
            sto_yabanci_isim = "";
            sto_birim1_ad = "";
            sto_birim2_ad = "";
            sto_birim3_ad = "";
            sto_birim4_ad = "";
            sto_renk_kodu = "";
            sto_beden_kodu = "";
            sto_anagrup_kod = "";
            sto_altgrup_kod = "";
            sto_yer_kod = "";
            sto_uretici_kodu = "";
            sto_reyon_kodu = "";
            sto_marka_kodu = "";
            sto_sektor_kodu = "";
            sto_kategori_kodu = "";
            sto_birim1_katsayi = 1;
            ekleme_bilgileri = new StokEklemeBilgileri();
        }

        /// <summary>
        /// Serializes one card to a new byte array and passes versiyon on to WriteToBinaryWriter.
        /// Even a default card yields the marker, 18 one-byte empty-string lengths, the numeric
        /// fields and the nested block.
        /// </summary>
        public static byte[] WriteToByteArray(Stok toSerialize, int versiyon)
        {
            MemoryStream ms = new MemoryStream();
            WriteToBinaryWriter(toSerialize, new BinaryWriter(ms), versiyon);
            return ms.ToArray();
        }

        public static void WriteToBinaryWriter(Stok toWrite, BinaryWriter w, int versiyon)
        {
            // Int32 1 leads the record; ReadFromBinaryReader reads it and discards it without
            // comparing.
            w.Write(1);
            // BinaryWriter writes each string with a length prefix, which ReadString consumes on
            // the reading side. The ?? "" keeps a null from reaching Write(string), which would
            // throw.
            w.Write(toWrite.sto_kod ?? "");
            w.Write(toWrite.sto_isim ?? "");
            w.Write(toWrite.sto_kisa_ismi ?? "");
            w.Write(toWrite.sto_yabanci_isim ?? "");
            w.Write(toWrite.sto_birim1_ad ?? "");
            w.Write(toWrite.sto_birim2_ad ?? "");
            w.Write(toWrite.sto_birim3_ad ?? "");
            w.Write(toWrite.sto_birim4_ad ?? "");
            w.Write(toWrite.sto_renk_kodu ?? "");
            w.Write(toWrite.sto_beden_kodu ?? "");
            w.Write(toWrite.sto_anagrup_kod ?? "");
            w.Write(toWrite.sto_altgrup_kod ?? "");
            w.Write(toWrite.sto_yer_kod ?? "");
            w.Write(toWrite.sto_uretici_kodu ?? "");
            w.Write(toWrite.sto_reyon_kodu ?? "");
            w.Write(toWrite.sto_marka_kodu ?? "");
            w.Write(toWrite.sto_sektor_kodu ?? "");
            w.Write(toWrite.sto_kategori_kodu ?? "");
            w.Write(toWrite.sto_birim1_katsayi);
            w.Write(toWrite.sto_birim1_agirlik);
            w.Write(toWrite.sto_birim1_en);
            w.Write(toWrite.sto_birim1_boy);
            w.Write(toWrite.sto_birim1_yukseklik);
            w.Write(toWrite.sto_birim1_dara);
            w.Write(toWrite.sto_birim2_katsayi);
            w.Write(toWrite.sto_birim2_agirlik);
            w.Write(toWrite.sto_birim2_en);
            w.Write(toWrite.sto_birim2_boy);
            w.Write(toWrite.sto_birim2_yukseklik);
            w.Write(toWrite.sto_birim2_dara);
            w.Write(toWrite.sto_birim3_katsayi);
            w.Write(toWrite.sto_birim3_agirlik);
            w.Write(toWrite.sto_birim3_en);
            w.Write(toWrite.sto_birim3_boy);
            w.Write(toWrite.sto_birim3_yukseklik);
            w.Write(toWrite.sto_birim3_dara);
            w.Write(toWrite.sto_birim4_katsayi);
            w.Write(toWrite.sto_birim4_agirlik);
            w.Write(toWrite.sto_birim4_en);
            w.Write(toWrite.sto_birim4_boy);
            w.Write(toWrite.sto_birim4_yukseklik);
            w.Write(toWrite.sto_birim4_dara);
            // The detail-tracking and both tax fields go out as Int32, four bytes each.
            w.Write(toWrite.sto_detay_takip);
            w.Write(toWrite.sto_toptan_vergi_yeni);
            w.Write(toWrite.sto_perakende_vergi_yeni);
            // Booleans take one byte each and are read back with ReadBoolean in the same order.
            w.Write(toWrite.sto_bedenli_takip);
            w.Write(toWrite.sto_renkDetayli);
            w.Write(toWrite.sto_malkabul_dursun);
            w.Write(toWrite.sto_satis_dursun);
            w.Write(toWrite.sto_siparis_dursun);
            w.Write(toWrite.sto_KasadaTaksitlenebilir_fl);
            // The nested block follows directly in the same stream, written with version 1. It
            // must stay last, because ReadFromBinaryReader reads it last.
            StokEklemeBilgileri.WriteToBinaryWriter(toWrite.ekleme_bilgileri, w, 1);
        }

        /// <summary>
        /// Deserializes an array made by WriteToByteArray and disposes the stream afterwards. A
        /// truncated array makes the reader throw EndOfStreamException.
        /// </summary>
        public static Stok ReadFromByteArray(byte[] from)
        {
            using (MemoryStream ms = new MemoryStream(from))
                return ReadFromBinaryReader(new BinaryReader(ms));
        }

        public static Stok ReadFromBinaryReader(BinaryReader r)
        {
            // Consumes the leading Int32 marker written by WriteToBinaryWriter; its value is not
            // checked.
            r.ReadInt32();
            // Starting from new Stok() applies the constructor defaults, but every field below is
            // overwritten, including ekleme_bilgileri.
            Stok s = new Stok();
            s.sto_kod = r.ReadString();
            s.sto_isim = r.ReadString();
            s.sto_kisa_ismi = r.ReadString();
            s.sto_yabanci_isim = r.ReadString();
            s.sto_birim1_ad = r.ReadString();
            s.sto_birim2_ad = r.ReadString();
            s.sto_birim3_ad = r.ReadString();
            s.sto_birim4_ad = r.ReadString();
            s.sto_renk_kodu = r.ReadString();
            s.sto_beden_kodu = r.ReadString();
            s.sto_anagrup_kod = r.ReadString();
            s.sto_altgrup_kod = r.ReadString();
            s.sto_yer_kod = r.ReadString();
            s.sto_uretici_kodu = r.ReadString();
            s.sto_reyon_kodu = r.ReadString();
            s.sto_marka_kodu = r.ReadString();
            s.sto_sektor_kodu = r.ReadString();
            s.sto_kategori_kodu = r.ReadString();
            // Doubles come in the writer's order: all six values of unit 1, then units 2, 3 and 4.
            s.sto_birim1_katsayi = r.ReadDouble();
            s.sto_birim1_agirlik = r.ReadDouble();
            s.sto_birim1_en = r.ReadDouble();
            s.sto_birim1_boy = r.ReadDouble();
            s.sto_birim1_yukseklik = r.ReadDouble();
            s.sto_birim1_dara = r.ReadDouble();
            s.sto_birim2_katsayi = r.ReadDouble();
            s.sto_birim2_agirlik = r.ReadDouble();
            s.sto_birim2_en = r.ReadDouble();
            s.sto_birim2_boy = r.ReadDouble();
            s.sto_birim2_yukseklik = r.ReadDouble();
            s.sto_birim2_dara = r.ReadDouble();
            s.sto_birim3_katsayi = r.ReadDouble();
            s.sto_birim3_agirlik = r.ReadDouble();
            s.sto_birim3_en = r.ReadDouble();
            s.sto_birim3_boy = r.ReadDouble();
            s.sto_birim3_yukseklik = r.ReadDouble();
            s.sto_birim3_dara = r.ReadDouble();
            s.sto_birim4_katsayi = r.ReadDouble();
            s.sto_birim4_agirlik = r.ReadDouble();
            s.sto_birim4_en = r.ReadDouble();
            s.sto_birim4_boy = r.ReadDouble();
            s.sto_birim4_yukseklik = r.ReadDouble();
            s.sto_birim4_dara = r.ReadDouble();
            s.sto_detay_takip = r.ReadInt32();
            s.sto_toptan_vergi_yeni = r.ReadInt32();
            s.sto_perakende_vergi_yeni = r.ReadInt32();
            s.sto_bedenli_takip = r.ReadBoolean();
            s.sto_renkDetayli = r.ReadBoolean();
            s.sto_malkabul_dursun = r.ReadBoolean();
            s.sto_satis_dursun = r.ReadBoolean();
            s.sto_siparis_dursun = r.ReadBoolean();
            s.sto_KasadaTaksitlenebilir_fl = r.ReadBoolean();
            // Reads the nested block from the rest of the same stream, leaving the reader
            // positioned after the whole record.
            s.ekleme_bilgileri = StokEklemeBilgileri.ReadFromBinaryReader(r);
            return s;
        }
    }
}
