/*
 * Loads stock-movement rows from the SQLite database into STOK_HAREKETLERI objects and finds the
 * stocks on a customer's latest outgoing dispatch note. The three public list methods differ only
 * in a WHERE fragment and the parameters they bind. Oku appends the chosen ORDER BY, runs the
 * query and hands each row to SatirOku. SatirOku reads the columns by position in Kolonlar through
 * Sayi, Tarih and GetSafeString. An exception ends the read and the rows gathered so far are
 * returned, so a failure and a miss both look like a short or empty list.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.StokHareket
{
    /// <summary>
    /// Reads the stock movements (STOK_HAREKETLERI) of the company database.
    /// </summary>
    public static class StokHareketleriSqlite
    {
        /// <summary>
        /// SatirOku reads the columns by index in this order, with the six discount amounts before
        /// the six isk_mas values. Moving or inserting a name here shifts every later index there.
        /// Colour/size lines and screen-only properties are not loaded.
        /// </summary>
        const string Kolonlar = "sth_Guid,sth_RECno,sth_firmano,sth_subeno,sth_tarih,sth_evraktip,sth_cins,sth_normal_iade,sth_tip,sth_evrakno_seri,sth_evrakno_sira,sth_satirno,sth_belge_no,sth_stok_kod,sth_cari_kodu,sth_miktar,sth_miktar2,sth_birim_pntr,sth_tutar,sth_iskonto1,sth_iskonto2,sth_iskonto3,sth_iskonto4,sth_iskonto5,sth_iskonto6,sth_isk_mas1,sth_isk_mas2,sth_isk_mas3,sth_isk_mas4,sth_isk_mas5,sth_isk_mas6,sth_masraf1,sth_masraf2,sth_masraf3,sth_masraf4,sth_vergi_pntr,sth_vergi,sth_masraf_vergi,sth_otv_vergi,sth_otvtutari,sth_oiv_vergi,sth_oivtutari,sth_aciklama,sth_giris_depo_no,sth_cikis_depo_no,sth_har_doviz_cinsi,sth_har_doviz_kuru,sth_parti_kodu,sth_lot_no,sth_proje_kodu,sth_stok_srm_merkezi,sth_isemri_gider_kodu,sth_sip_uid,sth_fat_uid,sth_fat_recid_recno";

        //  ==============================  GET METHODS  ==============================//
        /// <summary>
        /// The stock lines of the invoice with this Guid (sth_fat_uid).
        /// </summary>
        public static List<STOK_HAREKETLERI> GetStokHareketleriBySth_guid(Guid cha_guid, enum_StokHareketleriOrdeBy siralama = enum_StokHareketleriOrdeBy.DEFAULT)
        {
            // The Guid is bound as its 16 ToByteArray bytes, the same layout SatirOku turns back
            // into a Guid. The column matches only blobs stored in that byte order.
            return Oku(" WHERE sth_fat_uid=@fat", siralama, command => command.Parameters.AddWithValue("@fat", cha_guid.ToByteArray()));
        }

        /// <summary>
        /// The stock lines of the invoice with this record number (sth_fat_recid_recno).
        /// </summary>
        public static List<STOK_HAREKETLERI> GetStokHareketleriBySth_fat_recid_recno(int cha_recno, enum_StokHareketleriOrdeBy siralama = enum_StokHareketleriOrdeBy.DEFAULT)
        {
            // The record number is bound as an integer and compared with =, so lines whose
            // sth_fat_recid_recno is NULL never match.
            return Oku(" WHERE sth_fat_recid_recno=@fat", siralama, command => command.Parameters.AddWithValue("@fat", cha_recno));
        }

        /// <summary>
        /// The stock lines of one document of this kind, in line order.
        /// </summary>
        public static List<STOK_HAREKETLERI> GetStokHareketleriByEvrak(string evrak_seri, int evrak_sira, enum_sth_cins sth_cins)
        {
            // Sorts in DEFAULT order: series, sequence, then line number. Within one document,
            // that is line order.
            return Oku(" WHERE sth_evrakno_seri=@seri AND sth_evrakno_sira=@sira AND sth_cins=@cins", enum_StokHareketleriOrdeBy.DEFAULT, command =>
            {
                command.Parameters.AddWithValue("@seri", evrak_seri);
                command.Parameters.AddWithValue("@sira", evrak_sira);
                command.Parameters.AddWithValue("@cins", (int)sth_cins);
            });
        }

        /// <summary>
        /// The stocks of the customer's most recent outgoing dispatch note, invoiced ones
        /// (faturalasmis) or not yet invoiced ones, in line order.
        /// </summary>
        public static List<StokListItemFiyatveMiktarli> GetSonIrsaliyeUrunler(bool faturalasmis, string cari_kod)
        {
            List<StokListItemFiyatveMiktarli> result = new List<StokListItemFiyatveMiktarli>();
            // Chooses between two fixed fragments. The not-invoiced fragment uses IFNULL so that a
            // NULL invoice number counts as 0. The invoiced fragment needs a non-zero number,
            // which NULL never satisfies.
            string fatura = faturalasmis ? "sth_fat_recid_recno<>0" : "IFNULL(sth_fat_recid_recno,0)=0";

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // The subquery picks this customer's single newest document of this type and
                    // invoice state, ordered by latest sth_tarih and then highest sequence, and
                    // names it as series-dash-sequence text. The outer query keeps that document's
                    // lines in sth_satirno order. With no such document the subquery yields NULL,
                    // the comparison is never true, and the list is empty. A stock that appears on
                    // two lines is listed twice.
                    command.CommandText = "SELECT s.sth_stok_kod FROM STOK_HAREKETLERI s WHERE s.sth_cari_kodu=@cari AND s.sth_evraktip=@tip AND s." + fatura
                        + " AND s.sth_evrakno_seri || '-' || s.sth_evrakno_sira = (SELECT o.sth_evrakno_seri || '-' || o.sth_evrakno_sira FROM STOK_HAREKETLERI o WHERE o.sth_cari_kodu=@cari AND o.sth_evraktip=@tip AND o." + fatura + " ORDER BY o.sth_tarih DESC,o.sth_evrakno_sira DESC LIMIT 1)"
                        + " ORDER BY s.sth_satirno";
                    command.Parameters.AddWithValue("@cari", cari_kod);
                    command.Parameters.AddWithValue("@tip", (int)enum_sth_evraktip.CikisIrsaliyesi);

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
        /// kosul is pasted between the table name and the ORDER BY, so it needs its leading space.
        /// parametreler must bind every name that kosul uses.
        /// </summary>
        static List<STOK_HAREKETLERI> Oku(string kosul, enum_StokHareketleriOrdeBy siralama, Action<SqliteCommand> parametreler)
        {
            List<STOK_HAREKETLERI> result = new List<STOK_HAREKETLERI>();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    string sira;
                    switch (siralama)
                    {
                        case enum_StokHareketleriOrdeBy.StokKodu: sira = " ORDER BY sth_stok_kod,sth_satirno"; break;
                        // Sorts by stock name through a correlated subquery. Lines whose code has
                        // no STOKLAR row get a NULL name, which SQLite sorts first.
                        case enum_StokHareketleriOrdeBy.StokIsmi: sira = " ORDER BY (SELECT sto_isim FROM STOKLAR WHERE sto_kod=sth_stok_kod),sth_satirno"; break;
                        // Used for DEFAULT and for any other value of the enum.
                        default: sira = " ORDER BY sth_evrakno_seri,sth_evrakno_sira,sth_satirno"; break;
                    }
                    command.CommandText = "SELECT " + Kolonlar + " FROM STOK_HAREKETLERI" + kosul + sira;
                    parametreler(command);

                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                        result.Add(SatirOku(r));
                    r.Close();
                }
            }
            catch { }

            return result;
        }

        static STOK_HAREKETLERI SatirOku(SqliteDataReader r)
        {
            STOK_HAREKETLERI h = new STOK_HAREKETLERI();
            // A NULL Guid column becomes Guid.Empty. A blob that is not 16 bytes makes new Guid
            // throw, and Oku's catch then ends the read.
            h.sth_Guid = r.IsDBNull(0) ? Guid.Empty : new Guid((byte[])r[0]);
            // Integer columns go through Sayi as doubles and are cast, which truncates toward
            // zero: a stored 2.9 becomes 2.
            h.sth_RECno = (int)Sayi(r, 1);
            h.sth_firmano = (int)Sayi(r, 2);
            h.sth_subeno = (int)Sayi(r, 3);
            h.sth_tarih = Tarih(r, 4);
            h.sth_evraktip = (enum_sth_evraktip)(int)Sayi(r, 5);
            h.sth_cins = (enum_sth_cins)(int)Sayi(r, 6);
            h.sth_normal_iade = (enum_sth_normal_iade)(int)Sayi(r, 7);
            h.sth_tip = (enum_sth_tip)(int)Sayi(r, 8);
            h.sth_evrakno_seri = r.GetSafeString(9);
            h.sth_evrakno_sira = (int)Sayi(r, 10);
            h.sth_satirno = (int)Sayi(r, 11);
            h.sth_belge_no = r.GetSafeString(12);
            h.sth_stok_kod = r.GetSafeString(13);
            h.sth_cari_kodu = r.GetSafeString(14);
            h.sth_miktar = Sayi(r, 15);
            h.sth_miktar2 = Sayi(r, 16);
            h.sth_birim_pntr = (int)Sayi(r, 17);
            h.sth_tutar = Sayi(r, 18);
            h.sth_iskonto1 = Sayi(r, 19);
            h.sth_iskonto2 = Sayi(r, 20);
            h.sth_iskonto3 = Sayi(r, 21);
            h.sth_iskonto4 = Sayi(r, 22);
            h.sth_iskonto5 = Sayi(r, 23);
            h.sth_iskonto6 = Sayi(r, 24);
            h.sth_isk_mas1 = (int)Sayi(r, 25);
            h.sth_isk_mas2 = (int)Sayi(r, 26);
            h.sth_isk_mas3 = (int)Sayi(r, 27);
            h.sth_isk_mas4 = (int)Sayi(r, 28);
            h.sth_isk_mas5 = (int)Sayi(r, 29);
            h.sth_isk_mas6 = (int)Sayi(r, 30);
            h.sth_masraf1 = Sayi(r, 31);
            h.sth_masraf2 = Sayi(r, 32);
            h.sth_masraf3 = Sayi(r, 33);
            h.sth_masraf4 = Sayi(r, 34);
            h.sth_vergi_pntr = (int)Sayi(r, 35);
            h.sth_vergi = Sayi(r, 36);
            h.sth_masraf_vergi = Sayi(r, 37);
            h.sth_otv_vergi = Sayi(r, 38);
            h.sth_otvtutari = Sayi(r, 39);
            h.sth_oiv_vergi = Sayi(r, 40);
            h.sth_oivtutari = Sayi(r, 41);
            h.sth_aciklama = r.GetSafeString(42);
            h.sth_giris_depo_no = (int)Sayi(r, 43);
            h.sth_cikis_depo_no = (int)Sayi(r, 44);
            h.sth_har_doviz_cinsi = (int)Sayi(r, 45);
            h.sth_har_doviz_kuru = Sayi(r, 46);
            h.sth_parti_kodu = r.GetSafeString(47);
            h.sth_lot_no = (int)Sayi(r, 48);
            h.sth_proje_kodu = r.GetSafeString(49);
            h.sth_stok_srm_merkezi = r.GetSafeString(50);
            h.sth_isemri_gider_kodu = r.GetSafeString(51);
            h.sth_sip_uid = r.IsDBNull(52) ? Guid.Empty : new Guid((byte[])r[52]);
            h.sth_fat_uid = r.IsDBNull(53) ? Guid.Empty : new Guid((byte[])r[53]);
            h.sth_fat_recid_recno = (int)Sayi(r, 54);
            return h;
        }

        static double Sayi(SqliteDataReader r, int i)
        {
            return r.IsDBNull(i) ? 0 : Convert.ToDouble(r[i]);
        }

        static DateTime Tarih(SqliteDataReader r, int i)
        {
            DateTime tarih;
            // The value is turned to text and parsed with the invariant culture, so the result
            // does not depend on the device's locale. NULL or text that does not parse gives
            // DateTime.MinValue instead of an exception.
            return !r.IsDBNull(i) && DateTime.TryParse(r[i].ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tarih) ? tarih : DateTime.MinValue;
        }
    }
}
