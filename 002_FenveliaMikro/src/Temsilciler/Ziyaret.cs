/*
 * Holds one representative visit to a customer address and turns it to and from a flat binary
 * record. The visit has its times, positions, yes/no checks, ratings, a photo, one hundred
 * free-form answer blocks and five extra photos. WriteToStream writes a leading int 1, then the
 * writing kind, then every field in a fixed order with BinaryWriter. ReadFromStream reads the same
 * sequence back, and WriteToByteArray wraps the writer around a MemoryStream. The record holds no
 * field names or offsets, so a property added, removed or moved must be changed in both methods at
 * the same place. WriteBytes gives every photo a length prefix.
 */
using System;
using System.IO;
using Fenvelia.Mikro.Enumler;

namespace Fenvelia.Mikro.Temsilciler
{
    /// <summary>
    /// _ZIYARET_HAREKETLERI - Temsilcinin bir cari adres ziyareti; temsilci ozel alanlari 01-100 (fotograf 01-05)
    /// parametrelerle adlandirilan serbest sorulardir.
    /// </summary>
    public class Ziyaret
    {
        /// <summary>
        /// lokal_kayit: gun icinde cihaza yazilan acik ziyaret; servis_kayit: servise gonderilen bitmis ziyaret
        /// </summary>
        public enum enum_YazmaTipi { lokal_kayit = 0, servis_kayit = 1 }

        /// <summary>
        /// zyrt_Guid - Ziyaret kaydinin kimligi
        /// </summary>
        public Guid zyrt_Guid { get; set; }
        /// <summary>
        /// zyrt_Temsilci_Kodu - Temsilci kodu
        /// </summary>
        public string zyrt_Temsilci_Kodu { get; set; }
        /// <summary>
        /// zyrt_Cari_Kodu - Cari kodu
        /// </summary>
        public string zyrt_Cari_Kodu { get; set; }
        /// <summary>
        /// zyrt_Bolge_Kodu - Bolge kodu
        /// </summary>
        public string zyrt_Bolge_Kodu { get; set; }
        /// <summary>
        /// zyrt_Proje_Kodu - Proje kodu
        /// </summary>
        public string zyrt_Proje_Kodu { get; set; }
        /// <summary>
        /// zyrt_Sor_Mer_Kodu - Sorumluluk merkezi kodu
        /// </summary>
        public string zyrt_Sor_Mer_Kodu { get; set; }
        /// <summary>
        /// zyrt_Temsilci_Aciklama - Temsilci aciklamasi
        /// </summary>
        public string zyrt_Temsilci_Aciklama { get; set; }
        /// <summary>
        /// zyrt_Cari_Adres_No - Ziyaret edilen adres no
        /// </summary>
        public int zyrt_Cari_Adres_No { get; set; }
        /// <summary>
        /// zyrt_Tarihi - Ziyaret tarihi
        /// </summary>
        public DateTime zyrt_Tarihi { get; set; }
        /// <summary>
        /// zyrt_Baslama_Saati - Baslama saati
        /// </summary>
        public DateTime zyrt_Baslama_Saati { get; set; }
        /// <summary>
        /// zyrt_Bitis_Saati - Bitis saati
        /// </summary>
        public DateTime zyrt_Bitis_Saati { get; set; }
        /// <summary>
        /// zyrt_Baslama_Enlem - Konum
        /// </summary>
        public double zyrt_Baslama_Enlem { get; set; }
        /// <summary>
        /// zyrt_Baslama_Boylam - Konum
        /// </summary>
        public double zyrt_Baslama_Boylam { get; set; }
        /// <summary>
        /// zyrt_Bitis_Enlem - Konum
        /// </summary>
        public double zyrt_Bitis_Enlem { get; set; }
        /// <summary>
        /// zyrt_Bitis_Boylam - Konum
        /// </summary>
        public double zyrt_Bitis_Boylam { get; set; }
        /// <summary>
        /// zyrt_Cari_Adres_Enlem - Konum
        /// </summary>
        public double zyrt_Cari_Adres_Enlem { get; set; }
        /// <summary>
        /// zyrt_Cari_Adres_Boylam - Konum
        /// </summary>
        public double zyrt_Cari_Adres_Boylam { get; set; }
        /// <summary>
        /// The eleven flags from here to zyrt_Urun_Teslim_Edildi are independent yes/no facts about
        /// the visit, and a new Ziyaret has all of them false. WriteToStream stores each as one
        /// byte, in this declared order, right after the six coordinates. In a record of a new
        /// visit with all texts empty they take bytes 106 to 116, zyrt_Tamamlandi first.
        /// </summary>
        public bool zyrt_Tamamlandi { get; set; }
        public bool zyrt_Fiyat_Listesi_Birakildi { get; set; }
        public bool zyrt_Katalog_Birakildi { get; set; }
        public bool zyrt_Konsinye_Urun_Birakildi { get; set; }
        public bool zyrt_Numune_Urun_Birakildi { get; set; }
        public bool zyrt_Promosyon_Birakildi { get; set; }
        /// <summary>
        /// zyrt_Rakip_Firma_Var is the seventh flag, at byte 112 in that default record. It is
        /// stored apart from the rival ratings below, so a true here with a zero rating, or the
        /// reverse, is kept exactly as set.
        /// </summary>
        public bool zyrt_Rakip_Firma_Var { get; set; }
        public bool zyrt_Satis_Yapildi { get; set; }
        /// <summary>
        /// As the ninth flag, zyrt_Siparis_Alindi lands on byte 114 by default. Extra length in any
        /// of the six texts near the start pushes every flag along by that many bytes.
        /// </summary>
        public bool zyrt_Siparis_Alindi { get; set; }
        public bool zyrt_Tahsilat_Yapildi { get; set; }
        public bool zyrt_Urun_Teslim_Edildi { get; set; }
        /// <summary>
        /// The four ratings are written as 4-byte ints through an (int) cast and read back through
        /// the reverse cast. Any number therefore survives the round trip, even one that
        /// enum_Derecelendirme names no member for. A new Ziyaret holds the enum's zero value.
        /// </summary>
        public enum_Derecelendirme zyrt_Firma_Durumu { get; set; }
        public enum_Derecelendirme zyrt_Rakip_Firma_Durumu { get; set; }
        public enum_Derecelendirme zyrt_Rakip_Urun_Yerlesim_Durumu { get; set; }
        /// <summary>
        /// In the default record the ratings fill bytes 117 to 132, with this last one from 129.
        /// The main photo's 4-byte length follows at 133, so the first custom block starts at 137.
        /// </summary>
        public enum_Derecelendirme zyrt_Urun_Yerlesim_Durumu { get; set; }
        /// <summary>
        /// zyrt_Fotograf - Ziyaret fotografi (JPEG); yoksa bos
        /// </summary>
        public byte[] zyrt_Fotograf { get; set; }
        /// <summary>
        /// Each of the hundred custom blocks is these four properties, always written in this
        /// order: the rating as an int, yes/no as one byte, the text as a length-prefixed string,
        /// and present/absent as one byte. With empty text a block takes 4+1+1+1 = 7 bytes. So in a
        /// default record block n starts at 137 + 7 × (n − 1), and block 01 starts at 137.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_01_Derece { get; set; }
        /// <summary>
        /// Yes/no and present/absent are separate bools that sit on either side of the text in the
        /// record. Both start false, so an unanswered block reads as no and absent.
        /// </summary>
        public bool zyrt_Temsilci_Ozel_01_Evet_Hayir { get; set; }
        /// <summary>
        /// The constructor makes every text empty. A null set later is written as "" and so reads
        /// back as an empty string, never null.
        /// </summary>
        public string zyrt_Temsilci_Ozel_01_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_01_Var_Yok { get; set; }
        /// <summary>
        /// Block 02 starts at 144 in the default record. If block 01's text were the three ASCII
        /// letters abc, block 01 would take 10 bytes and this block would start at 147.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_02_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_02_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_02_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_02_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_03_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_03_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_03_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_03_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_04_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_04_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_04_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_04_Var_Yok { get; set; }
        /// <summary>
        /// Block 05 starts at 165 by default. The five photo properties further down are separate
        /// fields written after all hundred blocks; they are not part of blocks 01 to 05.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_05_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_05_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_05_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_05_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_06_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_06_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_06_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_06_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_07_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_07_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_07_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_07_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_08_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_08_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_08_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_08_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_09_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_09_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_09_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_09_Var_Yok { get; set; }
        /// <summary>
        /// Block 10 starts at byte 200 by default: 137 plus nine blocks of 7 bytes. Each block's
        /// four properties are read back in the same order they are written, so the four must keep
        /// their order in both methods.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_10_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_10_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_10_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_10_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_11_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_11_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_11_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_11_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_12_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_12_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_12_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_12_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_13_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_13_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_13_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_13_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_14_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_14_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_14_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_14_Var_Yok { get; set; }
        /// <summary>
        /// Block 15 starts at 235 by default. Every earlier block adds its text's byte length to
        /// this position, so only a record with all texts empty has fixed offsets.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_15_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_15_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_15_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_15_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_16_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_16_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_16_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_16_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_17_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_17_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_17_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_17_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_18_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_18_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_18_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_18_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_19_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_19_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_19_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_19_Var_Yok { get; set; }
        /// <summary>
        /// Block 20 starts at 270 by default. A Turkish text costs more bytes than characters,
        /// because UTF-8 writes each Turkish letter as 2 bytes: the letter ş followed by the ASCII
        /// u makes a 3-byte string plus a 1-byte prefix.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_20_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_20_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_20_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_20_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_21_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_21_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_21_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_21_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_22_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_22_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_22_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_22_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_23_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_23_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_23_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_23_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_24_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_24_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_24_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_24_Var_Yok { get; set; }
        /// <summary>
        /// Block 25 starts at 305 in the default record. Its rating, like every block rating,
        /// starts at the enum's zero value and stays there unless set.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_25_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_25_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_25_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_25_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_26_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_26_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_26_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_26_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_27_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_27_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_27_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_27_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_28_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_28_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_28_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_28_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_29_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_29_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_29_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_29_Var_Yok { get; set; }
        /// <summary>
        /// Block 30 starts at 340 by default. From here the rest of the record, seventy blocks and
        /// five photos, still follows in fixed 7-byte and 4-byte steps when the texts are empty.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_30_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_30_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_30_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_30_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_31_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_31_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_31_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_31_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_32_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_32_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_32_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_32_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_33_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_33_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_33_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_33_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_34_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_34_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_34_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_34_Var_Yok { get; set; }
        /// <summary>
        /// Block 35 starts at 375 by default. Its yes/no and present/absent values are stored one
        /// byte apart from each other, with the text between them.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_35_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_35_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_35_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_35_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_36_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_36_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_36_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_36_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_37_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_37_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_37_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_37_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_38_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_38_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_38_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_38_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_39_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_39_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_39_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_39_Var_Yok { get; set; }
        /// <summary>
        /// Block 40 starts at 410 by default. A rating of 3 here is stored as the four bytes 03 00
        /// 00 00, least significant byte first.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_40_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_40_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_40_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_40_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_41_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_41_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_41_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_41_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_42_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_42_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_42_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_42_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_43_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_43_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_43_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_43_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_44_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_44_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_44_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_44_Var_Yok { get; set; }
        /// <summary>
        /// Block 45 starts at 445 by default. Each text in a block is free-form and has no length
        /// limit in this class; only the record size grows.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_45_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_45_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_45_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_45_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_46_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_46_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_46_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_46_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_47_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_47_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_47_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_47_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_48_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_48_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_48_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_48_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_49_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_49_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_49_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_49_Var_Yok { get; set; }
        /// <summary>
        /// Block 50, the midpoint, starts at 480 by default. A text of 200 UTF-8 bytes here needs a
        /// 2-byte length prefix, because lengths from 128 to 16,383 take two bytes in
        /// BinaryWriter's 7-bit encoding. That makes the block 4+1+202+1 = 208 bytes.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_50_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_50_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_50_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_50_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_51_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_51_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_51_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_51_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_52_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_52_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_52_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_52_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_53_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_53_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_53_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_53_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_54_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_54_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_54_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_54_Var_Yok { get; set; }
        /// <summary>
        /// Block 55 starts at 515 by default. A true yes/no here is one byte of 01 whatever the
        /// other three properties hold.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_55_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_55_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_55_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_55_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_56_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_56_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_56_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_56_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_57_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_57_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_57_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_57_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_58_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_58_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_58_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_58_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_59_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_59_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_59_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_59_Var_Yok { get; set; }
        /// <summary>
        /// Block 60 starts at 550 by default. Its text, like every block text, is never null after
        /// construction unless a caller sets null.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_60_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_60_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_60_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_60_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_61_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_61_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_61_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_61_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_62_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_62_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_62_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_62_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_63_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_63_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_63_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_63_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_64_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_64_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_64_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_64_Var_Yok { get; set; }
        /// <summary>
        /// Block 65 starts at 585 by default, 137 plus sixty-four blocks of 7 bytes.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_65_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_65_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_65_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_65_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_66_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_66_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_66_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_66_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_67_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_67_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_67_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_67_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_68_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_68_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_68_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_68_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_69_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_69_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_69_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_69_Var_Yok { get; set; }
        /// <summary>
        /// Block 70 starts at 620 by default. Its four properties keep the same order as every
        /// other block: rating, yes/no, text, present/absent.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_70_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_70_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_70_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_70_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_71_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_71_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_71_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_71_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_72_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_72_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_72_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_72_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_73_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_73_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_73_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_73_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_74_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_74_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_74_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_74_Var_Yok { get; set; }
        /// <summary>
        /// Block 75 starts at 655 by default. A text of ten ASCII letters here makes the block 17
        /// bytes and moves every later block 10 bytes further on.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_75_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_75_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_75_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_75_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_76_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_76_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_76_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_76_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_77_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_77_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_77_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_77_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_78_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_78_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_78_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_78_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_79_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_79_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_79_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_79_Var_Yok { get; set; }
        /// <summary>
        /// Block 80 starts at 690 by default, so the last twenty blocks take 140 more bytes when
        /// empty.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_80_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_80_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_80_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_80_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_81_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_81_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_81_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_81_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_82_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_82_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_82_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_82_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_83_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_83_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_83_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_83_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_84_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_84_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_84_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_84_Var_Yok { get; set; }
        /// <summary>
        /// Block 85 starts at 725 by default. Its present/absent value is the last byte of the
        /// block, directly before block 86's rating.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_85_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_85_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_85_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_85_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_86_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_86_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_86_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_86_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_87_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_87_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_87_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_87_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_88_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_88_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_88_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_88_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_89_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_89_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_89_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_89_Var_Yok { get; set; }
        /// <summary>
        /// Block 90 starts at 760 by default.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_90_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_90_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_90_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_90_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_91_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_91_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_91_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_91_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_92_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_92_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_92_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_92_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_93_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_93_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_93_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_93_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_94_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_94_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_94_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_94_Var_Yok { get; set; }
        /// <summary>
        /// Block 95 starts at 795 by default. Six blocks follow it, including this one, before the
        /// photos.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_95_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_95_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_95_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_95_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_96_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_96_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_96_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_96_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_97_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_97_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_97_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_97_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_98_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_98_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_98_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_98_Var_Yok { get; set; }
        public enum_Derecelendirme zyrt_Temsilci_Ozel_99_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_99_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_99_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_99_Var_Yok { get; set; }
        /// <summary>
        /// Block 100, the last, starts at 830 by default and ends at 837, where the first extra
        /// photo's length begins.
        /// </summary>
        public enum_Derecelendirme zyrt_Temsilci_Ozel_100_Derece { get; set; }
        public bool zyrt_Temsilci_Ozel_100_Evet_Hayir { get; set; }
        public string zyrt_Temsilci_Ozel_100_Metin { get; set; }
        public bool zyrt_Temsilci_Ozel_100_Var_Yok { get; set; }
        /// <summary>
        /// The five extra photos are written after all hundred blocks, in order 01 to 05, each as a
        /// 4-byte length followed by the raw bytes. In a default record their lengths sit at 837,
        /// 841, 845, 849 and 853, which makes 857 bytes in all.
        /// </summary>
        public byte[] zyrt_Temsilci_Ozel_01_Fotograf { get; set; }
        public byte[] zyrt_Temsilci_Ozel_02_Fotograf { get; set; }
        public byte[] zyrt_Temsilci_Ozel_03_Fotograf { get; set; }
        public byte[] zyrt_Temsilci_Ozel_04_Fotograf { get; set; }
        /// <summary>
        /// Like zyrt_Fotograf, these start as empty arrays. A null set later is written by
        /// WriteBytes as length 0 and reads back as an empty array.
        /// </summary>
        public byte[] zyrt_Temsilci_Ozel_05_Fotograf { get; set; }

        /// <summary>
        /// Fills every reference-typed field so a new visit can be written at once: empty texts,
        /// zero-length photos, a fresh Guid, and the date and both times from the clock. Numbers,
        /// flags and ratings keep their zero defaults, which is why a fresh visit written straight
        /// away comes to exactly 857 bytes.
        /// </summary>
        public Ziyaret()
        {
            // ReadFromStream also builds its result with this constructor, so each read makes a
            // Guid and then replaces it with the stored one. This Guid only survives for visits
            // created on the device.
            zyrt_Guid = Guid.NewGuid();
            // The date holds today at midnight, while the two times below hold the full clock
            // time. DateTime.Now is read three times, so the start and end times can differ by a
            // few ticks.
            zyrt_Tarihi = DateTime.Now.Date;
            zyrt_Baslama_Saati = DateTime.Now;
            // Start and end begin equal apart from those few ticks, so the visit lasts about zero
            // until the end is set again. A 30-minute visit would then differ by 18,000,000,000
            // ticks (30 × 60 × 10,000,000).
            zyrt_Bitis_Saati = DateTime.Now;
            // The codes start as "" rather than null. In the record each empty code costs one zero
            // byte, its length prefix.
            zyrt_Temsilci_Kodu = "";
            zyrt_Cari_Kodu = "";
            zyrt_Bolge_Kodu = "";
            zyrt_Proje_Kodu = "";
            zyrt_Sor_Mer_Kodu = "";
            zyrt_Temsilci_Aciklama = "";
            // An empty photo is written as just the four bytes of length 0, with no data after it.
            zyrt_Fotograf = new byte[0];
            // Only the hundred texts need setting here. The rating and the two bools of each block
            // are value types that already start at zero and false.
            zyrt_Temsilci_Ozel_01_Metin = "";
            zyrt_Temsilci_Ozel_02_Metin = "";
            zyrt_Temsilci_Ozel_03_Metin = "";
            zyrt_Temsilci_Ozel_04_Metin = "";
            zyrt_Temsilci_Ozel_05_Metin = "";
            zyrt_Temsilci_Ozel_06_Metin = "";
            zyrt_Temsilci_Ozel_07_Metin = "";
            zyrt_Temsilci_Ozel_08_Metin = "";
            zyrt_Temsilci_Ozel_09_Metin = "";
            zyrt_Temsilci_Ozel_10_Metin = "";
            zyrt_Temsilci_Ozel_11_Metin = "";
            zyrt_Temsilci_Ozel_12_Metin = "";
            zyrt_Temsilci_Ozel_13_Metin = "";
            zyrt_Temsilci_Ozel_14_Metin = "";
            zyrt_Temsilci_Ozel_15_Metin = "";
            zyrt_Temsilci_Ozel_16_Metin = "";
            zyrt_Temsilci_Ozel_17_Metin = "";
            zyrt_Temsilci_Ozel_18_Metin = "";
            zyrt_Temsilci_Ozel_19_Metin = "";
            zyrt_Temsilci_Ozel_20_Metin = "";
            zyrt_Temsilci_Ozel_21_Metin = "";
            zyrt_Temsilci_Ozel_22_Metin = "";
            zyrt_Temsilci_Ozel_23_Metin = "";
            zyrt_Temsilci_Ozel_24_Metin = "";
            zyrt_Temsilci_Ozel_25_Metin = "";
            zyrt_Temsilci_Ozel_26_Metin = "";
            zyrt_Temsilci_Ozel_27_Metin = "";
            zyrt_Temsilci_Ozel_28_Metin = "";
            zyrt_Temsilci_Ozel_29_Metin = "";
            zyrt_Temsilci_Ozel_30_Metin = "";
            zyrt_Temsilci_Ozel_31_Metin = "";
            zyrt_Temsilci_Ozel_32_Metin = "";
            zyrt_Temsilci_Ozel_33_Metin = "";
            zyrt_Temsilci_Ozel_34_Metin = "";
            zyrt_Temsilci_Ozel_35_Metin = "";
            zyrt_Temsilci_Ozel_36_Metin = "";
            zyrt_Temsilci_Ozel_37_Metin = "";
            zyrt_Temsilci_Ozel_38_Metin = "";
            zyrt_Temsilci_Ozel_39_Metin = "";
            zyrt_Temsilci_Ozel_40_Metin = "";
            zyrt_Temsilci_Ozel_41_Metin = "";
            zyrt_Temsilci_Ozel_42_Metin = "";
            zyrt_Temsilci_Ozel_43_Metin = "";
            zyrt_Temsilci_Ozel_44_Metin = "";
            zyrt_Temsilci_Ozel_45_Metin = "";
            zyrt_Temsilci_Ozel_46_Metin = "";
            zyrt_Temsilci_Ozel_47_Metin = "";
            zyrt_Temsilci_Ozel_48_Metin = "";
            zyrt_Temsilci_Ozel_49_Metin = "";
            zyrt_Temsilci_Ozel_50_Metin = "";
            zyrt_Temsilci_Ozel_51_Metin = "";
            // Texts 51 to 100 follow the same pattern. Each empty text adds one byte to the
            // record, so a hundred empty texts add a hundred bytes across the blocks.
            zyrt_Temsilci_Ozel_52_Metin = "";
            zyrt_Temsilci_Ozel_53_Metin = "";
            zyrt_Temsilci_Ozel_54_Metin = "";
            zyrt_Temsilci_Ozel_55_Metin = "";
            zyrt_Temsilci_Ozel_56_Metin = "";
            zyrt_Temsilci_Ozel_57_Metin = "";
            zyrt_Temsilci_Ozel_58_Metin = "";
            zyrt_Temsilci_Ozel_59_Metin = "";
            zyrt_Temsilci_Ozel_60_Metin = "";
            zyrt_Temsilci_Ozel_61_Metin = "";
            zyrt_Temsilci_Ozel_62_Metin = "";
            zyrt_Temsilci_Ozel_63_Metin = "";
            zyrt_Temsilci_Ozel_64_Metin = "";
            zyrt_Temsilci_Ozel_65_Metin = "";
            zyrt_Temsilci_Ozel_66_Metin = "";
            zyrt_Temsilci_Ozel_67_Metin = "";
            zyrt_Temsilci_Ozel_68_Metin = "";
            zyrt_Temsilci_Ozel_69_Metin = "";
            zyrt_Temsilci_Ozel_70_Metin = "";
            zyrt_Temsilci_Ozel_71_Metin = "";
            zyrt_Temsilci_Ozel_72_Metin = "";
            zyrt_Temsilci_Ozel_73_Metin = "";
            zyrt_Temsilci_Ozel_74_Metin = "";
            zyrt_Temsilci_Ozel_75_Metin = "";
            zyrt_Temsilci_Ozel_76_Metin = "";
            zyrt_Temsilci_Ozel_77_Metin = "";
            zyrt_Temsilci_Ozel_78_Metin = "";
            zyrt_Temsilci_Ozel_79_Metin = "";
            zyrt_Temsilci_Ozel_80_Metin = "";
            zyrt_Temsilci_Ozel_81_Metin = "";
            zyrt_Temsilci_Ozel_82_Metin = "";
            zyrt_Temsilci_Ozel_83_Metin = "";
            zyrt_Temsilci_Ozel_84_Metin = "";
            zyrt_Temsilci_Ozel_85_Metin = "";
            zyrt_Temsilci_Ozel_86_Metin = "";
            zyrt_Temsilci_Ozel_87_Metin = "";
            zyrt_Temsilci_Ozel_88_Metin = "";
            zyrt_Temsilci_Ozel_89_Metin = "";
            zyrt_Temsilci_Ozel_90_Metin = "";
            zyrt_Temsilci_Ozel_91_Metin = "";
            zyrt_Temsilci_Ozel_92_Metin = "";
            zyrt_Temsilci_Ozel_93_Metin = "";
            zyrt_Temsilci_Ozel_94_Metin = "";
            zyrt_Temsilci_Ozel_95_Metin = "";
            zyrt_Temsilci_Ozel_96_Metin = "";
            zyrt_Temsilci_Ozel_97_Metin = "";
            zyrt_Temsilci_Ozel_98_Metin = "";
            zyrt_Temsilci_Ozel_99_Metin = "";
            zyrt_Temsilci_Ozel_100_Metin = "";
            // The five extra photos start empty like the main one, so together they add twenty
            // bytes of zero lengths to a record.
            zyrt_Temsilci_Ozel_01_Fotograf = new byte[0];
            zyrt_Temsilci_Ozel_02_Fotograf = new byte[0];
            zyrt_Temsilci_Ozel_03_Fotograf = new byte[0];
            zyrt_Temsilci_Ozel_04_Fotograf = new byte[0];
            zyrt_Temsilci_Ozel_05_Fotograf = new byte[0];
        }

        /// <summary>
        /// The order of these writes is the format; ReadFromStream reads them back in the same order. The writing kind
        /// is stored first.
        /// </summary>
        public static void WriteToStream(Ziyaret toWrite, Stream where, enum_YazmaTipi yazma_tipi)
        {
            // The writer is neither closed nor disposed, so the caller's stream stays open and
            // positioned just after the record, ready for more writes. BinaryWriter writes numbers
            // least significant byte first. It writes strings as a 7-bit-encoded byte length
            // followed by the UTF-8 bytes.
            BinaryWriter w = new BinaryWriter(where);
            // Bytes 0 to 3 hold the int 1 and bytes 4 to 7 hold the writing kind. ReadFromStream
            // reads both and uses neither, so nothing in the read result depends on them.
            w.Write(1);
            // lokal_kayit is written as 0 and servis_kayit as 1, so the same visit written both
            // ways differs only in byte 4.
            w.Write((int)yazma_tipi);
            // ToByteArray always gives 16 bytes, written raw with no length prefix, so the reader
            // takes back exactly 16. In every record the Guid fills bytes 8 to 23.
            w.Write(toWrite.zyrt_Guid.ToByteArray());
            // Write(string) throws on null, so each text falls back to "" first. An empty text is
            // one zero byte, so six empty codes fill bytes 24 to 29 and the address number starts
            // at 30.
            w.Write(toWrite.zyrt_Temsilci_Kodu ?? "");
            w.Write(toWrite.zyrt_Cari_Kodu ?? "");
            w.Write(toWrite.zyrt_Bolge_Kodu ?? "");
            w.Write(toWrite.zyrt_Proje_Kodu ?? "");
            w.Write(toWrite.zyrt_Sor_Mer_Kodu ?? "");
            // From this point on, offsets depend on the text lengths: a five-letter ASCII cari
            // code moves every later field 5 bytes further on.
            w.Write(toWrite.zyrt_Temsilci_Aciklama ?? "");
            // The address number is a plain 4-byte int. It is not checked here against the cari's
            // addresses.
            w.Write(toWrite.zyrt_Cari_Adres_No);
            // Only Ticks are stored, not DateTimeKind, so the times read back with Kind
            // Unspecified but the same clock reading. Each timestamp takes 8 bytes, and the three
            // fill bytes 34 to 57 in the default record.
            w.Write(toWrite.zyrt_Tarihi.Ticks);
            w.Write(toWrite.zyrt_Baslama_Saati.Ticks);
            w.Write(toWrite.zyrt_Bitis_Saati.Ticks);
            // Six 8-byte doubles are written bit for bit, so the coordinates round-trip exactly.
            // By default they run from byte 58 to 105: start, then end, then the address's own
            // position, with latitude before longitude each time.
            w.Write(toWrite.zyrt_Baslama_Enlem);
            w.Write(toWrite.zyrt_Baslama_Boylam);
            w.Write(toWrite.zyrt_Bitis_Enlem);
            w.Write(toWrite.zyrt_Bitis_Boylam);
            w.Write(toWrite.zyrt_Cari_Adres_Enlem);
            w.Write(toWrite.zyrt_Cari_Adres_Boylam);
            // Each flag is one byte, 1 for true and 0 for false, in the declared order. The
            // reader's eleven ReadBoolean calls must match these writes one for one.
            w.Write(toWrite.zyrt_Tamamlandi);
            w.Write(toWrite.zyrt_Fiyat_Listesi_Birakildi);
            w.Write(toWrite.zyrt_Katalog_Birakildi);
            w.Write(toWrite.zyrt_Konsinye_Urun_Birakildi);
            w.Write(toWrite.zyrt_Numune_Urun_Birakildi);
            w.Write(toWrite.zyrt_Promosyon_Birakildi);
            w.Write(toWrite.zyrt_Rakip_Firma_Var);
            w.Write(toWrite.zyrt_Satis_Yapildi);
            w.Write(toWrite.zyrt_Siparis_Alindi);
            w.Write(toWrite.zyrt_Tahsilat_Yapildi);
            w.Write(toWrite.zyrt_Urun_Teslim_Edildi);
            // The (int) cast fixes each rating at 4 bytes, whatever the enum's underlying type is.
            // The reader expects exactly four bytes per rating.
            w.Write((int)toWrite.zyrt_Firma_Durumu);
            w.Write((int)toWrite.zyrt_Rakip_Firma_Durumu);
            w.Write((int)toWrite.zyrt_Rakip_Urun_Yerlesim_Durumu);
            w.Write((int)toWrite.zyrt_Urun_Yerlesim_Durumu);
            // The main photo goes through WriteBytes as a 4-byte length and then the bytes. A
            // 2,000-byte JPEG adds 2,004 bytes, which moves every custom block 2,000 bytes further
            // than with an empty photo.
            WriteBytes(w, toWrite.zyrt_Fotograf);
            // The hundred custom blocks start here, each written as rating, yes/no, text,
            // present/absent. The two bools sit on either side of the text and both are one byte,
            // so swapping them would swap the answers on read without any error.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_01_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_01_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_01_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_01_Var_Yok);
            // Block 02 follows at once. With all texts empty each block is 7 bytes, so block 02
            // starts at 144 in the default record.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_02_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_02_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_02_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_02_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_03_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_03_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_03_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_03_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_04_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_04_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_04_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_04_Var_Yok);
            // Block 05 is at 165 by default. A text of abc here is written as the length byte 03
            // and then the three ASCII bytes, which makes this block 10 bytes.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_05_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_05_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_05_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_05_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_06_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_06_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_06_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_06_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_07_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_07_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_07_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_07_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_08_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_08_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_08_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_08_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_09_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_09_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_09_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_09_Var_Yok);
            // Block 10 is at 200 by default. The blocks are spelled out one by one, so a change to
            // the block layout has to be made in all hundred places, on both the write side and
            // the read side.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_10_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_10_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_10_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_10_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_11_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_11_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_11_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_11_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_12_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_12_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_12_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_12_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_13_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_13_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_13_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_13_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_14_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_14_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_14_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_14_Var_Yok);
            // Block 15 is at 235 by default. The write position here is 137 plus the sizes of
            // blocks 01 to 14.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_15_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_15_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_15_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_15_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_16_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_16_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_16_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_16_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_17_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_17_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_17_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_17_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_18_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_18_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_18_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_18_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_19_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_19_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_19_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_19_Var_Yok);
            // Block 20 is at 270 by default. A text of 127 UTF-8 bytes still takes a 1-byte
            // prefix, while 128 bytes needs two, 80 01.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_20_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_20_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_20_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_20_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_21_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_21_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_21_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_21_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_22_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_22_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_22_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_22_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_23_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_23_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_23_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_23_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_24_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_24_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_24_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_24_Var_Yok);
            // Block 25 is at 305 by default. A yes/no of true and a present/absent of false are
            // written as 01 and 00 on either side of the text.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_25_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_25_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_25_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_25_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_26_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_26_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_26_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_26_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_27_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_27_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_27_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_27_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_28_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_28_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_28_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_28_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_29_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_29_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_29_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_29_Var_Yok);
            // Block 30 is at 340 by default. The rating goes first as 4 bytes, so the yes/no byte
            // of this block is at 344.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_30_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_30_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_30_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_30_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_31_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_31_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_31_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_31_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_32_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_32_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_32_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_32_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_33_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_33_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_33_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_33_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_34_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_34_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_34_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_34_Var_Yok);
            // Block 35 is at 375 by default. A 300-byte text gets the prefix AC 02: the low seven
            // bits, 44, with the continuation bit set, then 300 shifted right by seven, which is
            // 2.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_35_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_35_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_35_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_35_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_36_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_36_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_36_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_36_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_37_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_37_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_37_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_37_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_38_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_38_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_38_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_38_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_39_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_39_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_39_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_39_Var_Yok);
            // Block 40 is at 410 by default. A rating of 3 here would be written as the bytes 03
            // 00 00 00.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_40_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_40_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_40_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_40_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_41_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_41_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_41_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_41_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_42_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_42_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_42_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_42_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_43_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_43_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_43_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_43_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_44_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_44_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_44_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_44_Var_Yok);
            // Block 45 is at 445 by default, and its empty text is the single byte 00 at 450.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_45_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_45_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_45_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_45_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_46_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_46_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_46_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_46_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_47_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_47_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_47_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_47_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_48_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_48_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_48_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_48_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_49_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_49_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_49_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_49_Var_Yok);
            // Block 50 is at 480 by default, halfway through the custom blocks.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_50_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_50_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_50_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_50_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_51_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_51_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_51_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_51_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_52_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_52_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_52_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_52_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_53_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_53_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_53_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_53_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_54_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_54_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_54_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_54_Var_Yok);
            // Block 55 is at 515 by default.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_55_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_55_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_55_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_55_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_56_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_56_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_56_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_56_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_57_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_57_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_57_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_57_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_58_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_58_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_58_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_58_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_59_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_59_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_59_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_59_Var_Yok);
            // Block 60 is at 550 by default. A text of 16,384 bytes or more needs a 3-byte prefix.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_60_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_60_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_60_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_60_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_61_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_61_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_61_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_61_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_62_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_62_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_62_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_62_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_63_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_63_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_63_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_63_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_64_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_64_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_64_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_64_Var_Yok);
            // Block 65 is at 585 by default.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_65_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_65_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_65_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_65_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_66_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_66_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_66_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_66_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_67_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_67_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_67_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_67_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_68_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_68_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_68_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_68_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_69_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_69_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_69_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_69_Var_Yok);
            // Block 70 is at 620 by default. Thirty blocks, 210 bytes when empty, remain after it.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_70_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_70_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_70_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_70_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_71_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_71_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_71_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_71_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_72_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_72_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_72_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_72_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_73_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_73_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_73_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_73_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_74_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_74_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_74_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_74_Var_Yok);
            // Block 75 is at 655 by default.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_75_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_75_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_75_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_75_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_76_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_76_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_76_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_76_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_77_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_77_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_77_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_77_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_78_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_78_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_78_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_78_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_79_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_79_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_79_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_79_Var_Yok);
            // Block 80 is at 690 by default.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_80_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_80_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_80_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_80_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_81_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_81_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_81_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_81_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_82_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_82_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_82_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_82_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_83_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_83_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_83_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_83_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_84_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_84_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_84_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_84_Var_Yok);
            // Block 85 is at 725 by default.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_85_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_85_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_85_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_85_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_86_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_86_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_86_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_86_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_87_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_87_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_87_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_87_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_88_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_88_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_88_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_88_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_89_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_89_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_89_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_89_Var_Yok);
            // Block 90 is at 760 by default.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_90_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_90_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_90_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_90_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_91_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_91_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_91_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_91_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_92_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_92_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_92_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_92_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_93_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_93_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_93_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_93_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_94_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_94_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_94_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_94_Var_Yok);
            // Block 95 is at 795 by default.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_95_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_95_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_95_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_95_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_96_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_96_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_96_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_96_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_97_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_97_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_97_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_97_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_98_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_98_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_98_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_98_Var_Yok);
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_99_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_99_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_99_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_99_Var_Yok);
            // Block 100 is at 830 by default. With an empty text it ends at 837.
            w.Write((int)toWrite.zyrt_Temsilci_Ozel_100_Derece);
            w.Write(toWrite.zyrt_Temsilci_Ozel_100_Evet_Hayir);
            w.Write(toWrite.zyrt_Temsilci_Ozel_100_Metin ?? "");
            w.Write(toWrite.zyrt_Temsilci_Ozel_100_Var_Yok);
            // The five extra photos come after the last block, each as a 4-byte length and then
            // the bytes. By default their lengths sit at 837, 841, 845, 849 and 853, and the
            // record totals 857 bytes.
            WriteBytes(w, toWrite.zyrt_Temsilci_Ozel_01_Fotograf);
            WriteBytes(w, toWrite.zyrt_Temsilci_Ozel_02_Fotograf);
            WriteBytes(w, toWrite.zyrt_Temsilci_Ozel_03_Fotograf);
            WriteBytes(w, toWrite.zyrt_Temsilci_Ozel_04_Fotograf);
            WriteBytes(w, toWrite.zyrt_Temsilci_Ozel_05_Fotograf);
            // Flush pushes any buffered bytes into the stream, so a MemoryStream already holds the
            // whole record when this returns. WriteToByteArray relies on that.
            w.Flush();
        }

        /// <summary>
        /// Rebuilds a visit from a record written by WriteToStream, reading from the stream's
        /// current position in exactly the write order. Nothing marks where fields begin or end, so
        /// a record written with another layout does not fail cleanly: values are taken from the
        /// wrong bytes. ReadInt32, ReadString and the other fixed-size reads throw
        /// EndOfStreamException if the stream ends before them.
        /// </summary>
        public static Ziyaret ReadFromStream(Stream from)
        {
            // The reader is not disposed, so the stream stays open and ends up just past the
            // record, ready for a following one.
            BinaryReader r = new BinaryReader(from);
            // Skips the leading int 1; the value is not compared with anything.
            r.ReadInt32();
            // Skips the writing kind, so the returned visit does not record whether it was written
            // as lokal_kayit or servis_kayit.
            r.ReadInt32();
            // The constructor's fresh Guid, times, empty texts and empty photos are all
            // overwritten below, each with its value read from the record.
            Ziyaret z = new Ziyaret();
            // The Guid is rebuilt from exactly the 16 raw bytes that ToByteArray wrote, so the
            // visit keeps the identity it had when it was written.
            z.zyrt_Guid = new Guid(r.ReadBytes(16));
            // Each ReadString reads the 7-bit length prefix and then that many UTF-8 bytes. An
            // empty text, written as a single zero byte, comes back as "".
            z.zyrt_Temsilci_Kodu = r.ReadString();
            z.zyrt_Cari_Kodu = r.ReadString();
            z.zyrt_Bolge_Kodu = r.ReadString();
            z.zyrt_Proje_Kodu = r.ReadString();
            z.zyrt_Sor_Mer_Kodu = r.ReadString();
            z.zyrt_Temsilci_Aciklama = r.ReadString();
            // The address number is read as the 4-byte int that was written after the six texts.
            z.zyrt_Cari_Adres_No = r.ReadInt32();
            // new DateTime(ticks) restores the clock reading. Kind comes back Unspecified because
            // only Ticks were stored.
            z.zyrt_Tarihi = new DateTime(r.ReadInt64());
            z.zyrt_Baslama_Saati = new DateTime(r.ReadInt64());
            z.zyrt_Bitis_Saati = new DateTime(r.ReadInt64());
            // The coordinates come back bit for bit in the written order: start latitude and
            // longitude, then end, then the address position.
            z.zyrt_Baslama_Enlem = r.ReadDouble();
            z.zyrt_Baslama_Boylam = r.ReadDouble();
            z.zyrt_Bitis_Enlem = r.ReadDouble();
            z.zyrt_Bitis_Boylam = r.ReadDouble();
            z.zyrt_Cari_Adres_Enlem = r.ReadDouble();
            z.zyrt_Cari_Adres_Boylam = r.ReadDouble();
            // ReadBoolean treats any nonzero byte as true. The eleven reads follow the declared
            // flag order.
            z.zyrt_Tamamlandi = r.ReadBoolean();
            z.zyrt_Fiyat_Listesi_Birakildi = r.ReadBoolean();
            z.zyrt_Katalog_Birakildi = r.ReadBoolean();
            z.zyrt_Konsinye_Urun_Birakildi = r.ReadBoolean();
            z.zyrt_Numune_Urun_Birakildi = r.ReadBoolean();
            z.zyrt_Promosyon_Birakildi = r.ReadBoolean();
            z.zyrt_Rakip_Firma_Var = r.ReadBoolean();
            z.zyrt_Satis_Yapildi = r.ReadBoolean();
            z.zyrt_Siparis_Alindi = r.ReadBoolean();
            z.zyrt_Tahsilat_Yapildi = r.ReadBoolean();
            z.zyrt_Urun_Teslim_Edildi = r.ReadBoolean();
            // Each rating is cast straight from the int, with no check that enum_Derecelendirme
            // defines the value.
            z.zyrt_Firma_Durumu = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Rakip_Firma_Durumu = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Rakip_Urun_Yerlesim_Durumu = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Urun_Yerlesim_Durumu = (enum_Derecelendirme)r.ReadInt32();
            // The length is read first and used as the count for ReadBytes, so a stored length of
            // 0 gives an empty array.
            z.zyrt_Fotograf = r.ReadBytes(r.ReadInt32());
            // Block 01 is read as rating, yes/no, text, present/absent, the same order in which it
            // was written. By default this read starts at byte 137.
            z.zyrt_Temsilci_Ozel_01_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_01_Evet_Hayir = r.ReadBoolean();
            // A text read back here is never null, because a null text was written as "".
            z.zyrt_Temsilci_Ozel_01_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_01_Var_Yok = r.ReadBoolean();
            // Block 02 is read from 144 by default. Any bytes in block 01's text move this read
            // further on.
            z.zyrt_Temsilci_Ozel_02_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_02_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_02_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_02_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_03_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_03_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_03_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_03_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_04_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_04_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_04_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_04_Var_Yok = r.ReadBoolean();
            // Block 05 is read from 165 by default.
            z.zyrt_Temsilci_Ozel_05_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_05_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_05_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_05_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_06_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_06_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_06_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_06_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_07_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_07_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_07_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_07_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_08_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_08_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_08_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_08_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_09_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_09_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_09_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_09_Var_Yok = r.ReadBoolean();
            // Block 10 is read from 200 by default. If one block's reads fell out of step with the
            // writes, for instance with the two bools swapped, every value would still read but
            // the answers would be swapped with no error.
            z.zyrt_Temsilci_Ozel_10_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_10_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_10_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_10_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_11_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_11_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_11_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_11_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_12_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_12_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_12_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_12_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_13_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_13_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_13_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_13_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_14_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_14_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_14_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_14_Var_Yok = r.ReadBoolean();
            // Block 15 is read from 235 by default.
            z.zyrt_Temsilci_Ozel_15_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_15_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_15_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_15_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_16_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_16_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_16_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_16_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_17_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_17_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_17_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_17_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_18_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_18_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_18_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_18_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_19_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_19_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_19_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_19_Var_Yok = r.ReadBoolean();
            // Block 20 is read from 270 by default. A prefix of 80 01 makes ReadString take 128
            // bytes.
            z.zyrt_Temsilci_Ozel_20_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_20_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_20_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_20_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_21_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_21_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_21_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_21_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_22_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_22_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_22_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_22_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_23_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_23_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_23_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_23_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_24_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_24_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_24_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_24_Var_Yok = r.ReadBoolean();
            // Block 25 is read from 305 by default.
            z.zyrt_Temsilci_Ozel_25_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_25_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_25_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_25_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_26_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_26_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_26_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_26_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_27_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_27_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_27_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_27_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_28_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_28_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_28_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_28_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_29_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_29_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_29_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_29_Var_Yok = r.ReadBoolean();
            // Block 30 is read from 340 by default.
            z.zyrt_Temsilci_Ozel_30_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_30_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_30_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_30_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_31_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_31_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_31_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_31_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_32_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_32_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_32_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_32_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_33_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_33_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_33_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_33_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_34_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_34_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_34_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_34_Var_Yok = r.ReadBoolean();
            // Block 35 is read from 375 by default. A prefix of AC 02 gives a 300-byte text.
            z.zyrt_Temsilci_Ozel_35_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_35_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_35_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_35_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_36_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_36_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_36_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_36_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_37_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_37_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_37_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_37_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_38_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_38_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_38_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_38_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_39_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_39_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_39_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_39_Var_Yok = r.ReadBoolean();
            // Block 40 is read from 410 by default. The bytes 03 00 00 00 read back as rating 3.
            z.zyrt_Temsilci_Ozel_40_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_40_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_40_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_40_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_41_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_41_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_41_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_41_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_42_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_42_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_42_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_42_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_43_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_43_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_43_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_43_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_44_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_44_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_44_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_44_Var_Yok = r.ReadBoolean();
            // Block 45 is read from 445 by default.
            z.zyrt_Temsilci_Ozel_45_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_45_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_45_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_45_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_46_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_46_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_46_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_46_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_47_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_47_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_47_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_47_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_48_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_48_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_48_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_48_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_49_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_49_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_49_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_49_Var_Yok = r.ReadBoolean();
            // Block 50 is read from 480 by default, the midpoint of the custom blocks.
            z.zyrt_Temsilci_Ozel_50_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_50_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_50_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_50_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_51_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_51_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_51_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_51_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_52_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_52_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_52_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_52_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_53_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_53_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_53_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_53_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_54_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_54_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_54_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_54_Var_Yok = r.ReadBoolean();
            // Block 55 is read from 515 by default.
            z.zyrt_Temsilci_Ozel_55_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_55_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_55_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_55_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_56_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_56_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_56_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_56_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_57_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_57_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_57_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_57_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_58_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_58_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_58_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_58_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_59_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_59_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_59_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_59_Var_Yok = r.ReadBoolean();
            // Block 60 is read from 550 by default.
            z.zyrt_Temsilci_Ozel_60_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_60_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_60_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_60_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_61_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_61_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_61_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_61_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_62_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_62_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_62_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_62_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_63_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_63_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_63_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_63_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_64_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_64_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_64_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_64_Var_Yok = r.ReadBoolean();
            // Block 65 is read from 585 by default.
            z.zyrt_Temsilci_Ozel_65_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_65_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_65_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_65_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_66_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_66_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_66_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_66_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_67_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_67_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_67_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_67_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_68_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_68_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_68_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_68_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_69_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_69_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_69_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_69_Var_Yok = r.ReadBoolean();
            // Block 70 is read from 620 by default.
            z.zyrt_Temsilci_Ozel_70_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_70_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_70_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_70_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_71_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_71_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_71_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_71_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_72_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_72_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_72_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_72_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_73_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_73_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_73_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_73_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_74_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_74_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_74_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_74_Var_Yok = r.ReadBoolean();
            // Block 75 is read from 655 by default.
            z.zyrt_Temsilci_Ozel_75_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_75_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_75_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_75_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_76_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_76_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_76_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_76_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_77_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_77_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_77_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_77_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_78_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_78_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_78_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_78_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_79_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_79_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_79_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_79_Var_Yok = r.ReadBoolean();
            // Block 80 is read from 690 by default.
            z.zyrt_Temsilci_Ozel_80_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_80_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_80_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_80_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_81_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_81_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_81_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_81_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_82_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_82_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_82_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_82_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_83_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_83_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_83_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_83_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_84_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_84_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_84_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_84_Var_Yok = r.ReadBoolean();
            // Block 85 is read from 725 by default.
            z.zyrt_Temsilci_Ozel_85_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_85_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_85_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_85_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_86_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_86_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_86_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_86_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_87_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_87_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_87_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_87_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_88_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_88_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_88_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_88_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_89_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_89_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_89_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_89_Var_Yok = r.ReadBoolean();
            // Block 90 is read from 760 by default.
            z.zyrt_Temsilci_Ozel_90_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_90_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_90_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_90_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_91_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_91_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_91_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_91_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_92_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_92_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_92_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_92_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_93_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_93_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_93_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_93_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_94_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_94_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_94_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_94_Var_Yok = r.ReadBoolean();
            // Block 95 is read from 795 by default.
            z.zyrt_Temsilci_Ozel_95_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_95_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_95_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_95_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_96_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_96_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_96_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_96_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_97_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_97_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_97_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_97_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_98_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_98_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_98_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_98_Var_Yok = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_99_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_99_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_99_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_99_Var_Yok = r.ReadBoolean();
            // Block 100 is read from 830 by default and ends at 837 when its text is empty.
            z.zyrt_Temsilci_Ozel_100_Derece = (enum_Derecelendirme)r.ReadInt32();
            z.zyrt_Temsilci_Ozel_100_Evet_Hayir = r.ReadBoolean();
            z.zyrt_Temsilci_Ozel_100_Metin = r.ReadString();
            z.zyrt_Temsilci_Ozel_100_Var_Yok = r.ReadBoolean();
            // The five extra photos are read last, each by its length and then that many bytes. In
            // a default record these reads start at 837 and the last one ends at 857.
            z.zyrt_Temsilci_Ozel_01_Fotograf = r.ReadBytes(r.ReadInt32());
            z.zyrt_Temsilci_Ozel_02_Fotograf = r.ReadBytes(r.ReadInt32());
            z.zyrt_Temsilci_Ozel_03_Fotograf = r.ReadBytes(r.ReadInt32());
            z.zyrt_Temsilci_Ozel_04_Fotograf = r.ReadBytes(r.ReadInt32());
            z.zyrt_Temsilci_Ozel_05_Fotograf = r.ReadBytes(r.ReadInt32());
            // The stream is left just past the record, at the point where WriteToStream stopped
            // writing.
            return z;
        }

        /// <summary>
        /// Serializes one visit into a new byte array. The writer fills a MemoryStream and ToArray
        /// copies out exactly the bytes written, 857 for a fresh visit.
        /// </summary>
        public static byte[] WriteToByteArray(Ziyaret toWrite, enum_YazmaTipi yazma_tipi)
        {
            MemoryStream ms = new MemoryStream();
            // WriteToStream flushes before it returns, so ToArray sees the complete record.
            WriteToStream(toWrite, ms, yazma_tipi);
            return ms.ToArray();
        }

        /// <summary>
        /// Writes a byte array as its 4-byte length and then its bytes, the form that the reader
        /// takes apart with ReadBytes(ReadInt32()).
        /// </summary>
        private static void WriteBytes(BinaryWriter w, byte[] veri)
        {
            // Null becomes an empty array, so a missing photo is written as length 0 instead of
            // throwing. A 3-byte array gives 7 bytes: 03 00 00 00 and then the data.
            veri = veri ?? new byte[0];
            w.Write(veri.Length);
            // Write(byte[]) writes the raw bytes with no prefix of its own, so the length written
            // above is the only length in the record.
            w.Write(veri);
        }
    }
}
