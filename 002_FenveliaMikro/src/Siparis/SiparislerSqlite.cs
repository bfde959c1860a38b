/*
 * Builds SQLite queries on the shared synchronous connection to list order documents, a customer's
 * order lines, the stocks of a customer's last order, and two code-and-name lookup tables. Each
 * filter is appended to the SQL text only when its argument is set, with its value bound as a
 * named parameter. The line queries share the column list SatirKolonlari and the join Kaynak, and
 * SatirOku maps each row back by column position, so these three must change together.
 * TeslimKosulu supplies the delivery filter in summed or per-line form, and Sayi and Tarih turn
 * NULL into 0 or DateTime.MinValue. Every reader swallows errors and returns what it had gathered.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.Siparis
{
    /// <summary>
    /// Reads the orders (SIPARISLER) of the company database. Dates are kept as
    /// "yyyy-MM-dd HH:mm:ss" text, so they compare in date order.
    /// </summary>
    public static class SiparislerSqlite
    {
        /// <summary>
        /// 49 columns whose positions 0-48 are the indexes SatirOku reads, so inserting or moving a
        /// name shifts every later field. The int discount fields and the five Olcu values are not
        /// selected, and lines read here keep them at 0.
        /// </summary>
        const string SatirKolonlari = "sip_Guid,sip_RECno,sip_firmano,sip_subeno,sip_tarih,sip_teslim_tarih,sip_tip,sip_cins,sip_evrakno_seri,sip_evrakno_sira,sip_satirno,sip_belgeno,sip_musteri_kod,sip_stok_kod,sip_b_fiyat,sip_miktar,sip_birim_pntr,sip_teslim_miktar,sip_tutar,sip_iskonto_1,sip_iskonto_2,sip_iskonto_3,sip_iskonto_4,sip_iskonto_5,sip_iskonto_6,sip_vergi_pntr,sip_vergi,sip_aciklama,sip_aciklama2,sip_depono,sip_OnaylayanKulNo,sip_kapat_fl,sip_doviz_cinsi,sip_doviz_kuru,sip_opno,sip_projekodu,sip_stok_sormerk,sip_parti_kodu,sip_lot_no,sip_Exp_Imp_Kodu,sip_teslimturu,sto_isim,sto_birim1_ad,sto_birim2_ad,sto_birim2_katsayi,sto_birim3_ad,sto_birim3_katsayi,sto_birim4_ad,sto_birim4_katsayi";

        /// <summary>
        /// The LEFT JOIN keeps order lines whose stock code has no STOKLAR row; their sto_ columns
        /// are NULL, which Sayi reads as 0.
        /// </summary>
        const string Kaynak = " FROM SIPARISLER LEFT JOIN STOKLAR ON sto_kod=sip_stok_kod";

        //  ==============================  GET METHODS  ==============================//
        /// <summary>
        /// One row per order document of a type and kind (foreign-trade orders too when
        /// dis_ticaret_dahil), with its lines' ordered and delivered quantities summed. Empty series
        /// or customer and warehouse 0 mean any. Only documents whose delivery date lies between the
        /// two dates are listed. Bekleyenler keeps documents with something left to deliver on an
        /// open line, Teslim_edilenler those delivered in full.
        /// </summary>
        public static List<SiparisEvrakListItem> GetSiparisEvrakList(enum_sip_tip sip_tip, enum_sip_cins sip_cins, string evrak_seri, string cari_kod, enum_sip_orderby siralama, siparis_teslim_durumu teslim_durumu, int depo_no, DateTime baslangic_tarihi, DateTime bitis_tarihi, bool dis_ticaret_dahil)
        {
            List<SiparisEvrakListItem> result = new List<SiparisEvrakListItem>();

            // Any exception is swallowed, and the method returns the documents read before it, or
            // an empty list.
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // Lines are grouped into documents by series and number; MIN picks one date,
                    // delivery date, customer, kind and description per document, and SUM adds up
                    // the quantities for display and for the delivery filter.
                    string sorgu = "SELECT sip_evrakno_seri,sip_evrakno_sira,MIN(sip_tarih),MIN(sip_teslim_tarih),MIN(sip_musteri_kod),SUM(sip_miktar),SUM(sip_teslim_miktar),MIN(sip_cins),MIN(sip_aciklama) FROM SIPARISLER WHERE sip_tip=@sip_tip";
                    command.Parameters.AddWithValue("@sip_tip", (int)sip_tip);
                    if (dis_ticaret_dahil)
                    {
                        // Parameters bind by name, so @sip_cins, added after the branch, fills
                        // both forms of the condition.
                        sorgu += " AND sip_cins IN (@sip_cins,@export)";
                        command.Parameters.AddWithValue("@export", (int)enum_sip_cins.Export_siparisi);
                    }
                    else
                        sorgu += " AND sip_cins=@sip_cins";
                    command.Parameters.AddWithValue("@sip_cins", (int)sip_cins);
                    if (!string.IsNullOrEmpty(evrak_seri))
                    {
                        sorgu += " AND sip_evrakno_seri=@seri";
                        command.Parameters.AddWithValue("@seri", evrak_seri);
                    }
                    if (!string.IsNullOrEmpty(cari_kod))
                    {
                        sorgu += " AND sip_musteri_kod=@cari";
                        command.Parameters.AddWithValue("@cari", cari_kod);
                    }
                    if (depo_no != 0)
                    {
                        sorgu += " AND sip_depono=@depo";
                        command.Parameters.AddWithValue("@depo", depo_no);
                    }
                    sorgu += " AND sip_teslim_tarih>=@bas AND sip_teslim_tarih<=@bit";
                    // The start becomes the beginning of its day and the end the last second of
                    // its day: an end at any hour becomes that day's 23:59:59, so the whole end
                    // day counts.
                    command.Parameters.AddWithValue("@bas", baslangic_tarihi.Date.ToString("yyyy-MM-dd HH:mm:ss"));
                    command.Parameters.AddWithValue("@bit", bitis_tarihi.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));
                    sorgu += " GROUP BY sip_evrakno_seri,sip_evrakno_sira";
                    // In summed form, Bekleyenler keeps a document while its totals show something
                    // left and at least one line is open.
                    sorgu += TeslimKosulu(teslim_durumu, "HAVING");
                    // Ties on the earliest order date fall back to series and number.
                    sorgu += siralama == enum_sip_orderby.BelgeNo ? " ORDER BY sip_evrakno_seri,sip_evrakno_sira" : " ORDER BY MIN(sip_tarih),sip_evrakno_seri,sip_evrakno_sira";
                    command.CommandText = sorgu;

                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        SiparisEvrakListItem item = new SiparisEvrakListItem();
                        item.sip_tip = sip_tip;
                        item.sip_evrakno_seri = r.GetSafeString(0);
                        item.sip_evrakno_sira = Convert.ToInt32(r[1]);
                        item.sip_tarih = Tarih(r, 2);
                        item.sip_teslim_tarih = Tarih(r, 3);
                        item.sip_musteri_kod = r.GetSafeString(4);
                        item.sip_miktar = Sayi(r, 5);
                        item.sip_teslim_miktar = Sayi(r, 6);
                        // The kind comes back as a number and is cast to the enum.
                        item.sip_cins = (enum_sip_cins)(int)Sayi(r, 7);
                        item.satir_aciklama = r.GetSafeString(8);
                        // Read apart from the order query, so the orders list even where no customers are held.
                        item.Cari_unvan = CariHesaplar.CariSqlite.GetCariUnvan1(item.sip_musteri_kod);
                        result.Add(item);
                    }
                    r.Close();
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// A customer's order lines, newest first, at most ust_limit of them, whose stock code or
        /// name holds the search text. CariGrupNo, FirmaNo and SubeNo of -1 mean any; with
        /// SorumlulukMerkeziDetayli only lines of that responsibility centre are read; DepoNo 0
        /// means any warehouse. Erisim_Sorumluluk_Kodu is not used by the phone's copy of the data.
        /// </summary>
        public static List<SIPARISLER> GetSiparisSatirlariByCariKod(string cari_kod, enum_sip_orderby siparisler_orderby, int onceki_siparisler_ust_limit, string arama, siparis_teslim_durumu teslim_durumu, enum_sip_tip siparis_tip, int CariGrupNo, int FirmaNo, int SubeNo, bool SorumlulukMerkeziDetayli, string SorumlulukMerkeziKodu, int Erisim_Sorumluluk_Kodu, int DepoNo = 0)
        {
            List<SIPARISLER> result = new List<SIPARISLER>();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // LIMIT counts lines, not documents.
                    string sorgu = "SELECT " + SatirKolonlari + Kaynak + " WHERE sip_musteri_kod=@cari AND sip_tip=@tip";
                    command.Parameters.AddWithValue("@cari", cari_kod);
                    command.Parameters.AddWithValue("@tip", (int)siparis_tip);
                    if (!string.IsNullOrEmpty(arama))
                    {
                        // LIKE with % on both sides matches the text anywhere, and SQLite compares
                        // ASCII letters without regard to case; when sto_isim is NULL only the
                        // stock code can match.
                        sorgu += " AND (sip_stok_kod LIKE @arama OR sto_isim LIKE @arama)";
                        command.Parameters.AddWithValue("@arama", "%" + arama + "%");
                    }
                    // -1 skips this filter, and the same holds for SubeNo below.
                    if (FirmaNo != -1)
                    {
                        sorgu += " AND sip_firmano=@firma";
                        command.Parameters.AddWithValue("@firma", FirmaNo);
                    }
                    if (SubeNo != -1)
                    {
                        sorgu += " AND sip_subeno=@sube";
                        command.Parameters.AddWithValue("@sube", SubeNo);
                    }
                    // The code is bound only when the flag is set; otherwise lines of every
                    // responsibility centre are read.
                    if (SorumlulukMerkeziDetayli)
                    {
                        sorgu += " AND sip_stok_sormerk=@sormerk";
                        command.Parameters.AddWithValue("@sormerk", SorumlulukMerkeziKodu);
                    }
                    if (DepoNo != 0)
                    {
                        sorgu += " AND sip_depono=@depo";
                        command.Parameters.AddWithValue("@depo", DepoNo);
                    }
                    // Per-line form: a line of 10 with 4 delivered and sip_kapat_fl 0 stays under
                    // Bekleyenler, and under Teslim_edilenler it needs 10 or more delivered.
                    sorgu += TeslimKosulu(teslim_durumu, "AND");
                    sorgu += siparisler_orderby == enum_sip_orderby.BelgeNo ? " ORDER BY sip_evrakno_seri,sip_evrakno_sira,sip_satirno" : " ORDER BY sip_tarih DESC,sip_evrakno_seri,sip_evrakno_sira,sip_satirno";
                    // In SQLite a negative LIMIT means no limit, and 0 returns no lines.
                    sorgu += " LIMIT @limit";
                    command.Parameters.AddWithValue("@limit", onceki_siparisler_ust_limit);
                    command.CommandText = sorgu;

                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                        result.Add(SatirOku(r));
                    r.Close();
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// The lines of one order document, in line order.
        /// </summary>
        public static List<SIPARISLER> GetSiparisSatirlari(string evrak_seri, int evrak_sira, enum_sip_tip sip_tip)
        {
            List<SIPARISLER> result = new List<SIPARISLER>();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // The kind is not filtered, so every line with this series, number and type
                    // comes back.
                    command.CommandText = "SELECT " + SatirKolonlari + Kaynak + " WHERE sip_evrakno_seri=@seri AND sip_evrakno_sira=@sira AND sip_tip=@tip ORDER BY sip_satirno";
                    command.Parameters.AddWithValue("@seri", evrak_seri);
                    command.Parameters.AddWithValue("@sira", evrak_sira);
                    command.Parameters.AddWithValue("@tip", (int)sip_tip);

                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                        result.Add(SatirOku(r));
                    r.Close();
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// The stocks of the customer's most recent order of this type and kind, in line order.
        /// </summary>
        public static List<StokListItemFiyatveMiktarli> GetSonSiparisUrunler(enum_sip_tip sip_tip, enum_sip_cins sip_cins, string cari_kod)
        {
            // The table name is joined into the SQL text, so only fixed names are passed.
            return SonSiparisUrunleri("SIPARISLER", sip_tip, sip_cins, cari_kod);
        }

        /// <summary>
        /// The stocks of the customer's most recent proforma order of this type.
        /// </summary>
        public static List<StokListItemFiyatveMiktarli> GetSonProformaSiparisUrunler(enum_sip_tip sip_tip, enum_sip_cins sip_cins, string cari_kod)
        {
            // The kind argument is not used; the kind is always Proforma.
            return SonSiparisUrunleri("SIPARISLER", sip_tip, enum_sip_cins.Proforma, cari_kod);
        }

        static List<StokListItemFiyatveMiktarli> SonSiparisUrunleri(string tablo, enum_sip_tip sip_tip, enum_sip_cins sip_cins, string cari_kod)
        {
            List<StokListItemFiyatveMiktarli> result = new List<StokListItemFiyatveMiktarli>();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // The inner query picks the customer's latest document of this type and kind,
                    // by newest sip_tarih and then highest number, and returns its key as series,
                    // dash, number text, such as "A-12". The outer query keeps the lines with the
                    // same key text. With no such document the inner query gives NULL and no line
                    // matches.
                    command.CommandText = "SELECT s.sip_stok_kod FROM " + tablo + " s WHERE s.sip_musteri_kod=@cari AND s.sip_tip=@tip AND s.sip_cins=@cins"
                        + " AND s.sip_evrakno_seri || '-' || s.sip_evrakno_sira = (SELECT o.sip_evrakno_seri || '-' || o.sip_evrakno_sira FROM " + tablo + " o WHERE o.sip_musteri_kod=@cari AND o.sip_tip=@tip AND o.sip_cins=@cins ORDER BY o.sip_tarih DESC,o.sip_evrakno_sira DESC LIMIT 1)"
                        + " ORDER BY s.sip_satirno";
                    command.Parameters.AddWithValue("@cari", cari_kod);
                    command.Parameters.AddWithValue("@tip", (int)sip_tip);
                    command.Parameters.AddWithValue("@cins", (int)sip_cins);

                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                        result.Add(new StokListItemFiyatveMiktarli { sto_kod = r.GetSafeString(0) });
                    r.Close();
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// The reasons an order may be closed, each as "KOD | NAME" (SiparisOnaylamaSecenek shows them and takes the
        /// code back from before the " |").
        /// </summary>
        public static List<string> GetKapamaNedenleri()
        {
            List<string> result = new List<string>();
            foreach (GenelList item in GenelListOku("SELECT Kpm_kod,Kpm_ismi FROM KAPAMA_NEDENLERI_TANIMLARI ORDER BY Kpm_kod"))
                result.Add(item.Kod + " | " + item.Text);
            return result;
        }

        /// <summary>
        /// KOD/TEXT list of the delivery kinds an order may take.
        /// </summary>
        public static List<GenelList> GetTeslimTurleriListItems()
        {
            return GenelListOku("SELECT tslt_kod,tslt_ismi FROM TESLIM_TURLERI ORDER BY tslt_kod");
        }

        /// <summary>
        /// The SQL runs without parameters; callers pass fixed text, and the first two columns
        /// become Kod and Text.
        /// </summary>
        static List<GenelList> GenelListOku(string sorgu)
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        GenelList item = new GenelList();
                        item.Kod = r.GetSafeString(0);
                        item.Text = r.GetSafeString(1);
                        result.Add(item);
                    }
                    r.Close();
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// The delivery filter on summed (HAVING) or single (AND) lines.
        /// </summary>
        static string TeslimKosulu(siparis_teslim_durumu durum, string baglac)
        {
            // Any baglac other than "HAVING" gives the per-line column names.
            bool toplam = baglac == "HAVING";
            string miktar = toplam ? "SUM(sip_miktar)" : "sip_miktar";
            string teslim = toplam ? "SUM(sip_teslim_miktar)" : "sip_teslim_miktar";
            string kapali = toplam ? "MIN(sip_kapat_fl)" : "sip_kapat_fl";
            switch (durum)
            {
                case siparis_teslim_durumu.Bekleyenler:
                    // With HAVING this gives " HAVING SUM(sip_miktar)>SUM(sip_teslim_miktar) AND
                    // MIN(sip_kapat_fl)=0".
                    return " " + baglac + " " + miktar + ">" + teslim + " AND " + kapali + "=0";
                case siparis_teslim_durumu.Teslim_edilenler:
                    // The closed flag is not tested here, and over-delivery also counts as
                    // delivered.
                    return " " + baglac + " " + teslim + ">=" + miktar;
                default:
                    // Any other delivery state adds no condition and lists everything.
                    return "";
            }
        }

        static SIPARISLER SatirOku(SqliteDataReader r)
        {
            SIPARISLER s = new SIPARISLER();
            // The Guid column must hold a 16-byte blob; NULL gives Guid.Empty.
            s.sip_Guid = r.IsDBNull(0) ? Guid.Empty : new Guid((byte[])r[0]);
            // The cast to int drops any fraction toward zero, and the other int columns below are
            // read the same way.
            s.sip_RECno = (int)Sayi(r, 1);
            s.sip_firmano = (int)Sayi(r, 2);
            s.sip_subeno = (int)Sayi(r, 3);
            s.sip_tarih = Tarih(r, 4);
            s.sip_teslim_tarih = Tarih(r, 5);
            s.sip_tip = (int)Sayi(r, 6);
            s.sip_cins = (int)Sayi(r, 7);
            s.sip_evrakno_seri = r.GetSafeString(8);
            s.sip_evrakno_sira = (int)Sayi(r, 9);
            s.sip_satirno = (int)Sayi(r, 10);
            s.sip_belgeno = r.GetSafeString(11);
            s.sip_musteri_kod = r.GetSafeString(12);
            s.sip_stok_kod = r.GetSafeString(13);
            s.sip_b_fiyat = Sayi(r, 14);
            s.sip_miktar = Sayi(r, 15);
            s.sip_birim_pntr = (int)Sayi(r, 16);
            s.sip_teslim_miktar = Sayi(r, 17);
            s.sip_tutar = Sayi(r, 18);
            s.sip_iskonto_1 = Sayi(r, 19);
            s.sip_iskonto_2 = Sayi(r, 20);
            s.sip_iskonto_3 = Sayi(r, 21);
            s.sip_iskonto_4 = Sayi(r, 22);
            s.sip_iskonto_5 = Sayi(r, 23);
            s.sip_iskonto_6 = Sayi(r, 24);
            s.sip_vergi_pntr = (int)Sayi(r, 25);
            s.sip_vergi = Sayi(r, 26);
            s.sip_aciklama = r.GetSafeString(27);
            s.sip_aciklama2 = r.GetSafeString(28);
            s.sip_depono = (int)Sayi(r, 29);
            s.sip_OnaylayanKulNo = (int)Sayi(r, 30);
            // Any nonzero value reads as true.
            s.sip_kapat_fl = Sayi(r, 31) != 0;
            s.sip_doviz_cinsi = (int)Sayi(r, 32);
            s.sip_doviz_kuru = Sayi(r, 33);
            s.sip_opno = (int)Sayi(r, 34);
            s.sip_projekodu = r.GetSafeString(35);
            s.sip_stok_sormerk = r.GetSafeString(36);
            s.sip_parti_kodu = r.GetSafeString(37);
            s.sip_lot_no = (int)Sayi(r, 38);
            s.sip_Exp_Imp_Kodu = r.GetSafeString(39);
            s.sip_teslimturu = r.GetSafeString(40);
            s.sto_isim = r.GetSafeString(41);
            s.sto_birim1_ad = r.GetSafeString(42);
            s.sto_birim2_ad = r.GetSafeString(43);
            s.sto_birim2_katsayi = Sayi(r, 44);
            s.sto_birim3_ad = r.GetSafeString(45);
            s.sto_birim3_katsayi = Sayi(r, 46);
            s.sto_birim4_ad = r.GetSafeString(47);
            s.sto_birim4_katsayi = Sayi(r, 48);
            return s;
        }

        static double Sayi(SqliteDataReader r, int i)
        {
            return r.IsDBNull(i) ? 0 : Convert.ToDouble(r[i]);
        }

        static DateTime Tarih(SqliteDataReader r, int i)
        {
            DateTime tarih;
            // Parsed with the invariant culture, so the stored "yyyy-MM-dd HH:mm:ss" text reads
            // the same under any device culture; NULL or text that does not parse gives
            // DateTime.MinValue.
            return !r.IsDBNull(i) && DateTime.TryParse(r[i].ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tarih) ? tarih : DateTime.MinValue;
        }
    }
}
