/*
 * Handles the promotion popups of the document entry view: applying a chosen promotion, finishing
 * a stock choice that the apply step asked for, and removing a promotion. When a promotion
 * definition in AppBase._PromosyonTanimlari gives free goods, the apply handler works out a free
 * quantity and trims it by the free goods already recorded through FenveliaGenelSqlite and in
 * pending offline documents. That usage is counted per cari, representative, region, sector or
 * group. It then stores the stock code and quantity on the definition, or opens a
 * PromosyonStokSecimi popup and returns when several comma-separated codes are given. Both paths
 * end in _evrak.PromosyonUygula, and every handler first takes its sender off _anayapi and clears
 * _evrakgirisi.Popup.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Extensions;
using System.Collections.Generic;
using System.Linq;
using Xamarin.CommunityToolkit.UI.Views;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Depolar;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Promosyon;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.Database.Sqlite;
namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class EvrakGirisiKayit : ContentView 
    {
        /// <summary>
        /// Runs when a promotion is picked in PromosyonSecimi. Each definition with a matching code
        /// passes through up to three branches: document-based free goods, a fixed uygulanacak
        /// stock and quantity, and the hedef target. Each branch stores one stock code and quantity
        /// in evrak_bazli_bedelsiz_urun_stok_kodu_listesi and
        /// evrak_bazli_bedelsiz_urun_miktar_listesi, so a later branch overwrites what an earlier
        /// one stored. The first branch whose stock code contains a comma hands control to a stock
        /// selection popup and returns before PromosyonUygula is called.
        /// </summary>
        void Secimview_OnPromosyonUygula(PromosyonSecimi sender, string promosyon_kodu)
        {
            // The popup is taken off the layout and the Popup reference is cleared before any
            // work. It is therefore gone even when the method later returns early to show the
            // stock selection popup.
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            // Every definition with a matching code is processed, not just the first, so with
            // duplicate codes each one has its lists rewritten.
            foreach (var item in AppBase._PromosyonTanimlari)
            {
                if (item.promosyon_kodu == promosyon_kodu)
                {
                    // Both flags must be true: the document-level conditions are met and the
                    // definition asks for free goods to be added.
                    if (item.evrak_bazli_sartlar_uygun && item.evrak_bazli_bedelsiz_urun_uygula)
                    { // evrak bazlı şartlar karşılanıyor ise evraktaki malzemeyi otomatik olarak aktar..
                        string stokkodu = item.evrak_bazli_bedelsiz_urun_stok_kodu;
                        double miktar = item.evrak_bazli_bedelsiz_urun_miktar;
                        // Worked example: a base quantity of 2 with the coefficient option on and
                        // a coefficient of 3 gives 6.
                        if (item.evrak_bazli_bedelsiz_urun_miktar_kaysayi_olarak_kullan)
                            miktar = miktar * item.evrak_bazli_bedelsiz_urun_miktar_katsayi;
                        // A maximum of zero or less means no per-document cap; otherwise the
                        // quantity is cut to it. With a maximum of 5, the 6 above becomes 5.
                        if (item.evrak_bazli_bedelsiz_urun_miktar_maksimum_miktar > 0 && item.evrak_bazli_bedelsiz_urun_miktar_maksimum_miktar < miktar)
                            miktar = item.evrak_bazli_bedelsiz_urun_miktar_maksimum_miktar;
                        // The cari usage check runs only when there is something left to give. The
                        // representative, region, sector and group caps below sit outside this
                        // block and run even at zero, where they can only keep the quantity at
                        // zero.
                        if (miktar > 0)
                        {
                            // Starts from the free quantity already counted for this cari and
                            // promotion code; matching pending offline documents are added on top
                            // of it.
                            double promosyonmiktari = FenveliaGenelSqlite.GetCariPromosyonEvrakBazliBedelsizUrunSayisi(_evrakgirisi._evrak.cari.cari_kod, item.promosyon_kodu);
                            try
                            {
                                // The offline records database is opened, read into a list and
                                // closed before the loop, so the decoding below works only on the
                                // in-memory list.
                                SqliteHelper m_dbHelper = new SqliteHelper();
                                m_dbHelper.Open(AppBase.GetOfflineKayitlarDbPath(), true);
                                // The call is made with TUMU, true and -15, and the state
                                // filtering that matters here is done in the loop below rather
                                // than by this call.
                                List<OfflineEvrakV2> liste = OfflineEvrakSqlite.GetOfflineEvraklarV2(m_dbHelper.GetConnection(), enum_EvrakAktarimDurumu.TUMU, true, -15);
                                m_dbHelper.Close();
                                m_dbHelper.Dispose();
                                foreach (var item2 in liste)
                                {
                                    // The record of the document being edited is skipped, so its
                                    // own lines are never counted as earlier usage.
                                    if (item2.OfflineRECno != _evrakgirisi._evrak.offlinerecno)
                                    {
                                        // Only documents in the AKTARILACAK, BEKLIYOR or
                                        // OTOMATIK_AKTARILACAK states count; a document in any
                                        // other state adds nothing.
                                        if (item2.AktarimDurumu == enum_EvrakAktarimDurumu.AKTARILACAK
                                            || item2.AktarimDurumu == enum_EvrakAktarimDurumu.BEKLIYOR
                                            || item2.AktarimDurumu == enum_EvrakAktarimDurumu.OTOMATIK_AKTARILACAK)
                                        {
                                            // Each qualifying record is decoded from its stored
                                            // byte array into an Evrak to reach its cari, type and
                                            // lines.
                                            Evrak lclevrak = Evrak.ReadFromByteArray(item2.Evrak);
                                            // For the cari cap, only documents with the same
                                            // cari_kod as the current document count.
                                            if (lclevrak.cari.cari_kod == _evrakgirisi._evrak.cari.cari_kod)
                                            {
                                                // SATINALMA_SIPARISI and ALINAN_SIPARIS_FATURASI
                                                // documents are totalled from GetSiparisler using
                                                // sip_miktar. The two retail types below are
                                                // totalled from GetStokHareketleri using sth_miktar,
                                                // and any other type contributes nothing.
                                                if (lclevrak.evraktipi == enum_GenelEvrakTipleri.SATINALMA_SIPARISI
                                                    || lclevrak.evraktipi == enum_GenelEvrakTipleri.ALINAN_SIPARIS_FATURASI)
                                                {
                                                    foreach (var s in lclevrak.GetSiparisler())
                                                    {
                                                        // Only lines whose mf_promosyon_kodu equals this
                                                        // promotion's code are added.
                                                        if (s.mf_promosyon_kodu == item.promosyon_kodu)
                                                            promosyonmiktari += s.sip_miktar;
                                                    }
                                                }
                                                if (lclevrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI
                                                     || lclevrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI)
                                                {
                                                    foreach (var s in lclevrak.GetStokHareketleri())
                                                    {
                                                        if (s.mf_promosyon_kodu == item.promosyon_kodu)
                                                            promosyonmiktari += s.sth_miktar;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // If opening, reading or decoding throws, the empty catch swallows it,
                            // and this cap is checked against whatever total had been reached
                            // before the exception.
                            if (item.evrakbazlibedelsiz_maksimum_mf_miktari > 0)
                            {
                                // Worked example: with a cap of 10 and 7 already used, a quantity
                                // of 5 gives 12 > 10, so it becomes 10 − 7 = 3. Had 12 already
                                // been used, the result would be −2, which is clamped to 0 below.
                                if (miktar + promosyonmiktari > item.evrakbazlibedelsiz_maksimum_mf_miktari)
                                    miktar = item.evrakbazlibedelsiz_maksimum_mf_miktari - promosyonmiktari;
                                if (miktar < 0)
                                    miktar = 0;
                            }
                        }
                        // Representative cap: the same scan, but the starting count is per
                        // TemsilciKodu and documents match on the representative instead of the
                        // cari. The caps apply in sequence, each to the quantity left by the
                        // previous one.
                        if (item.evrakbazlibedelsiz_temsilci_maksimum_mf_miktari > 0)
                        {
                            // Starts from the free quantity already counted for this
                            // representative and promotion code.
                            double promosyonmiktari = FenveliaGenelSqlite.GetTemsilciPromosyonEvrakBazliBedelsizUrunSayisi(_evrakgirisi._evrak.TemsilciKodu, item.promosyon_kodu);
                            try
                            {
                                SqliteHelper m_dbHelper = new SqliteHelper();
                                m_dbHelper.Open(AppBase.GetOfflineKayitlarDbPath(), true);
                                List<OfflineEvrakV2> liste = OfflineEvrakSqlite.GetOfflineEvraklarV2(m_dbHelper.GetConnection(), enum_EvrakAktarimDurumu.TUMU, true, -15);
                                m_dbHelper.Close();
                                m_dbHelper.Dispose();
                                foreach (var item2 in liste)
                                {
                                    if (item2.OfflineRECno != _evrakgirisi._evrak.offlinerecno)
                                    {
                                        if (item2.AktarimDurumu == enum_EvrakAktarimDurumu.AKTARILACAK
                                            || item2.AktarimDurumu == enum_EvrakAktarimDurumu.BEKLIYOR
                                            || item2.AktarimDurumu == enum_EvrakAktarimDurumu.OTOMATIK_AKTARILACAK)
                                        {
                                            Evrak lclevrak = Evrak.ReadFromByteArray(item2.Evrak);
                                            // Matching is on TemsilciKodu only, so documents for
                                            // other caris entered under the same representative
                                            // also count.
                                            if (lclevrak.TemsilciKodu == _evrakgirisi._evrak.TemsilciKodu)
                                            {
                                                if (lclevrak.evraktipi == enum_GenelEvrakTipleri.SATINALMA_SIPARISI
                                                    || lclevrak.evraktipi == enum_GenelEvrakTipleri.ALINAN_SIPARIS_FATURASI)
                                                {
                                                    foreach (var s in lclevrak.GetSiparisler())
                                                    {
                                                        if (s.mf_promosyon_kodu == item.promosyon_kodu)
                                                            promosyonmiktari += s.sip_miktar;
                                                    }
                                                }
                                                if (lclevrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI
                                                     || lclevrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI)
                                                {
                                                    foreach (var s in lclevrak.GetStokHareketleri())
                                                    {
                                                        if (s.mf_promosyon_kodu == item.promosyon_kodu)
                                                            promosyonmiktari += s.sth_miktar;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                            if (item.evrakbazlibedelsiz_temsilci_maksimum_mf_miktari > 0)
                            {
                                // Continuing the example: 3 is left after the cari cap. A
                                // representative cap of 8 with 6 used gives 9 > 8, so the quantity
                                // drops to 2.
                                if (miktar + promosyonmiktari > item.evrakbazlibedelsiz_temsilci_maksimum_mf_miktari)
                                    miktar = item.evrakbazlibedelsiz_temsilci_maksimum_mf_miktari - promosyonmiktari;
                                if (miktar < 0)
                                    miktar = 0;
                            }
                        }
                        // Region cap. With its _cari_bazli flag set, both the starting count and
                        // the document matching use the cari code. Otherwise they use
                        // cari_bolge_kodu, so all caris in the same region share one limit.
                        if (item.evrakbazlibedelsiz_cari_bolge_maksimum_mf_miktari > 0)
                        {
                            double promosyonmiktari = 0;
                            // The starting count is read from the cari total or the region total,
                            // following the same flag that later chooses how documents are
                            // matched.
                            if (item.evrakbazlibedelsiz_cari_bolge_maksimum_mf_miktari_cari_bazli)
                                promosyonmiktari = FenveliaGenelSqlite.GetCariPromosyonEvrakBazliBedelsizUrunSayisi(_evrakgirisi._evrak.cari.cari_kod, item.promosyon_kodu);
                            else
                                promosyonmiktari = FenveliaGenelSqlite.GetCariBolgePromosyonEvrakBazliBedelsizUrunSayisi(_evrakgirisi._evrak.cari.cari_bolge_kodu, item.promosyon_kodu);
                            
                            try
                            {
                                SqliteHelper m_dbHelper = new SqliteHelper();
                                m_dbHelper.Open(AppBase.GetOfflineKayitlarDbPath(), true);
                                List<OfflineEvrakV2> liste = OfflineEvrakSqlite.GetOfflineEvraklarV2(m_dbHelper.GetConnection(), enum_EvrakAktarimDurumu.TUMU, true, -15);
                                m_dbHelper.Close();
                                m_dbHelper.Dispose();
                                foreach (var item2 in liste)
                                {
                                    if (item2.OfflineRECno != _evrakgirisi._evrak.offlinerecno)
                                    {
                                        if (item2.AktarimDurumu == enum_EvrakAktarimDurumu.AKTARILACAK
                                            || item2.AktarimDurumu == enum_EvrakAktarimDurumu.BEKLIYOR
                                            || item2.AktarimDurumu == enum_EvrakAktarimDurumu.OTOMATIK_AKTARILACAK)
                                        {
                                            // validmi holds the match decision picked by the
                                            // _cari_bazli flag, so the line totalling below is
                                            // shared by both matching modes.
                                            Evrak lclevrak = Evrak.ReadFromByteArray(item2.Evrak);
                                            bool validmi = false;
                                            if (item.evrakbazlibedelsiz_cari_bolge_maksimum_mf_miktari_cari_bazli)
                                            {
                                                if (lclevrak.cari.cari_kod == _evrakgirisi._evrak.cari.cari_kod)
                                                    validmi = true;
                                            }
                                            else
                                            {
                                                // Region mode: a document counts when its cari has
                                                // the same cari_bolge_kodu as the current document's
                                                // cari.
                                                if (lclevrak.cari.cari_bolge_kodu == _evrakgirisi._evrak.cari.cari_bolge_kodu)
                                                    validmi = true;
                                            }
                                            if (validmi)
                                            {
                                                if (lclevrak.evraktipi == enum_GenelEvrakTipleri.SATINALMA_SIPARISI
                                                    || lclevrak.evraktipi == enum_GenelEvrakTipleri.ALINAN_SIPARIS_FATURASI)
                                                {
                                                    foreach (var s in lclevrak.GetSiparisler())
                                                    {
                                                        if (s.mf_promosyon_kodu == item.promosyon_kodu)
                                                            promosyonmiktari += s.sip_miktar;
                                                    }
                                                }
                                                if (lclevrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI
                                                     || lclevrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI)
                                                {
                                                    foreach (var s in lclevrak.GetStokHareketleri())
                                                    {
                                                        if (s.mf_promosyon_kodu == item.promosyon_kodu)
                                                            promosyonmiktari += s.sth_miktar;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                            if (item.evrakbazlibedelsiz_cari_bolge_maksimum_mf_miktari > 0)
                            {
                                // Same clamp as the cari cap: the quantity is reduced so that used
                                // plus new does not pass the region limit, and it never drops
                                // below 0.
                                if (miktar + promosyonmiktari > item.evrakbazlibedelsiz_cari_bolge_maksimum_mf_miktari)
                                    miktar = item.evrakbazlibedelsiz_cari_bolge_maksimum_mf_miktari - promosyonmiktari;
                                if (miktar < 0)
                                    miktar = 0;
                            }
                        }
                        // Sector cap, built like the region cap but keyed on cari_sektor_kodu when
                        // its _cari_bazli flag is off.
                        if (item.evrakbazlibedelsiz_cari_sektor_maksimum_mf_miktari > 0)
                        {
                            double promosyonmiktari = 0;
                            // The starting count is per cari when the flag is set, otherwise per
                            // sector code.
                            if (item.evrakbazlibedelsiz_cari_sektor_maksimum_mf_miktari_cari_bazli)
                                promosyonmiktari = FenveliaGenelSqlite.GetCariPromosyonEvrakBazliBedelsizUrunSayisi(_evrakgirisi._evrak.cari.cari_kod, item.promosyon_kodu);
                            else
                                promosyonmiktari = FenveliaGenelSqlite.GetCariSektorPromosyonEvrakBazliBedelsizUrunSayisi(_evrakgirisi._evrak.cari.cari_sektor_kodu, item.promosyon_kodu);
                            try
                            {
                                SqliteHelper m_dbHelper = new SqliteHelper();
                                m_dbHelper.Open(AppBase.GetOfflineKayitlarDbPath(), true);
                                List<OfflineEvrakV2> liste = OfflineEvrakSqlite.GetOfflineEvraklarV2(m_dbHelper.GetConnection(), enum_EvrakAktarimDurumu.TUMU, true, -15);
                                m_dbHelper.Close();
                                m_dbHelper.Dispose();
                                foreach (var item2 in liste)
                                {
                                    if (item2.OfflineRECno != _evrakgirisi._evrak.offlinerecno)
                                    {
                                        if (item2.AktarimDurumu == enum_EvrakAktarimDurumu.AKTARILACAK
                                            || item2.AktarimDurumu == enum_EvrakAktarimDurumu.BEKLIYOR
                                            || item2.AktarimDurumu == enum_EvrakAktarimDurumu.OTOMATIK_AKTARILACAK)
                                        {
                                            Evrak lclevrak = Evrak.ReadFromByteArray(item2.Evrak);
                                            bool validmi = false;
                                            if (item.evrakbazlibedelsiz_cari_sektor_maksimum_mf_miktari_cari_bazli)
                                            {
                                                if (lclevrak.cari.cari_kod == _evrakgirisi._evrak.cari.cari_kod)
                                                    validmi = true;
                                            }
                                            else
                                            {
                                                // Sector mode: a document counts when its cari has
                                                // the same cari_sektor_kodu as the current
                                                // document's cari.
                                                if (lclevrak.cari.cari_sektor_kodu == _evrakgirisi._evrak.cari.cari_sektor_kodu)
                                                    validmi = true;
                                            }
                                            if (validmi)
                                            {
                                                if (lclevrak.evraktipi == enum_GenelEvrakTipleri.SATINALMA_SIPARISI
                                                    || lclevrak.evraktipi == enum_GenelEvrakTipleri.ALINAN_SIPARIS_FATURASI)
                                                {
                                                    foreach (var s in lclevrak.GetSiparisler())
                                                    {
                                                        if (s.mf_promosyon_kodu == item.promosyon_kodu)
                                                            promosyonmiktari += s.sip_miktar;
                                                    }
                                                }
                                                if (lclevrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI
                                                     || lclevrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI)
                                                {
                                                    foreach (var s in lclevrak.GetStokHareketleri())
                                                    {
                                                        if (s.mf_promosyon_kodu == item.promosyon_kodu)
                                                            promosyonmiktari += s.sth_miktar;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                            if (item.evrakbazlibedelsiz_cari_sektor_maksimum_mf_miktari > 0)
                            {
                                // Clamps against the sector limit, using the quantity left after
                                // the earlier caps.
                                if (miktar + promosyonmiktari > item.evrakbazlibedelsiz_cari_sektor_maksimum_mf_miktari)
                                    miktar = item.evrakbazlibedelsiz_cari_sektor_maksimum_mf_miktari - promosyonmiktari;
                                if (miktar < 0)
                                    miktar = 0;
                            }
                        }
                        // Group cap, built like the region cap but keyed on cari_grup_kodu when
                        // its _cari_bazli flag is off. It is the last cap, so its result is the
                        // quantity used below.
                        if (item.evrakbazlibedelsiz_cari_grub_maksimum_mf_miktari > 0)
                        {
                            double promosyonmiktari = 0;
                            // The starting count is per cari when the flag is set, otherwise per
                            // group code.
                            if (item.evrakbazlibedelsiz_cari_grub_maksimum_mf_miktari_cari_bazli)
                                promosyonmiktari = FenveliaGenelSqlite.GetCariPromosyonEvrakBazliBedelsizUrunSayisi(_evrakgirisi._evrak.cari.cari_kod, item.promosyon_kodu);
                            else
                                promosyonmiktari = FenveliaGenelSqlite.GetCariGrubPromosyonEvrakBazliBedelsizUrunSayisi(_evrakgirisi._evrak.cari.cari_grup_kodu, item.promosyon_kodu);
                            try
                            {
                                SqliteHelper m_dbHelper = new SqliteHelper();
                                m_dbHelper.Open(AppBase.GetOfflineKayitlarDbPath(), true);
                                List<OfflineEvrakV2> liste = OfflineEvrakSqlite.GetOfflineEvraklarV2(m_dbHelper.GetConnection(), enum_EvrakAktarimDurumu.TUMU, true, -15);
                                m_dbHelper.Close();
                                m_dbHelper.Dispose();
                                foreach (var item2 in liste)
                                {
                                    if (item2.OfflineRECno != _evrakgirisi._evrak.offlinerecno)
                                    {
                                        if (item2.AktarimDurumu == enum_EvrakAktarimDurumu.AKTARILACAK
                                            || item2.AktarimDurumu == enum_EvrakAktarimDurumu.BEKLIYOR
                                            || item2.AktarimDurumu == enum_EvrakAktarimDurumu.OTOMATIK_AKTARILACAK)
                                        {
                                            Evrak lclevrak = Evrak.ReadFromByteArray(item2.Evrak);
                                            bool validmi = false;
                                            if (item.evrakbazlibedelsiz_cari_grub_maksimum_mf_miktari_cari_bazli)
                                            {
                                                if (lclevrak.cari.cari_kod == _evrakgirisi._evrak.cari.cari_kod)
                                                    validmi = true;
                                            }
                                            else
                                            {
                                                // Group mode: a document counts when its cari has
                                                // the same cari_grup_kodu as the current document's
                                                // cari.
                                                if (lclevrak.cari.cari_grup_kodu == _evrakgirisi._evrak.cari.cari_grup_kodu)
                                                    validmi = true;
                                            }
                                            if (validmi)
                                            {
                                                if (lclevrak.evraktipi == enum_GenelEvrakTipleri.SATINALMA_SIPARISI
                                                    || lclevrak.evraktipi == enum_GenelEvrakTipleri.ALINAN_SIPARIS_FATURASI)
                                                {
                                                    foreach (var s in lclevrak.GetSiparisler())
                                                    {
                                                        if (s.mf_promosyon_kodu == item.promosyon_kodu)
                                                            promosyonmiktari += s.sip_miktar;
                                                    }
                                                }
                                                if (lclevrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI
                                                     || lclevrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI)
                                                {
                                                    foreach (var s in lclevrak.GetStokHareketleri())
                                                    {
                                                        if (s.mf_promosyon_kodu == item.promosyon_kodu)
                                                            promosyonmiktari += s.sth_miktar;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                            if (item.evrakbazlibedelsiz_cari_grub_maksimum_mf_miktari > 0)
                            {
                                // Final clamp, against the group limit.
                                if (miktar + promosyonmiktari > item.evrakbazlibedelsiz_cari_grub_maksimum_mf_miktari)
                                    miktar = item.evrakbazlibedelsiz_cari_grub_maksimum_mf_miktari - promosyonmiktari;
                                if (miktar < 0)
                                    miktar = 0;
                            }
                        }

                        // A comma means several candidate products, so the user must choose. The
                        // quantity left after all caps is passed to a PromosyonStokSecimi popup,
                        // and this method stops here. PromosyonUygula then runs from
                        // Secimview_OnPromosyonStokSecimiSelected once a choice is made.
                        if (stokkodu.Contains(","))
                        {
                            // String.Split keeps surrounding spaces and empty pieces, so "A, B"
                            // yields "A" and " B", and a trailing comma yields an empty code.
                            string[] secilikodlar = stokkodu.Split(',');
                            // The promotion list popup is disposed here because the early return
                            // skips the disposal at the end of the method.
                            sender.Dispose();
                            sender = null;
                            GC.Collect();
                            // Settings for a single-choice list at 95% width and height, with
                            // search hidden and codes shown. The list starts empty with no
                            // preselected codes, and the candidates are passed separately as
                            // secilikodlar.
                            GenelListSecimiSettings parameter = new GenelListSecimiSettings();
                            parameter.secili_kodlar = "";
                            parameter.MultiSelect = false;
                            parameter.BaslikOzel = AppResource.evrakgirisi_stok_secimi;
                            parameter.liste = new List<GenelList>();
                            parameter.GenislikYuzdesi = 95;
                            parameter.YukseklikYuzdesi = 95;
                            parameter.AramaGoster = false;
                            parameter.KodGoster = true;
                            // The popup receives the entry view, the layout to show itself in, the
                            // settings, the promotion code, the candidate codes and the capped
                            // quantity.
                            PromosyonStokSecimi promosyonsec = new PromosyonStokSecimi(_evrakgirisi, _anayapi, parameter, promosyon_kodu, secilikodlar, miktar);
                            // The new popup is registered on _evrakgirisi.Popup, and cancel and
                            // selection are wired before Show. The user's choice is thus routed to
                            // Secimview_OnPromosyonStokSecimiSelected, and cancellation to the
                            // entry view's own handler.
                            _evrakgirisi.Popup = promosyonsec;
                            promosyonsec.OnCancel += _evrakgirisi.Popup_OnCancel;
                            promosyonsec.OnPromosyonStokSecimiSelected += Secimview_OnPromosyonStokSecimiSelected;
                            promosyonsec.Show();
                            return;
                        }
                        else
                        {
                            // A single code needs no choice: the lists get one entry with the
                            // capped quantity, which may be 0 after capping.
                            item.evrak_bazli_bedelsiz_urun_stok_kodu_listesi = new List<string>() { stokkodu };
                            item.evrak_bazli_bedelsiz_urun_miktar_listesi = new List<double>() { miktar };
                        }
                    }

                    // Second branch: a fixed stock code and quantity on the definition, used as
                    // they are, without the coefficient or any cap. It runs whether or not the
                    // first branch ran, and when both apply it overwrites the first branch's
                    // lists.
                    if (!string.IsNullOrEmpty(item.evrakbazlibedelsiz_uygulanacak_stok_kodu)
                        && item.evrakbazlibedelsiz_uygulanacak_miktar > 0)
                    {
                        string _stokkodu = item.evrakbazlibedelsiz_uygulanacak_stok_kodu;
                        double _miktar = item.evrakbazlibedelsiz_uygulanacak_miktar;
                        // Same comma rule as above: several codes open the selection popup, here
                        // with the fixed quantity.
                        if (_stokkodu.Contains(","))
                        {
                            string[] secilikodlar = _stokkodu.Split(',');
                            // Disposed before the early return, as in the first branch.
                            sender.Dispose();
                            sender = null;
                            GC.Collect();
                            GenelListSecimiSettings parameter = new GenelListSecimiSettings();
                            parameter.secili_kodlar = "";
                            parameter.MultiSelect = false;
                            parameter.BaslikOzel = AppResource.evrakgirisi_stok_secimi;
                            parameter.liste = new List<GenelList>();
                            parameter.GenislikYuzdesi = 95;
                            parameter.YukseklikYuzdesi = 95;
                            parameter.AramaGoster = false;
                            parameter.KodGoster = true;
                            PromosyonStokSecimi promosyonsec = new PromosyonStokSecimi(_evrakgirisi, _anayapi, parameter, promosyon_kodu, secilikodlar, _miktar);
                            _evrakgirisi.Popup = promosyonsec;
                            promosyonsec.OnCancel += _evrakgirisi.Popup_OnCancel;
                            promosyonsec.OnPromosyonStokSecimiSelected += Secimview_OnPromosyonStokSecimiSelected;
                            promosyonsec.Show();
                            return;
                        }
                        else
                        {
                            // With one code, the fixed code and quantity become the only entries
                            // in the lists.
                            item.evrak_bazli_bedelsiz_urun_stok_kodu_listesi = new List<string>() { _stokkodu };
                            item.evrak_bazli_bedelsiz_urun_miktar_listesi = new List<double>() { _miktar };
                        }
                    }

                    // Before the target check, the two Hedef…Cari values on the definition are
                    // reloaded from CariSqlite for the current cari. GetHedefBedelsizUrunMiktar is
                    // read below, after this refresh.
                    item.HedefToplamMinimumMiktarCari = CariSqlite.GetHalKomYuzdesi(_evrakgirisi._evrak.cari.cari_kod);
                    item.HedefBedelsizUrunMiktarCari = CariSqlite.GetPosOngorulenPesinatYuzdesi(_evrakgirisi._evrak.cari.cari_kod);
                    // Third branch: runs only when HedefUygula and promosyon_uygun are both true.
                    // Its stock code and quantity replace whatever the earlier branches stored.
                    if (item.HedefUygula && item.promosyon_uygun)
                    {
                        string stokkodu = item.HedefBedelsizUrunStokKodu;
                        double miktar = item.GetHedefBedelsizUrunMiktar;
                        // Same comma rule: several target codes open the selection popup with the
                        // target quantity.
                        if (stokkodu.Contains(","))
                        {
                            string[] secilikodlar = stokkodu.Split(',');
                            sender.Dispose();
                            sender = null;
                            GC.Collect();
                            GenelListSecimiSettings parameter = new GenelListSecimiSettings();
                            parameter.secili_kodlar = "";
                            parameter.MultiSelect = false;
                            parameter.BaslikOzel = AppResource.evrakgirisi_stok_secimi;
                            parameter.liste = new List<GenelList>();
                            parameter.GenislikYuzdesi = 95;
                            parameter.YukseklikYuzdesi = 95;
                            parameter.AramaGoster = false;
                            parameter.KodGoster = true;
                            PromosyonStokSecimi promosyonsec = new PromosyonStokSecimi(_evrakgirisi, _anayapi, parameter, promosyon_kodu, secilikodlar, miktar);
                            _evrakgirisi.Popup = promosyonsec;
                            promosyonsec.OnCancel += _evrakgirisi.Popup_OnCancel;
                            promosyonsec.OnPromosyonStokSecimiSelected += Secimview_OnPromosyonStokSecimiSelected;
                            promosyonsec.Show();
                            return;
                        }
                        else
                        {
                            // A single target code becomes the only entry in the lists.
                            item.evrak_bazli_bedelsiz_urun_stok_kodu_listesi = new List<string>() { stokkodu };
                            item.evrak_bazli_bedelsiz_urun_miktar_listesi = new List<double>() { miktar };
                        }
                    }
                
                }
            }
            // Reached only when no branch needed a stock choice, including when no definition
            // matched the code. The document then applies the promotion by its code, and the list
            // popup is released.
            _evrakgirisi._evrak.PromosyonUygula(promosyon_kodu);
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Receives the user's stock picks from PromosyonStokSecimi. For each definition with the
        /// code, any branch that could have opened the popup rebuilds the free goods lists from the
        /// picks, keeping only rows whose Miktar is above zero. For example, picks A=2, B=0 and C=1
        /// give codes [A, C] and quantities [2, 1]. The promotion is applied afterwards.
        /// </summary>
        void Secimview_OnPromosyonStokSecimiSelected(PromosyonStokSecimi sender, string promosyon_kodu, CustomObservableCollection<GenelListMiktar> liste)
        {
            // The selection popup is removed from the layout and unregistered first, as in the
            // apply handler.
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            foreach (var item in AppBase._PromosyonTanimlari)
            {
                if (item.promosyon_kodu == promosyon_kodu)
                {
                    // This branch checks only the two flags, not whether its stock code had a
                    // comma, so it rebuilds the lists from the picks whenever it is active.
                    if (item.evrak_bazli_sartlar_uygun && item.evrak_bazli_bedelsiz_urun_uygula)
                    {
                        item.evrak_bazli_bedelsiz_urun_stok_kodu_listesi = new List<string>();
                        item.evrak_bazli_bedelsiz_urun_miktar_listesi = new List<double>();
                        // Codes and quantities are added in the same order, so positions in the
                        // two lists stay paired.
                        foreach (var s in liste)
                        {
                            if (s.Miktar > 0)
                            {
                                item.evrak_bazli_bedelsiz_urun_stok_kodu_listesi.Add(s.Kod);
                                item.evrak_bazli_bedelsiz_urun_miktar_listesi.Add(s.Miktar);
                            }
                        }
                    }

                    // The fixed-code branch is rebuilt only when that code is a comma list with a
                    // positive quantity, which is the case where the apply handler opened the
                    // popup for it.
                    if (!string.IsNullOrEmpty(item.evrakbazlibedelsiz_uygulanacak_stok_kodu)
                        && item.evrakbazlibedelsiz_uygulanacak_miktar > 0
                        && item.evrakbazlibedelsiz_uygulanacak_stok_kodu.Contains(","))
                    {
                        item.evrak_bazli_bedelsiz_urun_stok_kodu_listesi = new List<string>();
                        item.evrak_bazli_bedelsiz_urun_miktar_listesi = new List<double>();
                        foreach (var s in liste)
                        {
                            if (s.Miktar > 0)
                            {
                                item.evrak_bazli_bedelsiz_urun_stok_kodu_listesi.Add(s.Kod);
                                item.evrak_bazli_bedelsiz_urun_miktar_listesi.Add(s.Miktar);
                            }
                        }
                    }

                    // Only HedefBedelsizUrunMiktarCari is reloaded here, before
                    // GetHedefBedelsizUrunMiktar is read in the condition below.
                    item.HedefBedelsizUrunMiktarCari = CariSqlite.GetPosOngorulenPesinatYuzdesi(_evrakgirisi._evrak.cari.cari_kod);
                    // Here the target branch is chosen by a comma in HedefBedelsizUrunStokKodu and
                    // a positive GetHedefBedelsizUrunMiktar; HedefUygula and promosyon_uygun are
                    // not checked.
                    if (!string.IsNullOrEmpty(item.HedefBedelsizUrunStokKodu)
                        && item.GetHedefBedelsizUrunMiktar > 0
                        && item.HedefBedelsizUrunStokKodu.Contains(","))
                    {
                        // When several branches match, each rebuilds from the same picks, so the
                        // lists end up the same as after the first rebuild.
                        item.evrak_bazli_bedelsiz_urun_stok_kodu_listesi = new List<string>();
                        item.evrak_bazli_bedelsiz_urun_miktar_listesi = new List<double>();
                        foreach (var s in liste)
                        {
                            if (s.Miktar > 0)
                            {
                                item.evrak_bazli_bedelsiz_urun_stok_kodu_listesi.Add(s.Kod);
                                item.evrak_bazli_bedelsiz_urun_miktar_listesi.Add(s.Miktar);
                            }
                        }
                    }
                }
            }
            // The promotion is applied once the lists hold the picks, and the selection popup is
            // then released.
            _evrakgirisi._evrak.PromosyonUygula(promosyon_kodu);
            sender.Dispose();
            sender = null;
            GC.Collect();
        }


        /// <summary>
        /// Removes a promotion picked in PromosyonSecimi. After the popup is taken off the layout
        /// and unregistered, PromosyonUygunlukKontoluYap is run on the current document before
        /// PromosyonIptalEt cancels the code. The popup is disposed last.
        /// </summary>
        void Secimview_OnPromosyonKaldir(PromosyonSecimi sender, string promosyon_kodu)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            PromosyonTanimiParametreSqlite.PromosyonUygunlukKontoluYap(_evrakgirisi._evrak);
            _evrakgirisi._evrak.PromosyonIptalEt(promosyon_kodu);
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

    }
}
