/*
 * Read-only SQLite queries for customer (cari) accounts: the full card with addresses and
 * contacts, single card columns, balances, open receivables, unbilled dispatch notes, open orders,
 * unpaid cheques, guarantees, visit checks and the filtered selection list. Each query opens a
 * command on AppBase.GetDbConnectionSync(), binds inputs as parameters, and maps rows through the
 * Read helpers. Those helpers' column indexes must stay in step with CariKolonlari, AdresKolonlari
 * and the contact SELECTs. Movement queries share the HareketFiltresi text and the
 * HareketParametreleri binding, where -1 or a 0 flag turns a filter off. Every query method
 * catches all exceptions and returns its default or whatever it had built so far.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.CariHesaplar.CariAdresleri;
using Fenvelia.Mikro.CariHesaplar.CariEkstresi;
using Fenvelia.Mikro.CariHesaplar.CariTeminatBilgileri;
using Fenvelia.Mikro.CariHesaplar.CariYetkilileri;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Utility;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.CariHesaplar
{
    public static class CariSqlite
    {
        /// <summary>
        /// This order is the index order ReadCari reads, 0 to 25; adding or moving a column here
        /// needs the same change there.
        /// </summary>
        private const string CariKolonlari = "cari_kod,cari_unvan1,cari_unvan2,cari_vdaire_adi,cari_vdaire_no,cari_VergiKimlikNo,cari_satis_isk_kod,cari_sektor_kodu,cari_bolge_kodu,cari_grup_kodu,cari_temsilci_kodu,cari_CepTel,cari_EMail,cari_wwwadresi,cari_Ana_cari_kodu,cari_hareket_tipi,cari_cari_tipi,cari_doviz_cinsi,cari_doviz_cinsi1,cari_doviz_cinsi2,cari_satis_fk,cari_odemeplan_no,cari_sevk_adres_no,cari_VarsayilanGirisDepo,cari_VarsayilanCikisDepo,cari_vade_fark_yuz2";

        /// <summary>
        /// This order matches ReadAdres offsets bas to bas+15, and AdresKolonlariOnEkli reuses it.
        /// </summary>
        private const string AdresKolonlari = "adr_cari_kod,adr_adres_no,adr_cadde,adr_sokak,adr_posta_kodu,adr_ilce,adr_il,adr_ulke,adr_tel_ulke_kodu,adr_tel_bolge_kodu,adr_tel_no1,adr_tel_no2,adr_tel_faxno,adr_ozel_not,adr_gps_enlem,adr_gps_boylam";

        //  ==============================  GET METHODS  ==============================//

        /// <summary>
        /// Cari kaydi, adresleri ve yetkilileri ile. Temsilci adreslere gore calisiyorsa (temsilci_cari_kart_mi
        /// false) ve personel kodu verildiyse yalniz o temsilcinin adresleri gelir. Bulunamazsa bos bir Cari doner.
        /// </summary>
        public static Cari GetCariByCariKod(string cari_kod, bool temsilci_cari_kart_mi, string cari_personel_kodu)
        {
            // Remains an empty Cari with cari_kod "" if the code is not found or the first query
            // throws.
            Cari cari = new Cari();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT " + CariKolonlari + " FROM CARI_HESAPLAR WHERE cari_kod=@cari_kod";
                    command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.Read())
                    {
                        cari = ReadCari(sqliteReader);
                    }
                    sqliteReader.Close();
                }

                // Returns before the address and contact queries when no card row was read.
                if (cari.cari_kod == "") return cari;

                // Example: temsilci_cari_kart_mi false with personel "T1" adds AND
                // adr_temsilci_kodu=@personel. Passing true, or an empty personel code, loads
                // every address of the customer.
                bool sadece_temsilci_adresleri = !temsilci_cari_kart_mi && !string.IsNullOrEmpty(cari_personel_kodu);
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT " + AdresKolonlari + " FROM CARI_HESAP_ADRESLERI WHERE adr_cari_kod=@cari_kod" +
                        (sadece_temsilci_adresleri ? " AND adr_temsilci_kodu=@personel" : "") + " ORDER BY adr_adres_no";
                    command.Parameters.AddWithValue("@cari_kod", cari.cari_kod);
                    // Bound in every case; the SQL only references it when the representative
                    // filter was added.
                    command.Parameters.AddWithValue("@personel", cari_personel_kodu ?? "");

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        CariAdres adres = ReadAdres(sqliteReader, 0);
                        // Every loaded address is stamped with the customer's cari_unvan1.
                        adres.CariUnvan = cari.cari_unvan1;
                        cari.CariAdresleri.Add(adres);
                    }
                    sqliteReader.Close();
                }

                // Contacts are read after addresses so each can be linked to an address already in
                // CariAdresleri by adres number.
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // Column order here matches ReadYetkili; rows come sorted by first name, then
                    // last name.
                    command.CommandText = "SELECT mye_Guid,mye_cari_kod,mye_adres_no,mye_isim,mye_soyisim,mye_unvan,mye_hitap,mye_cep_telno,mye_email_adres FROM CARI_HESAP_YETKILILERI WHERE mye_cari_kod=@cari_kod ORDER BY mye_isim,mye_soyisim";
                    command.Parameters.AddWithValue("@cari_kod", cari.cari_kod);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        CariYetkili yetkili = ReadYetkili(sqliteReader);
                        // Yetkilinin adresi, carinin yuklenen adreslerinden; yoksa bos adres kalir.
                        foreach (CariAdres adres in cari.CariAdresleri)
                        {
                            if (adres.adr_adres_no == yetkili.mye_adres_no) { yetkili.Adres = adres; break; }
                        }
                        cari.CariYetkilileri.Add(yetkili);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            return cari;
        }

        /// <summary>
        /// Returns "" when the code has no row or the column is NULL, as do GetCariSifre and
        /// GetYazBozTahtasi.
        /// </summary>
        public static string GetCariUnvan1(string cari_kod)
        {
            return GetCariString("cari_unvan1", cari_kod);
        }

        public static string GetCariSifre(string cari_kod)
        {
            return GetCariString("cari_sifre", cari_kod);
        }

        /// <summary>
        /// Carinin yaz-boz tahtasi notu
        /// </summary>
        public static string GetYazBozTahtasi(string cari_kod)
        {
            return GetCariString("cari_yazboz_tahtasi", cari_kod);
        }

        public static bool GetKilitliMi(string cari_kod)
        {
            // Any nonzero stored value counts as locked; a missing row or NULL reads as 0, so
            // false.
            return GetCariDouble("cari_kilitli", cari_kod) != 0;
        }

        public static bool GetEFaturaCarisiMi(string cari_kod)
        {
            // Same rule as GetKilitliMi: nonzero means true, and a missing customer means false.
            return GetCariDouble("cari_efatura_fl", cari_kod) != 0;
        }

        public static bool GetEIrsaliyeCarisiMi(string cari_kod)
        {
            // Nonzero means true; a missing row, NULL or a failed query gives false.
            return GetCariDouble("cari_eirsaliye_fl", cari_kod) != 0;
        }

        /// <summary>
        /// Hal komisyonu yuzdesi (promosyonlarda cari hedef miktari olarak kullanilir)
        /// </summary>
        public static double GetHalKomYuzdesi(string cari_kod)
        {
            // Returns 0 when the customer or the value is missing.
            return GetCariDouble("cari_hal_kom_yuzdesi", cari_kod);
        }

        /// <summary>
        /// POS ongorulen pesinat yuzdesi (promosyonlarda bedelsiz urun miktari olarak kullanilir)
        /// </summary>
        public static double GetPosOngorulenPesinatYuzdesi(string cari_kod)
        {
            // Returns 0 when the customer or the value is missing.
            return GetCariDouble("cari_pos_ongpesyuzde", cari_kod);
        }

        public static CariYetkili GetCariYetkili(Guid mye_Guid)
        {
            // An unknown Guid, or a failed query, leaves this fresh CariYetkili as the result.
            CariYetkili yetkili = new CariYetkili();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT mye_Guid,mye_cari_kod,mye_adres_no,mye_isim,mye_soyisim,mye_unvan,mye_hitap,mye_cep_telno,mye_email_adres FROM CARI_HESAP_YETKILILERI WHERE mye_Guid=@mye_Guid";
                    command.Parameters.AddWithValue("@mye_Guid", mye_Guid);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.Read())
                    {
                        yetkili = ReadYetkili(sqliteReader);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            return yetkili;
        }

        /// <summary>
        /// Carinin bakiyesi (borc - alacak). Gruplar, firma ve sube -1 ise hepsi; sorumluluk merkezi detayli ise
        /// yalniz o merkezin hareketleri. ozet_tablodan_oku ise CARI_HESAP_HAREKETLERI_OZET toplamlarindan okunur.
        /// </summary>
        public static double GetBakiye(string cari_kod, int grupno, int firmano, int subeno, bool srm_detayli, string srm_kodu, bool ozet_tablodan_oku)
        {
            string sorgu;
            // The summary table keeps separate debit and credit sums, so the balance is
            // SUM(borc-alacak) over cho_Cinsi=0 rows; this form has no project filter.
            if (ozet_tablodan_oku)
            {
                sorgu = "SELECT IFNULL(SUM(cho_Ana_Borc-cho_Ana_Alacak),0) FROM CARI_HESAP_HAREKETLERI_OZET WHERE cho_Cinsi=0 AND cho_CariKodu=@cari_kod" +
                    " AND (@grupno=-1 OR cho_GrupNo=@grupno) AND (@firmano=-1 OR cho_firmano=@firmano) AND (@subeno=-1 OR cho_subeno=@subeno)" +
                    " AND (@srm_detayli=0 OR cho_SrmMerkezi=@srm_kodu)";
            }
            else
            {
                // cha_tip 0 adds cha_meblag and any other type subtracts it. Example: debits 500
                // and 200 with a credit of 300 give 400. IFNULL turns "no matching movement" into
                // 0.
                sorgu = "SELECT IFNULL(SUM(CASE WHEN cha_tip=0 THEN cha_meblag ELSE -cha_meblag END),0) FROM CARI_HESAP_HAREKETLERI WHERE " + HareketFiltresi;
            }

            double bakiye = 0;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    // Both query forms use names bound here; project filtering is always off for
                    // the balance because false and "" are passed.
                    HareketParametreleri(command, cari_kod, grupno, firmano, subeno, srm_detayli, srm_kodu, false, "");
                    object sonuc = command.ExecuteScalar();
                    // A NULL or missing scalar, or any exception, leaves the balance at 0.
                    if (sonuc != null && sonuc != DBNull.Value) bakiye = Convert.ToDouble(sonuc);
                }
            }
            catch { }
            return bakiye;
        }

        /// <summary>
        /// Carilere verilebilecek satis iskonto kodlari (ISKONTO_TANIMLARI), KOD/TEXT olarak
        /// </summary>
        public static GenelListArray GetCariIskontoGruplari()
        {
            // genel_list keeps the isk_kod order of the query; a failed query gives an empty array
            // object.
            GenelListArray result = new GenelListArray();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT isk_kod,isk_isim FROM ISKONTO_TANIMLARI ORDER BY isk_kod";

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        GenelList item = new GenelList();
                        item.Kod = sqliteReader.GetSafeString(0);
                        item.Text = sqliteReader.GetSafeString(1);
                        result.genel_list.Add(item);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Bakiyeyi olusturan, henuz tahsil edilmemis borc hareketleri: en yeni borclardan geriye dogru, toplamlari
        /// bakiyeyi karsilayana kadar alinir; en eski alinan borcun yalniz kalan kismi acik sayilir. Vade sirasiyla doner.
        /// Bakiye sifir veya alacak ise liste bostur.
        /// </summary>
        public static List<CariEkstre> GetYapilacakTahsilatlar(string cari_kod, double bakiye, int grupno, int firmano, int subeno, bool srm_detayli, string srm_kodu, bool proje_detayli, string proje_kodu)
        {
            List<CariEkstre> result = new List<CariEkstre>();
            // A zero or credit balance has no open debt to spread, so the query is skipped.
            if (bakiye <= 0) return result;

            // Only debit movements (cha_tip 0) are read, newest first, so the most recent debts
            // are the ones counted as still open.
            string sorgu = "SELECT cha_tarihi,cha_evrakno_seri,cha_evrakno_sira,cha_evrak_tip,cha_meblag,cha_vade,cha_d_cins FROM CARI_HESAP_HAREKETLERI WHERE " +
                HareketFiltresi + " AND cha_tip=0 ORDER BY cha_tarihi DESC,cha_evrakno_sira DESC";

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    HareketParametreleri(command, cari_kod, grupno, firmano, subeno, srm_detayli, srm_kodu, proje_detayli, proje_kodu);

                    // kalan is the part of the balance not yet matched to a debit row.
                    double kalan = bakiye;
                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    // The 0.005 threshold stops on a leftover smaller than half a hundredth of a
                    // unit instead of adding a near-zero row. Reading also stops when the debits
                    // run out, leaving any rest of the balance unassigned.
                    while (kalan > 0.005 && sqliteReader.Read())
                    {
                        CariEkstre item = new CariEkstre();
                        item.cha_tarihi = sqliteReader.GetSafeDateTime(0);
                        item.cha_evrakno_seri = sqliteReader.GetSafeString(1);
                        item.cha_evrakno_sira = sqliteReader.GetSafeInt(2);
                        item.cha_evrak_tip = (enum_cha_evrak_tip)sqliteReader.GetSafeInt(3);
                        item.cha_tip = enum_cha_tip.BORC;
                        double meblag = sqliteReader.GetSafeDouble(4);
                        // Example with balance 150 and debits 100 then 80. The first row takes
                        // 100, leaving kalan 50 and Bakiye 100. The second takes min(80,50)=50,
                        // leaving kalan 0 and Bakiye 150, and the loop ends.
                        item.cha_meblag = Math.Min(meblag, kalan);
                        item.VadeTarihi = sqliteReader.GetSafeDateTime(5);
                        item.DovizCinsi = sqliteReader.GetSafeInt(6);
                        kalan -= item.cha_meblag;
                        // Bakiye is the running total covered so far in newest-first read order,
                        // not in the due-date order the list ends up in.
                        item.Bakiye = bakiye - kalan;
                        result.Add(item);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            // Re-sorts the collected rows by due date, ascending; this also runs when reading
            // stopped early on an error.
            result.Sort((a, b) => a.VadeTarihi.CompareTo(b.VadeTarihi));
            return result;
        }

        /// <summary>
        /// Faturalanmamis satis irsaliyelerinin (sth_evraktip 1, fatura baglantisi bos) vergili tutari. Grup 0, 1, 2
        /// carinin ana ve alternatif doviz cinslerinden birinin hareketlerini toplar; -1 hepsini.
        /// </summary>
        public static double GetFaturalasmamisIrsaliyeTutari(string cari_kod, int doviz_cinsi0, int doviz_cinsi1, int doviz_cinsi2, int grupno = -1, int firmano = -1, int subeno = -1, bool srm_detayli = false, string srm_kodu = "")
        {
            // Example: grupno 1 with doviz_cinsi1 2 filters on sth_har_doviz_cinsi=2. Any grupno
            // other than 0, 1 or 2 gives -1, which the SQL treats as every currency.
            int doviz = grupno == 0 ? doviz_cinsi0 : grupno == 1 ? doviz_cinsi1 : grupno == 2 ? doviz_cinsi2 : -1;
            // Each line counts as amount minus the six discounts plus tax.
            // IFNULL(sth_fat_uid,'')='' keeps lines with no invoice link, and sth_tip=1 with
            // sth_evraktip=1 restricts the movement and document type.
            string sorgu = "SELECT IFNULL(SUM(sth_tutar-sth_iskonto1-sth_iskonto2-sth_iskonto3-sth_iskonto4-sth_iskonto5-sth_iskonto6+sth_vergi),0) FROM STOK_HAREKETLERI" +
                " WHERE sth_cari_kodu=@cari_kod AND sth_tip=1 AND sth_evraktip=1 AND IFNULL(sth_fat_uid,'')=''" +
                " AND (@doviz=-1 OR sth_har_doviz_cinsi=@doviz) AND (@firmano=-1 OR sth_firmano=@firmano) AND (@subeno=-1 OR sth_subeno=@subeno)" +
                " AND (@srm_detayli=0 OR sth_stok_srm_merkezi=@srm_kodu)";
            double tutar = 0;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
                    command.Parameters.AddWithValue("@doviz", doviz);
                    command.Parameters.AddWithValue("@firmano", firmano);
                    command.Parameters.AddWithValue("@subeno", subeno);
                    command.Parameters.AddWithValue("@srm_detayli", srm_detayli ? 1 : 0);
                    command.Parameters.AddWithValue("@srm_kodu", srm_kodu ?? "");
                    object sonuc = command.ExecuteScalar();
                    // A NULL scalar or any exception leaves the total at 0.
                    if (sonuc != null && sonuc != DBNull.Value) tutar = Convert.ToDouble(sonuc);
                }
            }
            catch { }
            return tutar;
        }

        /// <summary>
        /// Acik satis siparislerinin (kapatilmamis, teslim edilmemis miktar) vergili tutari
        /// </summary>
        public static double GetKarsilanmamisSiparisTutari(string cari_kod)
        {
            // Each open line is prorated by its undelivered share: net 1000 with sip_miktar 10 and
            // sip_teslim_miktar 4 counts 1000*(10-4)/10 = 600. The CASE returns 0 when sip_miktar
            // is 0, so the division never runs on zero.
            string sorgu = "SELECT IFNULL(SUM(CASE WHEN sip_miktar=0 THEN 0 ELSE (sip_tutar-sip_iskonto_1-sip_iskonto_2-sip_iskonto_3-sip_iskonto_4-sip_iskonto_5-sip_iskonto_6+sip_vergi)*(sip_miktar-sip_teslim_miktar)/sip_miktar END),0)" +
                " FROM SIPARISLER WHERE sip_musteri_kod=@cari_kod AND sip_tip=0 AND sip_kapat_fl=0 AND sip_miktar>sip_teslim_miktar";
            double tutar = 0;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
                    object sonuc = command.ExecuteScalar();
                    // No matching order gives 0 through IFNULL, and an exception also leaves 0.
                    if (sonuc != null && sonuc != DBNull.Value) tutar = Convert.ToDouble(sonuc);
                }
            }
            catch { }
            return tutar;
        }

        /// <summary>
        /// Carinin odenmemis cek tutari: vadesi, bugunden risk_suresi gun oncesinden sonra olan cekler. imza Kendisi
        /// carinin kendi cekleri, Musterisi carinin verdigi musteri cekleri, Tumu hepsi.
        /// </summary>
        public static double GetOdenmemisCekTutari(Cari cari, int risk_suresi, enum_sck_imza imza)
        {
            // Sums the unpaid part, sck_tutar minus sck_odenen, of sck_tip 0 documents owned by
            // the customer. An @imza value of -1 matches every signature.
            string sorgu = "SELECT IFNULL(SUM(sck_tutar-sck_odenen),0) FROM ODEME_EMIRLERI WHERE sck_tip=0 AND sck_sahip_cari_kodu=@cari_kod" +
                " AND (@imza=-1 OR sck_imza=@imza) AND sck_tutar>sck_odenen AND sck_vade>=@vade_baslangic";
            double tutar = 0;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    // A null Cari is searched as "", so it simply matches no owner code.
                    command.Parameters.AddWithValue("@cari_kod", cari == null ? "" : cari.cari_kod);
                    command.Parameters.AddWithValue("@imza", (int)imza);
                    // Example: risk_suresi 30 keeps cheques due on or after the date 30 days
                    // before today. Date drops the time of day, so the boundary is midnight.
                    command.Parameters.AddWithValue("@vade_baslangic", DateTime.Now.Date.AddDays(-risk_suresi));
                    object sonuc = command.ExecuteScalar();
                    if (sonuc != null && sonuc != DBNull.Value) tutar = Convert.ToDouble(sonuc);
                }
            }
            catch { }
            return tutar;
        }

        /// <summary>
        /// Carinin teminatlari, tipe gore toplanmis. firmano -1 tum firmalar.
        /// </summary>
        public static CariTeminatlari GetTeminatTutari(string cari_kod, int firmano)
        {
            CariTeminatlari teminatlar = new CariTeminatlari();
            // cari_kod is set before querying, so even after a failure the result names the
            // requested customer.
            teminatlar.cari_kod = cari_kod ?? "";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // One row per guarantee type; TeminatEkle receives each type together with its
                    // summed amount.
                    command.CommandText = "SELECT ctm_teminat_tipi,IFNULL(SUM(ctm_tutari),0) FROM CARI_HESAP_TEMINATLARI WHERE ctm_cari_kodu=@cari_kod AND (@firmano=-1 OR ctm_firmano=@firmano) GROUP BY ctm_teminat_tipi";
                    command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
                    command.Parameters.AddWithValue("@firmano", firmano);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        teminatlar.TeminatEkle((enum_cari_teminat_tipleri)sqliteReader.GetSafeInt(0), sqliteReader.GetSafeDouble(1));
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            return teminatlar;
        }

        /// <summary>
        /// Temsilci carinin bu adresini verilen gun ziyaret etmis mi (_ZIYARET_HAREKETLERI)
        /// </summary>
        public static bool GetZiyaretEdilmisMi(string temsilci_kodu, string cari_kod, int adres_no, DateTime tarih)
        {
            // Stays false if the query throws.
            bool sonuc = false;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // date() on both sides compares only the calendar day, so a visit at any time
                    // that day counts.
                    command.CommandText = "SELECT COUNT(*) FROM _ZIYARET_HAREKETLERI WHERE zyrt_Temsilci_Kodu=@temsilci AND zyrt_Cari_Kodu=@cari_kod AND zyrt_Cari_Adres_No=@adres_no AND date(zyrt_Tarihi)=date(@tarih)";
                    command.Parameters.AddWithValue("@temsilci", temsilci_kodu ?? "");
                    command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
                    command.Parameters.AddWithValue("@adres_no", adres_no);
                    // Bound as yyyy-MM-dd text, so the time part of tarih plays no role.
                    command.Parameters.AddWithValue("@tarih", tarih.ToString("yyyy-MM-dd"));
                    // True when at least one matching visit row exists.
                    sonuc = Convert.ToInt64(command.ExecuteScalar()) > 0;
                }
            }
            catch { }
            return sonuc;
        }

        /// <summary>
        /// Cari secimi listesi. secenek AktifGrup, AktifBolge, AktifSektor aktif_kod ile; Temsilci ise
        /// cari_personel_kodlari (virgulle ayrilmis) ile suzer: temsilci_cari_kart_mi_adres_mi 1 ise cari kartindaki,
        /// degilse adreslerdeki temsilci koduna bakilir. Arama kod ve unvanlarda, buyuk/kucuk harf ayirmadan yapilir.
        /// </summary>
        public static List<CariListItem> GetCariListItems(string arama, enum_CariListelemeSecenekleri secenek, string aktif_kod, string cari_personel_kodlari, int temsilci_cari_kart_mi_adres_mi, CariSiralamaSekli siralama, bool sadece_acik_siparisi_olanlar)
        {
            List<CariListItem> result = new List<CariListItem>();
            // WHERE 1=1 lets each optional filter below be appended with AND.
            string sorgu = "SELECT cari_kod,cari_unvan1,cari_unvan2,cari_cari_tipi,cari_hareket_tipi,cari_doviz_cinsi,cari_doviz_cinsi1,cari_doviz_cinsi2 FROM CARI_HESAPLAR WHERE 1=1";

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    if (!string.IsNullOrEmpty(arama))
                    {
                        sorgu += " AND (UPPER(cari_kod) LIKE @arama OR UPPER(cari_unvan1) LIKE @arama OR UPPER(cari_unvan2) LIKE @arama)";
                        // The search text is uppercased here and the columns with UPPER in SQL.
                        // Wrapping it in % makes it a substring match on code, title 1 or title 2.
                        command.Parameters.AddWithValue("@arama", "%" + arama.ToUpper() + "%");
                    }
                    // Any secenek value not listed adds no extra filter.
                    switch (secenek)
                    {
                        case enum_CariListelemeSecenekleri.AktifGrup:
                            sorgu += " AND cari_grup_kodu=@aktif_kod";
                            break;
                        case enum_CariListelemeSecenekleri.AktifBolge:
                            sorgu += " AND cari_bolge_kodu=@aktif_kod";
                            break;
                        case enum_CariListelemeSecenekleri.AktifSektor:
                            sorgu += " AND cari_sektor_kodu=@aktif_kod";
                            break;
                        case enum_CariListelemeSecenekleri.Temsilci:
                            List<string> kodlar = new List<string>();
                            int i = 0;
                            // Parameters are numbered by usable codes only, so "A,,B" binds
                            // @personel0='A' and @personel1='B'.
                            foreach (string kod in (cari_personel_kodlari ?? "").Split(','))
                            {
                                if (kod.Trim() == "") continue;
                                kodlar.Add("@personel" + i);
                                command.Parameters.AddWithValue("@personel" + i, kod.Trim());
                                i++;
                            }
                            // With no usable code the filter becomes IN (''), so only customers
                            // whose representative code is empty match, not every customer.
                            if (kodlar.Count == 0) kodlar.Add("''");
                            string liste = string.Join(",", kodlar);
                            // A value of 1 checks the representative on the customer card. Any
                            // other value requires at least one of the customer's addresses to be
                            // assigned to one of the codes.
                            sorgu += temsilci_cari_kart_mi_adres_mi == 1
                                ? " AND cari_temsilci_kodu IN (" + liste + ")"
                                : " AND EXISTS (SELECT 1 FROM CARI_HESAP_ADRESLERI WHERE adr_cari_kod=cari_kod AND adr_temsilci_kodu IN (" + liste + "))";
                            break;
                    }
                    // Bound unconditionally; only the group, region and sector cases reference it.
                    command.Parameters.AddWithValue("@aktif_kod", aktif_kod ?? "");
                    if (sadece_acik_siparisi_olanlar)
                    {
                        // Keeps customers with at least one order line that is not closed and not
                        // fully delivered.
                        sorgu += " AND EXISTS (SELECT 1 FROM SIPARISLER WHERE sip_musteri_kod=cari_kod AND sip_kapat_fl=0 AND sip_miktar>sip_teslim_miktar)";
                    }
                    // The ORDER BY text comes only from the fixed strings of SiralamaKolonu, never
                    // from caller input.
                    sorgu += " ORDER BY " + SiralamaKolonu(siralama);
                    command.CommandText = sorgu;

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        CariListItem item = new CariListItem();
                        item.cari_kod = sqliteReader.GetSafeString(0);
                        item.cari_unvan1 = sqliteReader.GetSafeString(1);
                        item.cari_unvan2 = sqliteReader.GetSafeString(2);
                        item.cari_tipi = (enum_cari_tipi)sqliteReader.GetSafeInt(3);
                        item.cari_hareket_tipi = (enum_cari_hareket_tipi)sqliteReader.GetSafeInt(4);
                        // The three currency codes are read in card order into cari_doviz_cinsi0,
                        // 1 and 2.
                        item.cari_doviz_cinsi0 = sqliteReader.GetSafeInt(5);
                        item.cari_doviz_cinsi1 = sqliteReader.GetSafeInt(6);
                        item.cari_doviz_cinsi2 = sqliteReader.GetSafeInt(7);
                        result.Add(item);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            // If reading throws midway, the rows read up to that point are returned.
            return result;
        }

        //  ==============================  HELPERS  ==============================//

        /// <summary>
        /// Cari hareket filtresi: cari hesap hareketleri (cha_cari_cins 0) icin grup, firma, sube -1 ise hepsi.
        /// </summary>
        private const string HareketFiltresi = "cha_cari_cins=0 AND cha_kod=@cari_kod AND (@grupno=-1 OR cha_grupno=@grupno)" +
            " AND (@firmano=-1 OR cha_firmano=@firmano) AND (@subeno=-1 OR cha_subeno=@subeno)" +
            " AND (@srm_detayli=0 OR cha_srmrkkodu=@srm_kodu) AND (@proje_detayli=0 OR cha_projekodu=@proje_kodu)";

        /// <summary>
        /// Binds every name HareketFiltresi uses. Booleans become 1 or 0 and null strings become
        /// "", so -1 or 0 switches a filter off inside the SQL.
        /// </summary>
        private static void HareketParametreleri(SqliteCommand command, string cari_kod, int grupno, int firmano, int subeno, bool srm_detayli, string srm_kodu, bool proje_detayli, string proje_kodu)
        {
            command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
            command.Parameters.AddWithValue("@grupno", grupno);
            command.Parameters.AddWithValue("@firmano", firmano);
            command.Parameters.AddWithValue("@subeno", subeno);
            command.Parameters.AddWithValue("@srm_detayli", srm_detayli ? 1 : 0);
            command.Parameters.AddWithValue("@srm_kodu", srm_kodu ?? "");
            command.Parameters.AddWithValue("@proje_detayli", proje_detayli ? 1 : 0);
            command.Parameters.AddWithValue("@proje_kodu", proje_kodu ?? "");
        }

        private static string SiralamaKolonu(CariSiralamaSekli siralama)
        {
            // Mesafe, rota_sirasi and CariKodu all fall to the default cari_kod ascending order.
            switch (siralama)
            {
                case CariSiralamaSekli.CariKoduAzalan: return "cari_kod DESC";
                case CariSiralamaSekli.Unvan1: return "cari_unvan1";
                case CariSiralamaSekli.Unvan1Azalan: return "cari_unvan1 DESC";
                case CariSiralamaSekli.Unvan2: return "cari_unvan2";
                case CariSiralamaSekli.Unvan2Azalan: return "cari_unvan2 DESC";
                default: return "cari_kod";
            }
        }

        /// <summary>
        /// The column name goes into the SQL text itself, so kolon must be a CARI_HESAPLAR column;
        /// the callers here pass fixed names. No row or NULL gives "", and any other value is
        /// converted with ToString.
        /// </summary>
        private static string GetCariString(string kolon, string cari_kod)
        {
            string deger = "";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT " + kolon + " FROM CARI_HESAPLAR WHERE cari_kod=@cari_kod";
                    command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
                    object sonuc = command.ExecuteScalar();
                    if (sonuc != null && sonuc != DBNull.Value) deger = sonuc.ToString();
                }
            }
            catch { }
            return deger;
        }

        private static double GetCariDouble(string kolon, string cari_kod)
        {
            double deger = 0;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT " + kolon + " FROM CARI_HESAPLAR WHERE cari_kod=@cari_kod";
                    command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
                    object sonuc = command.ExecuteScalar();
                    if (sonuc != null && sonuc != DBNull.Value) deger = Convert.ToDouble(sonuc);
                }
            }
            catch { }
            return deger;
        }

        /// <summary>
        /// Reads by position in CariKolonlari order, so the reader must come from a SELECT of
        /// exactly those columns.
        /// </summary>
        internal static Cari ReadCari(SqliteDataReader r)
        {
            Cari cari = new Cari();
            cari.cari_kod = r.GetSafeString(0);
            cari.cari_unvan1 = r.GetSafeString(1);
            cari.cari_unvan2 = r.GetSafeString(2);
            cari.cari_vdaire_adi = r.GetSafeString(3);
            cari.cari_vdaire_no = r.GetSafeString(4);
            cari.cari_VergiKimlikNo = r.GetSafeString(5);
            cari.cari_satis_isk_kod = r.GetSafeString(6);
            cari.cari_sektor_kodu = r.GetSafeString(7);
            cari.cari_bolge_kodu = r.GetSafeString(8);
            cari.cari_grup_kodu = r.GetSafeString(9);
            cari.cari_temsilci_kodu = r.GetSafeString(10);
            cari.cari_CepTel = r.GetSafeString(11);
            cari.cari_Email = r.GetSafeString(12);
            cari.cari_wwwadresi = r.GetSafeString(13);
            cari.cari_Ana_cari_kodu = r.GetSafeString(14);
            cari.cari_hareket_tipi = r.GetSafeInt(15);
            cari.cari_cari_tipi = r.GetSafeInt(16);
            cari.cari_doviz_cinsi = r.GetSafeInt(17);
            cari.cari_doviz_cinsi1 = r.GetSafeInt(18);
            cari.cari_doviz_cinsi2 = r.GetSafeInt(19);
            cari.cari_satis_fk = r.GetSafeInt(20);
            cari.cari_odemeplan_no = r.GetSafeInt(21);
            cari.cari_sevk_adres_no = r.GetSafeInt(22);
            cari.cari_VarsayilanGirisDepo = r.GetSafeInt(23);
            cari.cari_VarsayilanCikisDepo = r.GetSafeInt(24);
            cari.cari_vade_fark_yuz2 = r.GetSafeDouble(25);
            return cari;
        }

        /// <summary>
        /// AdresKolonlari sirasiyla, bas kolonundan baslayarak okur
        /// </summary>
        internal static CariAdres ReadAdres(SqliteDataReader r, int bas)
        {
            // bas lets the address columns start after other columns: with bas 5, adr_cari_kod is
            // read from column 5 and adr_gps_boylam from column 20.
            CariAdres adres = new CariAdres();
            adres.adr_cari_kod = r.GetSafeString(bas);
            adres.adr_adres_no = r.GetSafeInt(bas + 1);
            adres.adr_cadde = r.GetSafeString(bas + 2);
            adres.adr_sokak = r.GetSafeString(bas + 3);
            adres.adr_posta_kodu = r.GetSafeString(bas + 4);
            adres.adr_ilce = r.GetSafeString(bas + 5);
            adres.adr_il = r.GetSafeString(bas + 6);
            adres.adr_ulke = r.GetSafeString(bas + 7);
            adres.adr_tel_ulke_kodu = r.GetSafeString(bas + 8);
            adres.adr_tel_bolge_kodu = r.GetSafeString(bas + 9);
            adres.adr_tel_no1 = r.GetSafeString(bas + 10);
            adres.adr_tel_no2 = r.GetSafeString(bas + 11);
            adres.adr_tel_faxno = r.GetSafeString(bas + 12);
            adres.adr_ozel_not = r.GetSafeString(bas + 13);
            adres.adr_gps_enlem = r.GetSafeDouble(bas + 14);
            adres.adr_gps_boylam = r.GetSafeDouble(bas + 15);
            return adres;
        }

        internal static string AdresKolonlariOnEkli(string on_ek)
        {
            // Example: on_ek "a." turns "adr_cari_kod,adr_adres_no,..." into
            // "a.adr_cari_kod,a.adr_adres_no,...". The first column gets the prefix by
            // concatenation and every later one through the comma replace, keeping the order
            // ReadAdres expects.
            return on_ek + AdresKolonlari.Replace(",", "," + on_ek);
        }

        private static CariYetkili ReadYetkili(SqliteDataReader r)
        {
            CariYetkili yetkili = new CariYetkili();
            // A NULL Guid column becomes Guid.Empty; it is checked with IsDBNull before GetGuid is
            // called.
            yetkili.mye_Guid = r.IsDBNull(0) ? Guid.Empty : r.GetGuid(0);
            yetkili.mye_cari_kod = r.GetSafeString(1);
            yetkili.mye_adres_no = r.GetSafeInt(2);
            yetkili.mye_isim = r.GetSafeString(3);
            yetkili.mye_soyisim = r.GetSafeString(4);
            // Column order from here to the end matches both contact SELECTs in this class; the
            // unvan code is cast directly to enum_CariYetkiliUnvan.
            yetkili.mye_unvan = (enum_CariYetkiliUnvan)r.GetSafeInt(5);
            yetkili.mye_hitap = r.GetSafeInt(6);
            yetkili.mye_cep_telno = r.GetSafeString(7);
            yetkili.mye_email_adres = r.GetSafeString(8);
            return yetkili;
        }
    }
}
