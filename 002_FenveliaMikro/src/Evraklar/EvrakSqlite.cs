using System;
using System.Collections.Generic;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Kurlar;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.StokHareket;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Builds documents from the company database's orders and stock movements, and lists the
    /// customer's invoices.
    /// </summary>
    public static class EvrakSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        /// <summary>
        /// The saved document with this series and number as an Evrak: order lines (of this
        /// kind) for the order types, stock movements (of this kind) for the others. Null when the
        /// document has no line. The header (customer, currency, warehouse, dates, payment plan,
        /// project and responsibility centre) comes from its first line; a line without a currency
        /// of its own takes the given alternative currency.
        /// </summary>
        public static Evrak GetEvrak(string evrak_seri, int evrak_sira, enum_GenelEvrakTipleri evraktipi, int alternatif_doviz_cinsi, enum_sip_cins sip_cins, enum_sth_cins sth_cins)
        {
            Evrak evrak = new Evrak();
            evrak.evraktipi = evraktipi;
            evrak.yenikayit = false;
            evrak.EvrakNoSeri = evrak_seri;
            evrak.EvrakNoSira = evrak_sira;

            if (evraktipi == enum_GenelEvrakTipleri.AlinanSiparis || evraktipi == enum_GenelEvrakTipleri.VerilenSiparis || evraktipi == enum_GenelEvrakTipleri.ProformaSiparis)
            {
                enum_sip_tip tip = evraktipi == enum_GenelEvrakTipleri.VerilenSiparis ? enum_sip_tip.Alis : enum_sip_tip.Satis;
                List<SIPARISLER> satirlar = SiparislerSqlite.GetSiparisSatirlari(evrak_seri, evrak_sira, tip).FindAll(s => s.sip_cins == (int)sip_cins);
                // The fulfilment asks for every order it fills by one kind (EvrakGirisiKarsilama's
                // AlisSiparisFisi, for sales and purchase documents alike): a number that has no
                // order of that side is read from the other side.
                if (satirlar.Count == 0)
                    satirlar = SiparislerSqlite.GetSiparisSatirlari(evrak_seri, evrak_sira, tip == enum_sip_tip.Alis ? enum_sip_tip.Satis : enum_sip_tip.Alis).FindAll(s => s.sip_cins == (int)sip_cins);
                if (satirlar.Count == 0)
                    return null;
                SIPARISLER ilk = satirlar[0];
                evrak.cari = CariSqlite.GetCariByCariKod(ilk.sip_musteri_kod, false, "");
                evrak.dovizcinsi = ilk.sip_doviz_cinsi == enum_Doviz_Cinsi.TRL ? alternatif_doviz_cinsi : ilk.sip_doviz_cinsi;
                evrak.EvrakTarihi = ilk.sip_tarih;
                evrak.SevkTeslimTarihi = ilk.sip_teslim_tarih;
                evrak.odemeplani = ilk.sip_opno;
                evrak.BelgeNo = ilk.sip_belgeno;
                evrak.sip_teslimturu = ilk.sip_teslimturu;
                evrak.KaynakDepo.dep_no = ilk.sip_depono;
                evrak.proje.pro_kodu = ilk.sip_projekodu;
                evrak.sorumlulukmerkezi.som_kod = ilk.sip_stok_sormerk;
                evrak.AddSiparisHareketi(satirlar, false);
                return evrak;
            }

            List<STOK_HAREKETLERI> hareketler = StokHareketleriSqlite.GetStokHareketleriByEvrak(evrak_seri, evrak_sira, sth_cins);
            if (hareketler.Count == 0)
                return null;
            STOK_HAREKETLERI h = hareketler[0];
            evrak.cari = CariSqlite.GetCariByCariKod(h.sth_cari_kodu, false, "");
            evrak.dovizcinsi = h.sth_har_doviz_cinsi == enum_Doviz_Cinsi.TRL ? alternatif_doviz_cinsi : h.sth_har_doviz_cinsi;
            evrak.EvrakTarihi = h.sth_tarih;
            evrak.BelgeNo = h.sth_belge_no;
            evrak.KaynakDepo.dep_no = h.sth_cikis_depo_no;
            evrak.HedefDepo.dep_no = h.sth_giris_depo_no;
            evrak.proje.pro_kodu = h.sth_proje_kodu;
            evrak.sorumlulukmerkezi.som_kod = h.sth_stok_srm_merkezi;
            evrak.SetStokHareketleri(hareketler);
            return evrak;
        }

        /// <summary>
        /// The customer's documents of one kind from the customer account movements, newest first.
        /// ekstra_where is a condition the settings add as it stands; a warehouse number other than
        /// empty or "0" keeps the documents that moved stock out of that warehouse; the search text
        /// matches the series or the customer's title.
        /// </summary>
        public static CustomObservableCollection<GenelEvrakListItem> GetGenelEvrakList(enum_cha_evrak_tip evrak_tip, string cari_kod, string ekstra_where, string depo_no, string arama)
        {
            CustomObservableCollection<GenelEvrakListItem> result = new CustomObservableCollection<GenelEvrakListItem>();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    string sorgu = "SELECT cha_RECid_RECno,cha_Guid,cha_evrakno_seri,cha_evrakno_sira,cha_tarihi,cha_kod,cari_unvan1,cari_unvan2 FROM CARI_HESAP_HAREKETLERI LEFT JOIN CARI_HESAPLAR ON cari_kod=cha_kod WHERE cha_evrak_tip=@tip AND cha_kod=@cari";
                    command.Parameters.AddWithValue("@tip", (int)evrak_tip);
                    command.Parameters.AddWithValue("@cari", cari_kod);
                    if (!string.IsNullOrWhiteSpace(ekstra_where))
                        sorgu += " AND (" + ekstra_where + ")";
                    if (!string.IsNullOrEmpty(depo_no) && depo_no != "0")
                    {
                        sorgu += " AND EXISTS (SELECT 1 FROM STOK_HAREKETLERI WHERE sth_fat_recid_recno=cha_RECid_RECno AND sth_cikis_depo_no=@depo)";
                        command.Parameters.AddWithValue("@depo", depo_no);
                    }
                    if (!string.IsNullOrEmpty(arama))
                    {
                        sorgu += " AND (cha_evrakno_seri LIKE @arama OR cari_unvan1 LIKE @arama)";
                        command.Parameters.AddWithValue("@arama", "%" + arama + "%");
                    }
                    command.CommandText = sorgu + " ORDER BY cha_tarihi DESC,cha_evrakno_sira DESC";

                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        GenelEvrakListItem item = new GenelEvrakListItem();
                        item.cha_RECid_RECno = r.IsDBNull(0) ? 0 : Convert.ToInt32(r[0]);
                        item.cha_Guid = r.IsDBNull(1) ? Guid.Empty : new Guid((byte[])r[1]);
                        item.cha_evrakno_seri = r.GetSafeString(2);
                        item.cha_evrakno_sira = r.IsDBNull(3) ? 0 : Convert.ToInt32(r[3]);
                        DateTime tarih;
                        item.cha_tarihi = !r.IsDBNull(4) && DateTime.TryParse(r[4].ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tarih) ? tarih : DateTime.MinValue;
                        item.cha_kod = r.GetSafeString(5);
                        item.cari_unvan1 = r.GetSafeString(6);
                        item.cari_unvan2 = r.GetSafeString(7);
                        result.Add(item);
                    }
                    r.Close();
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Weight of the basket in kilograms: each stock line's quantity times its stock's unit
        /// weight (sto_birim1_agirlik).
        /// </summary>
        public static double GetSepetToplamAgirlik(Evrak evrak)
        {
            double toplam = 0;
            try
            {
                foreach (SepetListItem item in evrak.GetSepetListItems())
                {
                    double miktar;
                    if (item.Siparis != null) miktar = item.Siparis.sip_miktar;
                    else if (item.StokHareketi != null) miktar = item.StokHareketi.sth_miktar;
                    else if (item.DepolarArasiSiparis != null) miktar = item.DepolarArasiSiparis.ssip_miktar;
                    else continue;

                    using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                    {
                        command.CommandText = "SELECT sto_birim1_agirlik FROM STOKLAR WHERE sto_kod=@kod";
                        command.Parameters.AddWithValue("@kod", item.Kodu);
                        object agirlik = command.ExecuteScalar();
                        if (agirlik != null && !(agirlik is DBNull))
                            toplam += miktar * Convert.ToDouble(agirlik);
                    }
                }
            }
            catch { }
            return toplam;
        }
    }
}
