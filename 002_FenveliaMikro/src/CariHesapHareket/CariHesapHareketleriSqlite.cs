/*
 * Reads account movements from CARI_HESAP_HAREKETLERI, and for balances also its
 * CARI_HESAP_HAREKETLERI_OZET summary, on the AppBase connection. It gives balances, statements
 * with running balances, the latest movement of a type and yearly turnover. GetCariHesapEkstre
 * gets its opening balance from GetCariHesapBakiye, and both use GrupParametreleri to turn a
 * comma-separated group list into numbered IN parameters. Debits count plus and credits minus all
 * through the class. Any error is swallowed, and the method returns what it had so far: 0, null or
 * a partly filled list.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.CariHesaplar.CariEkstresi;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.CariHesapHareket
{
    public static class CariHesapHareketleriSqlite
    {
        /// <summary>
        /// GetCariHesapEkstre reads these columns by position, so indexes 0-20 there must follow
        /// this order: index 18 is cha_tip, 19 cha_meblag and 20 cha_ciro_cari_kodu.
        /// </summary>
        private const string HareketKolonlari = "cha_tarihi,cha_evrakno_seri,cha_evrakno_sira,cha_belge_no,cha_evrak_tip,cha_cinsi,cha_trefno,cha_vade,cha_aciklama,cha_grupno,cha_cari_cins,cha_kod,cha_karsidgrupno,cha_kasa_hizmet,cha_kasa_hizkod,cha_srmrkkodu,cha_karsisrmrkkodu,cha_projekodu,cha_tip,cha_meblag,cha_ciro_cari_kodu,cha_d_cins";

        //  ==============================  GET METHODS  ==============================//

        /// <summary>
        /// Hesabin (cari, kasa, banka ...) iki tarih arasindaki bakiyesi: borc - alacak. grupnolari virgulle ayrilmis
        /// cha_grupno listesidir. ozet_tablodan_oku ise CARI_HESAP_HAREKETLERI_OZET'in iki tarihin mali yillarina
        /// dusen toplamlari okunur.
        /// </summary>
        public static double GetCariHesapBakiye(string kod, enum_cha_cari_cins cari_cins, string grupnolari, DateTime baslangic, DateTime bitis, bool ozet_tablodan_oku)
        {
            // Stays 0 when the query fails or returns no value.
            double bakiye = 0;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // The group parameters must be added to this same command before the SQL that
                    // names them is run.
                    string gruplar = GrupParametreleri(command, grupnolari);
                    if (ozet_tablodan_oku)
                    {
                        // The summary table is filtered by fiscal year only, so a range from
                        // mid-March of one year to February of the next sums both whole years.
                        command.CommandText = "SELECT IFNULL(SUM(cho_Ana_Borc-cho_Ana_Alacak),0) FROM CARI_HESAP_HAREKETLERI_OZET WHERE cho_Cinsi=@cins AND cho_CariKodu=@kod" +
                            " AND cho_GrupNo IN (" + gruplar + ") AND cho_MaliYil BETWEEN @baslangic_yil AND @bitis_yil";
                        command.Parameters.AddWithValue("@baslangic_yil", baslangic.Year);
                        command.Parameters.AddWithValue("@bitis_yil", bitis.Year);
                    }
                    else
                    {
                        // Rows with cha_tip 0 add their amount, and every other type subtracts it.
                        command.CommandText = "SELECT IFNULL(SUM(CASE WHEN cha_tip=0 THEN cha_meblag ELSE -cha_meblag END),0) FROM CARI_HESAP_HAREKETLERI WHERE cha_cari_cins=@cins AND cha_kod=@kod" +
                            " AND cha_grupno IN (" + gruplar + ") AND date(cha_tarihi) BETWEEN date(@baslangic) AND date(@bitis)";
                        // Dates go as yyyy-MM-dd strings and are compared with date(), so both
                        // ends are included whatever the time of day.
                        command.Parameters.AddWithValue("@baslangic", baslangic.ToString("yyyy-MM-dd"));
                        command.Parameters.AddWithValue("@bitis", bitis.ToString("yyyy-MM-dd"));
                    }
                    command.Parameters.AddWithValue("@cins", (int)cari_cins);
                    command.Parameters.AddWithValue("@kod", kod ?? "");
                    object sonuc = command.ExecuteScalar();
                    if (sonuc != null && sonuc != DBNull.Value) bakiye = Convert.ToDouble(sonuc);
                }
            }
            catch { }
            return bakiye;
        }

        /// <summary>
        /// Hesabin iki tarih arasindaki hareketleri, yuruyen bakiyesiyle. Ilk satir baslangictan onceki bakiyenin devir
        /// satiridir (cha_evrakno_sira -1, tarihi baslangic); bakiye borc arti, alacak eksi yurur.
        /// </summary>
        public static List<CariHesapEkstre> GetCariHesapEkstre(string kod, enum_cha_cari_cins cari_cins, string grupnolari, DateTime baslangic, DateTime bitis)
        {
            List<CariHesapEkstre> result = new List<CariHesapEkstre>();
            // The opening balance is every non-summary movement up to the day before baslangic.
            double devir = GetCariHesapBakiye(kod, cari_cins, grupnolari, new DateTime(1900, 1, 1), baslangic.Date.AddDays(-1), false);

            CariHesapEkstre devir_satiri = new CariHesapEkstre();
            devir_satiri.cha_tarihi = baslangic.Date;
            devir_satiri.cha_vade = baslangic.Date;
            // A sira of -1 marks this as the opening row and not a real document.
            devir_satiri.cha_evrakno_sira = -1;
            devir_satiri.cha_kod = kod ?? "";
            devir_satiri.cha_cari_cins = cari_cins;
            devir_satiri.meblag = devir;
            devir_satiri.bakiye = devir;
            // The opening row is added before the query, so even on failure the result holds at
            // least this row.
            result.Add(devir_satiri);

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    string gruplar = GrupParametreleri(command, grupnolari);
                    command.CommandText = "SELECT " + HareketKolonlari + " FROM CARI_HESAP_HAREKETLERI WHERE cha_cari_cins=@cins AND cha_kod=@kod" +
                        " AND cha_grupno IN (" + gruplar + ") AND date(cha_tarihi) BETWEEN date(@baslangic) AND date(@bitis)" +
                        " ORDER BY cha_tarihi,cha_evrakno_seri,cha_evrakno_sira";
                    command.Parameters.AddWithValue("@cins", (int)cari_cins);
                    command.Parameters.AddWithValue("@kod", kod ?? "");
                    command.Parameters.AddWithValue("@baslangic", baslangic.ToString("yyyy-MM-dd"));
                    command.Parameters.AddWithValue("@bitis", bitis.ToString("yyyy-MM-dd"));

                    // The running balance starts from the opening balance. Example: opening 100,
                    // then a debit of 50 gives 150, then a credit of 30 gives 120.
                    double bakiye = devir;
                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        CariHesapEkstre cha = new CariHesapEkstre();
                        cha.cha_tarihi = r.GetSafeDateTime(0);
                        cha.cha_evrakno_seri = r.GetSafeString(1);
                        cha.cha_evrakno_sira = r.GetSafeInt(2);
                        cha.cha_belge_no = r.GetSafeString(3);
                        cha.cha_evrak_tip = (enum_cha_evrak_tip)r.GetSafeInt(4);
                        cha.cha_cinsi = (enum_cha_cinsi)r.GetSafeInt(5);
                        cha.cha_trefno = r.GetSafeString(6);
                        cha.cha_vade = r.GetSafeDateTime(7);
                        cha.cha_aciklama = r.GetSafeString(8);
                        cha.cha_grupno = r.GetSafeInt(9);
                        cha.cha_cari_cins = (enum_cha_cari_cins)r.GetSafeInt(10);
                        cha.cha_kod = r.GetSafeString(11);
                        cha.cha_karsidgrupno = r.GetSafeInt(12);
                        cha.cha_kasa_hizmet = (enum_cha_cari_cins)r.GetSafeInt(13);
                        cha.cha_kasa_hizkod = r.GetSafeString(14);
                        cha.cha_srmrkkodu = r.GetSafeString(15);
                        cha.cha_karsisrmrkkodu = r.GetSafeString(16);
                        cha.cha_projekodu = r.GetSafeString(17);
                        // meblag is signed: debit positive, credit negative.
                        cha.meblag = r.GetSafeInt(18) == (int)enum_cha_tip.BORC ? r.GetSafeDouble(19) : -r.GetSafeDouble(19);
                        cha.cha_ciro_cari_kodu = r.GetSafeString(20);
                        bakiye += cha.meblag;
                        cha.bakiye = bakiye;
                        result.Add(cha);
                    }
                    r.Close();
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Cari detay ekstresi: her doviz grubu (cha_grupno; grupno -1 ise 0, 1, 2) icin bir baslik satiri, bir devir
        /// satiri ve tarih araligindaki hareketler, grubun kendi yuruyen bakiyesiyle. Hareketi ve devri olmayan grup
        /// atlanir.
        /// </summary>
        public static List<CariEkstre> GetCariEkstre(string cari_kod, int grupno, int firmano, int subeno, bool srm_detayli, string srm_kodu, DateTime baslangic, DateTime bitis, Func<int, string> grup_basligi)
        {
            // Headers, opening rows and movements of all groups go into this one flat list, one
            // group after another.
            List<CariEkstre> result = new List<CariEkstre>();
            // -1 means groups 0, 1 and 2, each handled separately with its own opening and running
            // balance.
            int[] gruplar = grupno == -1 ? new int[] { 0, 1, 2 } : new int[] { grupno };

            try
            {
                foreach (int grup in gruplar)
                {
                    // Opening balance and currency start again for each group.
                    double devir = 0;
                    int doviz = 0;
                    List<CariEkstre> satirlar = new List<CariEkstre>();
                    using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                    {
                        // Only customer accounts (cha_cari_cins 0) are read. A firmano or subeno
                        // of -1 means any, and srm_detayli 0 ignores the cost centre. Every row up
                        // to bitis is read, so the earlier ones can be summed into the opening
                        // balance.
                        command.CommandText = "SELECT cha_tarihi,cha_evrakno_seri,cha_evrakno_sira,cha_evrak_tip,cha_tip,cha_meblag,cha_vade,cha_d_cins FROM CARI_HESAP_HAREKETLERI" +
                            " WHERE cha_cari_cins=0 AND cha_kod=@cari_kod AND cha_grupno=@grupno AND (@firmano=-1 OR cha_firmano=@firmano) AND (@subeno=-1 OR cha_subeno=@subeno)" +
                            " AND (@srm_detayli=0 OR cha_srmrkkodu=@srm_kodu) AND date(cha_tarihi)<=date(@bitis) ORDER BY cha_tarihi,cha_evrakno_seri,cha_evrakno_sira";
                        command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
                        command.Parameters.AddWithValue("@grupno", grup);
                        command.Parameters.AddWithValue("@firmano", firmano);
                        command.Parameters.AddWithValue("@subeno", subeno);
                        command.Parameters.AddWithValue("@srm_detayli", srm_detayli ? 1 : 0);
                        command.Parameters.AddWithValue("@srm_kodu", srm_kodu ?? "");
                        command.Parameters.AddWithValue("@bitis", bitis.ToString("yyyy-MM-dd"));

                        SqliteDataReader r = command.ExecuteReader();
                        while (r.Read())
                        {
                            DateTime tarih = r.GetSafeDateTime(0);
                            enum_cha_tip tip = (enum_cha_tip)r.GetSafeInt(4);
                            double meblag = r.GetSafeDouble(5);
                            double isaretli = tip == enum_cha_tip.BORC ? meblag : -meblag;
                            // The group's currency is taken from the last row read, so a group
                            // with only earlier rows still gets one.
                            doviz = r.GetSafeInt(7);
                            // Rows before baslangic only go into the opening balance and are not
                            // listed.
                            if (tarih.Date < baslangic.Date)
                            {
                                devir += isaretli;
                                continue;
                            }
                            CariEkstre satir = new CariEkstre();
                            satir.cha_tarihi = tarih;
                            satir.cha_evrakno_seri = r.GetSafeString(1);
                            satir.cha_evrakno_sira = r.GetSafeInt(2);
                            satir.cha_evrak_tip = (enum_cha_evrak_tip)r.GetSafeInt(3);
                            satir.cha_tip = tip;
                            satir.cha_meblag = meblag;
                            satir.VadeTarihi = r.GetSafeDateTime(6);
                            satir.DovizCinsi = doviz;
                            satirlar.Add(satir);
                        }
                        r.Close();
                    }
                    // A group with no listed rows and a zero opening balance gets no header or
                    // rows.
                    if (satirlar.Count == 0 && devir == 0) continue;

                    // Without a grup_basligi callback, the header shows the group number.
                    result.Add(new CariEkstre() { BaslikMi = true, BaslikMesaji = grup_basligi == null ? grup.ToString() : grup_basligi(grup), DovizCinsi = doviz });
                    CariEkstre devir_satiri = new CariEkstre();
                    devir_satiri.cha_tarihi = baslangic.Date;
                    devir_satiri.VadeTarihi = baslangic.Date;
                    devir_satiri.cha_evrakno_sira = -1;
                    // The opening row stores the sign in cha_tip and the size in cha_meblag: an
                    // opening of -40 becomes ALACAK 40 with Bakiye -40. Zero counts as BORC.
                    devir_satiri.cha_tip = devir >= 0 ? enum_cha_tip.BORC : enum_cha_tip.ALACAK;
                    devir_satiri.cha_meblag = Math.Abs(devir);
                    devir_satiri.Bakiye = devir;
                    devir_satiri.DovizCinsi = doviz;
                    result.Add(devir_satiri);

                    // Each row's Bakiye is the group's balance after that row.
                    double bakiye = devir;
                    foreach (CariEkstre satir in satirlar)
                    {
                        bakiye += satir.cha_tip == enum_cha_tip.BORC ? satir.cha_meblag : -satir.cha_meblag;
                        satir.Bakiye = bakiye;
                        result.Add(satir);
                    }
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Carinin verilen tipteki (borc / alacak) en son hareketi; yoksa null.
        /// </summary>
        public static CariEkstre GetSonHareket(string cari_kod, enum_cha_tip tip, int grupno, int firmano, int subeno)
        {
            // Stays null when no movement matches or the query fails.
            CariEkstre son = null;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // A grupno, firmano or subeno of -1 drops that filter. Ties on date are broken
                    // by the higher document number.
                    command.CommandText = "SELECT cha_tarihi,cha_evrak_tip,cha_meblag FROM CARI_HESAP_HAREKETLERI WHERE cha_cari_cins=0 AND cha_kod=@cari_kod AND cha_tip=@tip" +
                        " AND (@grupno=-1 OR cha_grupno=@grupno) AND (@firmano=-1 OR cha_firmano=@firmano) AND (@subeno=-1 OR cha_subeno=@subeno)" +
                        " ORDER BY cha_tarihi DESC,cha_evrakno_sira DESC LIMIT 1";
                    command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
                    command.Parameters.AddWithValue("@tip", (int)tip);
                    command.Parameters.AddWithValue("@grupno", grupno);
                    command.Parameters.AddWithValue("@firmano", firmano);
                    command.Parameters.AddWithValue("@subeno", subeno);

                    SqliteDataReader r = command.ExecuteReader();
                    if (r.Read())
                    {
                        son = new CariEkstre();
                        son.cha_tarihi = r.GetSafeDateTime(0);
                        son.cha_evrak_tip = (enum_cha_evrak_tip)r.GetSafeInt(1);
                        son.cha_meblag = r.GetSafeDouble(2);
                        // cha_tip is not read from the row; it is the type the caller asked for.
                        son.cha_tip = tip;
                    }
                    r.Close();
                }
            }
            catch { }
            return son;
        }

        /// <summary>
        /// Carinin bir yildaki cirosu: satis faturalarinin (borc) toplami eksi iade faturalari (alacak)
        /// </summary>
        public static double GetCiro(string cari_kod, int yil, int grupno, int firmano, int subeno)
        {
            // Stays 0 on failure.
            double ciro = 0;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // Only sales invoices count. Rows with cha_normal_Iade 0 add their amount, and
                    // returns subtract it.
                    command.CommandText = "SELECT IFNULL(SUM(CASE WHEN cha_normal_Iade=0 THEN cha_meblag ELSE -cha_meblag END),0) FROM CARI_HESAP_HAREKETLERI" +
                        " WHERE cha_cari_cins=0 AND cha_kod=@cari_kod AND cha_evrak_tip=@satis_faturasi AND strftime('%Y',cha_tarihi)=@yil" +
                        " AND (@grupno=-1 OR cha_grupno=@grupno) AND (@firmano=-1 OR cha_firmano=@firmano) AND (@subeno=-1 OR cha_subeno=@subeno)";
                    command.Parameters.AddWithValue("@cari_kod", cari_kod ?? "");
                    command.Parameters.AddWithValue("@satis_faturasi", (int)enum_cha_evrak_tip.Satis_Faturasi);
                    // strftime gives a four-digit year string, so yil is padded the same way to
                    // compare as text, for example 2024 becomes "2024".
                    command.Parameters.AddWithValue("@yil", yil.ToString("0000"));
                    command.Parameters.AddWithValue("@grupno", grupno);
                    command.Parameters.AddWithValue("@firmano", firmano);
                    command.Parameters.AddWithValue("@subeno", subeno);
                    object sonuc = command.ExecuteScalar();
                    if (sonuc != null && sonuc != DBNull.Value) ciro = Convert.ToDouble(sonuc);
                }
            }
            catch { }
            return ciro;
        }

        //  ==============================  HELPERS  ==============================//

        /// <summary>
        /// "0,1,2" gibi grup listesini parametre olarak ekler ve IN listesini doner. Gecersiz parcalar atlanir; hicbiri
        /// kalmazsa -1 (hicbir grup) doner.
        /// </summary>
        private static string GrupParametreleri(SqliteCommand command, string grupnolari)
        {
            // Example: "0, x,2" adds @grup0=0 and @grup1=2 and returns "@grup0,@grup1". A null
            // list is handled as "", which leaves nothing.
            List<string> adlar = new List<string>();
            foreach (string parca in (grupnolari ?? "").Split(','))
            {
                int grup;
                if (!int.TryParse(parca.Trim(), out grup)) continue;
                // Names are numbered by how many were kept, so skipped pieces leave no gaps.
                string ad = "@grup" + adlar.Count;
                command.Parameters.AddWithValue(ad, grup);
                adlar.Add(ad);
            }
            // With no valid numbers, "-1" keeps the IN list valid SQL and matches only rows whose
            // group is -1.
            return adlar.Count == 0 ? "-1" : string.Join(",", adlar);
        }
    }
}
