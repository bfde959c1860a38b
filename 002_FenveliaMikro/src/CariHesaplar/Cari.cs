using System.Collections.Generic;
using System.IO;
using Fenvelia.Mikro.CariHesaplar.CariAdresleri;
using Fenvelia.Mikro.CariHesaplar.CariYetkilileri;

namespace Fenvelia.Mikro.CariHesaplar
{
    /// <summary>
    /// CARI_HESAPLAR - Cari hesap kaydi, adresleri ve yetkilileri ile
    /// </summary>
    public class Cari
    {
        /// <summary>
        /// cari_kod - Cari kodu
        /// </summary>
        public string cari_kod { get; set; }

        /// <summary>
        /// cari_unvan1 - Unvan 1
        /// </summary>
        public string cari_unvan1 { get; set; }

        /// <summary>
        /// cari_unvan2 - Unvan 2
        /// </summary>
        public string cari_unvan2 { get; set; }

        /// <summary>
        /// cari_vdaire_adi - Vergi dairesi adi
        /// </summary>
        public string cari_vdaire_adi { get; set; }

        /// <summary>
        /// cari_vdaire_no - Vergi numarasi
        /// </summary>
        public string cari_vdaire_no { get; set; }

        /// <summary>
        /// cari_VergiKimlikNo - Vergi / TC kimlik numarasi
        /// </summary>
        public string cari_VergiKimlikNo { get; set; }

        /// <summary>
        /// cari_satis_isk_kod - Satis iskonto kodu
        /// </summary>
        public string cari_satis_isk_kod { get; set; }

        /// <summary>
        /// cari_sektor_kodu - Sektor kodu
        /// </summary>
        public string cari_sektor_kodu { get; set; }

        /// <summary>
        /// cari_bolge_kodu - Bolge kodu
        /// </summary>
        public string cari_bolge_kodu { get; set; }

        /// <summary>
        /// cari_grup_kodu - Grup kodu
        /// </summary>
        public string cari_grup_kodu { get; set; }

        /// <summary>
        /// cari_temsilci_kodu - Temsilci kodu
        /// </summary>
        public string cari_temsilci_kodu { get; set; }

        /// <summary>
        /// cari_CepTel - Cep telefonu
        /// </summary>
        public string cari_CepTel { get; set; }

        /// <summary>
        /// cari_Email - E-posta adresi
        /// </summary>
        public string cari_Email { get; set; }

        /// <summary>
        /// cari_wwwadresi - Web adresi
        /// </summary>
        public string cari_wwwadresi { get; set; }

        /// <summary>
        /// cari_Ana_cari_kodu - Ana cari kodu (fiyat ve iskonto ana cariden bulunabilir)
        /// </summary>
        public string cari_Ana_cari_kodu { get; set; }

        /// <summary>
        /// cari_kod_prefix - Yeni cari kodunun on eki
        /// </summary>
        public string cari_kod_prefix { get; set; }

        /// <summary>
        /// cari_hareket_tipi - Hareket tipi (enum_cari_hareket_tipi)
        /// </summary>
        public int cari_hareket_tipi { get; set; }

        /// <summary>
        /// cari_cari_tipi - Cari tipi (enum_cari_tipi)
        /// </summary>
        public int cari_cari_tipi { get; set; }

        /// <summary>
        /// cari_doviz_cinsi - Ana doviz cinsi
        /// </summary>
        public int cari_doviz_cinsi { get; set; }

        /// <summary>
        /// cari_doviz_cinsi1 - Alternatif doviz cinsi 1
        /// </summary>
        public int cari_doviz_cinsi1 { get; set; }

        /// <summary>
        /// cari_doviz_cinsi2 - Alternatif doviz cinsi 2
        /// </summary>
        public int cari_doviz_cinsi2 { get; set; }

        /// <summary>
        /// cari_satis_fk - Satis fiyat listesi no
        /// </summary>
        public int cari_satis_fk { get; set; }

        /// <summary>
        /// cari_odemeplan_no - Odeme plani no
        /// </summary>
        public int cari_odemeplan_no { get; set; }

        /// <summary>
        /// cari_sevk_adres_no - Sevk adresi no
        /// </summary>
        public int cari_sevk_adres_no { get; set; }

        /// <summary>
        /// cari_VarsayilanGirisDepo - Varsayilan giris depo no
        /// </summary>
        public int cari_VarsayilanGirisDepo { get; set; }

        /// <summary>
        /// cari_VarsayilanCikisDepo - Varsayilan cikis depo no
        /// </summary>
        public int cari_VarsayilanCikisDepo { get; set; }

        /// <summary>
        /// cari_vade_fark_yuz2 - Vade farki yuzdesi 2 (ziyarette izin verilen mesafe olarak da kullanilir)
        /// </summary>
        public double cari_vade_fark_yuz2 { get; set; }

        public List<CariAdres> CariAdresleri { get; set; }

        public List<CariYetkili> CariYetkilileri { get; set; }

        public Cari()
        {
            cari_kod = "";
            cari_unvan1 = "";
            cari_unvan2 = "";
            cari_vdaire_adi = "";
            cari_vdaire_no = "";
            cari_VergiKimlikNo = "";
            cari_satis_isk_kod = "";
            cari_sektor_kodu = "";
            cari_bolge_kodu = "";
            cari_grup_kodu = "";
            cari_temsilci_kodu = "";
            cari_CepTel = "";
            cari_Email = "";
            cari_wwwadresi = "";
            cari_Ana_cari_kodu = "";
            cari_kod_prefix = "";
            CariAdresleri = new List<CariAdres>();
            CariYetkilileri = new List<CariYetkili>();
        }

        public static byte[] WriteToByteArray(Cari toSerialize, int versiyon)
        {
            MemoryStream ms = new MemoryStream();
            WriteToBinaryWriter(toSerialize, new BinaryWriter(ms), versiyon);
            return ms.ToArray();
        }

        /// <summary>
        /// The order of these writes is the format; ReadFromBinaryReader reads them back in the same order.
        /// </summary>
        public static void WriteToBinaryWriter(Cari toWrite, BinaryWriter writer, int versiyon)
        {
            writer.Write(1);
            writer.Write(toWrite.cari_kod ?? "");
            writer.Write(toWrite.cari_unvan1 ?? "");
            writer.Write(toWrite.cari_unvan2 ?? "");
            writer.Write(toWrite.cari_vdaire_adi ?? "");
            writer.Write(toWrite.cari_vdaire_no ?? "");
            writer.Write(toWrite.cari_VergiKimlikNo ?? "");
            writer.Write(toWrite.cari_satis_isk_kod ?? "");
            writer.Write(toWrite.cari_sektor_kodu ?? "");
            writer.Write(toWrite.cari_bolge_kodu ?? "");
            writer.Write(toWrite.cari_grup_kodu ?? "");
            writer.Write(toWrite.cari_temsilci_kodu ?? "");
            writer.Write(toWrite.cari_CepTel ?? "");
            writer.Write(toWrite.cari_Email ?? "");
            writer.Write(toWrite.cari_wwwadresi ?? "");
            writer.Write(toWrite.cari_Ana_cari_kodu ?? "");
            writer.Write(toWrite.cari_kod_prefix ?? "");
            writer.Write(toWrite.cari_hareket_tipi);
            writer.Write(toWrite.cari_cari_tipi);
            writer.Write(toWrite.cari_doviz_cinsi);
            writer.Write(toWrite.cari_doviz_cinsi1);
            writer.Write(toWrite.cari_doviz_cinsi2);
            writer.Write(toWrite.cari_satis_fk);
            writer.Write(toWrite.cari_odemeplan_no);
            writer.Write(toWrite.cari_sevk_adres_no);
            writer.Write(toWrite.cari_VarsayilanGirisDepo);
            writer.Write(toWrite.cari_VarsayilanCikisDepo);
            writer.Write(toWrite.cari_vade_fark_yuz2);
            writer.Write(toWrite.CariAdresleri.Count);
            foreach (CariAdres adres in toWrite.CariAdresleri) CariAdres.WriteToBinaryWriter(adres, writer, 1);
            writer.Write(toWrite.CariYetkilileri.Count);
            foreach (CariYetkili yetkili in toWrite.CariYetkilileri) CariYetkili.WriteToBinaryWriter(yetkili, writer, 1);
        }

        public static Cari ReadFromByteArray(byte[] from)
        {
            using (MemoryStream ms = new MemoryStream(from))
                return ReadFromBinaryReader(new BinaryReader(ms));
        }

        public static Cari ReadFromBinaryReader(BinaryReader reader)
        {
            reader.ReadInt32();
            Cari cari = new Cari();
            cari.cari_kod = reader.ReadString();
            cari.cari_unvan1 = reader.ReadString();
            cari.cari_unvan2 = reader.ReadString();
            cari.cari_vdaire_adi = reader.ReadString();
            cari.cari_vdaire_no = reader.ReadString();
            cari.cari_VergiKimlikNo = reader.ReadString();
            cari.cari_satis_isk_kod = reader.ReadString();
            cari.cari_sektor_kodu = reader.ReadString();
            cari.cari_bolge_kodu = reader.ReadString();
            cari.cari_grup_kodu = reader.ReadString();
            cari.cari_temsilci_kodu = reader.ReadString();
            cari.cari_CepTel = reader.ReadString();
            cari.cari_Email = reader.ReadString();
            cari.cari_wwwadresi = reader.ReadString();
            cari.cari_Ana_cari_kodu = reader.ReadString();
            cari.cari_kod_prefix = reader.ReadString();
            cari.cari_hareket_tipi = reader.ReadInt32();
            cari.cari_cari_tipi = reader.ReadInt32();
            cari.cari_doviz_cinsi = reader.ReadInt32();
            cari.cari_doviz_cinsi1 = reader.ReadInt32();
            cari.cari_doviz_cinsi2 = reader.ReadInt32();
            cari.cari_satis_fk = reader.ReadInt32();
            cari.cari_odemeplan_no = reader.ReadInt32();
            cari.cari_sevk_adres_no = reader.ReadInt32();
            cari.cari_VarsayilanGirisDepo = reader.ReadInt32();
            cari.cari_VarsayilanCikisDepo = reader.ReadInt32();
            cari.cari_vade_fark_yuz2 = reader.ReadDouble();
            int adres_sayisi = reader.ReadInt32();
            for (int i = 0; i < adres_sayisi; i++) cari.CariAdresleri.Add(CariAdres.ReadFromBinaryReader(reader));
            int yetkili_sayisi = reader.ReadInt32();
            for (int i = 0; i < yetkili_sayisi; i++) cari.CariYetkilileri.Add(CariYetkili.ReadFromBinaryReader(reader));
            return cari;
        }
    }
}
