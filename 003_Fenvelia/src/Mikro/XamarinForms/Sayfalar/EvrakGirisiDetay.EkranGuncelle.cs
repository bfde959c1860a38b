/*
 * Fills the labels of the EvrakGirisiDetay view from the document in _evrakgirisi._evrak, and lets
 * the user edit four e-irsaliye text fields through popups. EkranGuncelle calls one Guncelle_
 * method per field. Each of those methods does nothing when its label field is null, and otherwise
 * writes text taken from the document, from a lookup by code or id, or from the AppBase currency
 * definitions. Each tap handler first checks a per-user permission parameter, then opens a
 * VeriGirisi popup filled with the current value and registers it as _evrakgirisi.Popup. On
 * confirm, a matching OnChanged handler removes and disposes the popup and writes the entered
 * string back through a SetEIrsaliye setter on the document; on cancel, control goes to
 * _evrakgirisi.Popup_OnCancel.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Fenvelia.Mikro.Kurlar;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class EvrakGirisiDetay : ContentView
    {
        /// <summary>
        /// Re-renders every detail label from the current document state, so call it after the
        /// document changes. Each Guncelle_ call reads the document and writes only its own label,
        /// and none of them uses another's output.
        /// </summary>
        public void EkranGuncelle()
        {
            // Account (cari) fields: code, the two title parts joined, and the shipping address
            // chosen by sevkadresno.
            Guncelle_cari_kod();
            Guncelle_cari_unvan();
            Guncelle_cari_adres();
            Guncelle_firma();
            Guncelle_sube();
            Guncelle_belgeno();
            Guncelle_teslimtarihi();
            Guncelle_fiyatlistesi();
            Guncelle_dovizcinsi();
            Guncelle_odemeplani();
            Guncelle_kur();

            // Label-printing settings: the label type comes from a lookup, the print mode from a
            // fixed 0–6 table, and the count is number-formatted.
            Guncelle_etiket_tipi();
            Guncelle_basim_tipi();
            Guncelle_etiket_adedi();

            // All three warehouse labels show dep_adi from the matching depot object on the
            // document, not the depot code.
            Guncelle_kaynakdepo();
            Guncelle_nakliyedepo();
            Guncelle_hedefdepo();

            Guncelle_proje();
            Guncelle_sorumlulukmerkezi();

            // Both dates on the document are shown as day.month.year; BelgeTarihi is rendered
            // separately from EvrakTarihi.
            Guncelle_tarih();
            Guncelle_aciklama1();
            Guncelle_aciklama2();
            Guncelle_aciklama3();
            Guncelle_aciklama4();
            Guncelle_aciklama5();
            Guncelle_aciklama6();
            Guncelle_aciklama7();
            Guncelle_aciklama8();
            Guncelle_aciklama9();
            Guncelle_aciklama10();
            Guncelle_kapamahesapkodu();
            Guncelle_belgetarihi();
            Guncelle_normaliade();
            Guncelle_ihracatkodu();
            Guncelle_ticaretturu();

            // Series and sequence together form the document number; a sequence of 0 is shown as
            // automatic numbering.
            Guncelle_evrakseri();
            Guncelle_evraksira();
            Guncelle_temsilci();
            Guncelle_kapamasekli();
            Guncelle_teslimturu();

            // Eirsaliye
            Guncelle_matbuevrakmi();
            // Every e-irsaliye method below calls GetEIrsaliyeDetaylari() again instead of sharing
            // one result across the group.
            Guncelle_sevkyetkilisi();
            Guncelle_asilteslimtarihi();
            Guncelle_tasiyicifirmakodu();
            Guncelle_kargonumarasi();
            Guncelle_zincirtoptanci();
            Guncelle_zincirbayi();
            Guncelle_asamabilgisinumarasi();
            Guncelle_tasimayontemi();
            Guncelle_aractipi();
            Guncelle_guzergahkodu();
            Guncelle_detaybilgi();
            Guncelle_baslamazamani();
            Guncelle_bitiszamani();
            Guncelle_sofor1adi();
            Guncelle_sofor1soyadi();
            Guncelle_sofor1tckn();
            Guncelle_sofor2adi();
            Guncelle_sofor2soyadi();
            Guncelle_sofor2tckn();
            Guncelle_aracplakasi();
            Guncelle_dorseplakasi1();
            Guncelle_dorseplakasi2();
            Guncelle_matbubelgeno();
            Guncelle_matbubelgetarihi();
            Guncelle_eirsaliyesenaryo();
            Guncelle_eirsaliyetipi();           
        }
        #region Evrak bilgileri

        // GUNCELLE TESLIMTURU
        private void Guncelle_teslimturu()
        {
            // A null label means the current layout has no row for this field, and the method then
            // leaves the screen untouched. Every Guncelle_ method repeats this guard before it
            // reads the document.
            if (l_teslimturu == null) return;

            l_teslimturu.Text = _evrakgirisi._evrak.sip_teslimturu;
        }
        // GUNCELLE TESLIMTURU END

        // GUNCELLE KAPAMASEKLI
        private void Guncelle_kapamasekli()
        {
            // Special card flags take priority over the normal closing type. TacirKart is tested
            // first, so a document with both TacirKart and PashaBank set shows "Tacir kart".
            if (l_kapamasekli == null) return;

            // Pasha bank
            if (_evrakgirisi._evrak.TacirKart)
            {
                // Returns at once so the enum text below never overwrites the card label.
                l_kapamasekli.Text = "Tacir kart";
                return;
            }
            else
            if (_evrakgirisi._evrak.PashaBank)
            {
                l_kapamasekli.Text = "Pasha bank";
                return;
            }
            else
            {
                // Normal kapamasekli
                l_kapamasekli.Text = Enumler.EnumUtility.EnumToLocalizedString(_evrakgirisi._evrak.kapamasekli);
            }
        }
        // GUNCELLE KAPAMASEKLI END

        // GUNCELLE EVRAKSIRA
        private void Guncelle_evraksira()
        {
            if (l_evraksira == null) return;

            // Zero is the marker for a sequence number not yet assigned. For example, EvrakNoSira
            // 57 shows "57", while 0 shows the localized AppResource.genel_otomatik text.
            if (_evrakgirisi._evrak.EvrakNoSira != 0)
            {
                l_evraksira.Text = _evrakgirisi._evrak.EvrakNoSira.ToString();
            }
            else   // Otomatik numara
            {
                l_evraksira.Text = AppResource.genel_otomatik;
            }
        }
        // GUNCELLE EVRAKSIRA END

        // GUNCELLE EVRAKSERI
        private void Guncelle_evrakseri()
        {
            if (l_evrakseri == null) return;

            l_evrakseri.Text = _evrakgirisi._evrak.EvrakNoSeri;
        }
        // GUNCELLE EVRAKSERI END

        // GUNCELLE TEMSILCI
        private void Guncelle_temsilci()
        {
            if (l_temsilci == null) return;

            l_temsilci.Text = _evrakgirisi._evrak.TemsilciKodu;
        }
        // GUNCELLE TEMSILCI END

        // GUNCELLE TICARETTURU
        private void Guncelle_ticaretturu()
        {
            if (l_ticaretturu == null) return;

            // Like normaliade and kapamasekli, the trade type is stored as an enum and turned into
            // localized text by EnumUtility.
            l_ticaretturu.Text = Enumler.EnumUtility.EnumToLocalizedString(_evrakgirisi._evrak.ticaretturu);
        }
        // GUNCELLE TICARETTURU END

        // GUNCELLE IHRACATKODU
        private void Guncelle_ihracatkodu()
        {
            if (l_ihracatkodu == null) return;

            // Shows the EximKodu string on the document unchanged.
            l_ihracatkodu.Text = _evrakgirisi._evrak.EximKodu;
        }
        // GUNCELLE IHRACATKODU END

        // GUNCELLE ITHALATKODU
        private void Guncelle_ithalatkodu()
        {
            if (l_ihracatkodu == null) return;

            l_ihracatkodu.Text = _evrakgirisi._evrak.EximKodu;
        }
        // GUNCELLE ITHALATKODU END

        // GUNCELLE NORMALIADE
        private void Guncelle_normaliade()
        {
            if (l_normaliade == null) return;

            // Shows the normal/return choice as localized enum text.
            l_normaliade.Text = Enumler.EnumUtility.EnumToLocalizedString(_evrakgirisi._evrak.normaliade);
        }
        // GUNCELLE NORMALIADE END

        // GUNCELLE BELGETARIHI
        private void Guncelle_belgetarihi()
        {
            if (l_belgetarihi == null) return;

            // In a .NET custom format the dots are literal, so a date always renders as dd.MM.yyyy
            // whatever the culture; the time part is dropped.
            l_belgetarihi.Text = _evrakgirisi._evrak.BelgeTarihi.ToString("dd.MM.yyyy");
        }
        // GUNCELLE BELGETARIHI END

        // GUNCELLE KAPAMAHESAPKODU
        private void Guncelle_kapamahesapkodu()
        {
            if (l_kapamahesapkodu == null) return;

            // Shows the closing account code as stored, without looking up its name.
            l_kapamahesapkodu.Text = _evrakgirisi._evrak.kapamahesapkodu;
        }
        // GUNCELLE KAPAMAHESAPKODU END

        // GUNCELLE ACIKLAMA10
        private void Guncelle_aciklama10()
        {
            if (l_aciklama10 == null) return;

            // The ten aciklama methods each copy one free-text description field from the document
            // straight into its label.
            l_aciklama10.Text = _evrakgirisi._evrak.aciklama10;
        }
        // GUNCELLE ACIKLAMA10 END

        // GUNCELLE ACIKLAMA9
        private void Guncelle_aciklama9()
        {
            if (l_aciklama9 == null) return;

            l_aciklama9.Text = _evrakgirisi._evrak.aciklama9;
        }
        // GUNCELLE ACIKLAMA9 END

        // GUNCELLE ACIKLAMA8
        private void Guncelle_aciklama8()
        {
            if (l_aciklama8 == null) return;

            l_aciklama8.Text = _evrakgirisi._evrak.aciklama8;
        }
        // GUNCELLE ACIKLAMA8 END

        // GUNCELLE ACIKLAMA7
        private void Guncelle_aciklama7()
        {
            if (l_aciklama7 == null) return;

            l_aciklama7.Text = _evrakgirisi._evrak.aciklama7;
        }
        // GUNCELLE ACIKLAMA7 END

        // GUNCELLE ACIKLAMA6
        private void Guncelle_aciklama6()
        {
            if (l_aciklama6 == null) return;

            l_aciklama6.Text = _evrakgirisi._evrak.aciklama6;
        }
        // GUNCELLE ACIKLAMA6 END

        // GUNCELLE ACIKLAMA5
        private void Guncelle_aciklama5()
        {
            if (l_aciklama5 == null) return;

            l_aciklama5.Text = _evrakgirisi._evrak.aciklama5;
        }
        // GUNCELLE ACIKLAMA5 END

        // GUNCELLE ACIKLAMA4
        private void Guncelle_aciklama4()
        {
            if (l_aciklama4 == null) return;

            l_aciklama4.Text = _evrakgirisi._evrak.aciklama4;
        }
        // GUNCELLE ACIKLAMA4 END

        // GUNCELLE ACIKLAMA3
        private void Guncelle_aciklama3()
        {
            if (l_aciklama3 == null) return;

            l_aciklama3.Text = _evrakgirisi._evrak.aciklama3;
        }
        // GUNCELLE ACIKLAMA3 END

        // GUNCELLE ACIKLAMA2
        private void Guncelle_aciklama2()
        {
            if (l_aciklama2 == null) return;

            l_aciklama2.Text = _evrakgirisi._evrak.aciklama2;
        }
        // GUNCELLE ACIKLAMA2 END

        // GUNCELLE ACIKLAMA1
        private void Guncelle_aciklama1()
        {
            if (l_aciklama1 == null) return;

            l_aciklama1.Text = _evrakgirisi._evrak.aciklama1;
        }
        // GUNCELLE ACIKLAMA1 END

        // GUNCELLE TARIH
        private void Guncelle_tarih()
        {
            if (l_tarih == null) return;

            // EvrakTarihi is the document's own date, shown in the same dd.MM.yyyy form as
            // BelgeTarihi.
            l_tarih.Text = _evrakgirisi._evrak.EvrakTarihi.ToString("dd.MM.yyyy");
        }
        // GUNCELLE TARIH END

        // GUNCELLE SORUMLULUKMERKEZI
        private void Guncelle_sorumlulukmerkezi()
        {
            if (l_sorumlulukmerkezi == null) return;

            // Shows the responsibility center's som_isim name from the object the document holds,
            // not its code.
            l_sorumlulukmerkezi.Text = _evrakgirisi._evrak.sorumlulukmerkezi.som_isim;
        }
        // GUNCELLE SORUMLULUKMERKEZI END

        // GUNCELLE PROJE
        private void Guncelle_proje()
        {
            if (l_proje == null) return;

            // Shows the project's pro_adi name from the project object on the document.
            l_proje.Text = _evrakgirisi._evrak.proje.pro_adi;
        }
        // GUNCELLE PROJE END

        // GUNCELLE HEDEFDEPO
        private void Guncelle_hedefdepo()
        {
            if (l_hedefdepo == null) return;

            // Target warehouse name; the source and transport warehouse methods follow the same
            // dep_adi pattern.
            l_hedefdepo.Text = _evrakgirisi._evrak.HedefDepo.dep_adi;
        }
        // GUNCELLE HEDEFDEPO END

        // GUNCELLE NAKLIYEDEPO
        private void Guncelle_nakliyedepo()
        {
            if (l_nakliyedepo == null) return;

            l_nakliyedepo.Text = _evrakgirisi._evrak.NakliyeDepo.dep_adi;
        }
        // GUNCELLE NAKLIYEDEPO END

        // GUNCELLE KAYNAKDEPO
        private void Guncelle_kaynakdepo()
        {
            if (l_kaynakdepo == null) return;

            l_kaynakdepo.Text = _evrakgirisi._evrak.KaynakDepo.dep_adi;
        }
        // GUNCELLE KAYNAKDEPO END

        // GUNCELLE ETIKET TIPI
        private void Guncelle_etiket_tipi()
        {
            if (l_etiket_basimi_etiket_tipi == null) return;

            // The document stores only the label type identifier; the display name is looked up
            // through BarkodEtiketTanimlariSqlite.GetEtiketAdi.
            l_etiket_basimi_etiket_tipi.Text = BarkodEtiketTanimlari.BarkodEtiketTanimlariSqlite.GetEtiketAdi(_evrakgirisi._evrak.etiket_basimi_etiket_tipi);
        }
        // GUNCELLE ETIKET TIPI END

        // GUNCELLE BASIM TIPI
        private void Guncelle_basim_tipi()
        {
            if (l_etiket_basimi_basim_tipi == null) return;

            // Maps the stored print mode 0–6 to fixed Turkish captions. With no default case, any
            // other value leaves the label's previous text in place.
            switch (_evrakgirisi._evrak.etiket_basimi_basim_tipi)
            {
                case 0: l_etiket_basimi_basim_tipi.Text = "Master Barkod"; break;
                case 1: l_etiket_basimi_basim_tipi.Text = "Tüm Barkodlar"; break;
                case 2: l_etiket_basimi_basim_tipi.Text = "Stok Barkodları"; break;
                case 3: l_etiket_basimi_basim_tipi.Text = "Paket Barkodları"; break;
                case 4: l_etiket_basimi_basim_tipi.Text = "Asorti Barkodları"; break;
                case 5: l_etiket_basimi_basim_tipi.Text = "Stok Detay Barkodları"; break;
                case 6: l_etiket_basimi_basim_tipi.Text = "Hediye Çeki Barkodları"; break;
            }
        }
        // GUNCELLE BASIM TIPI END

        // GUNCELLE ETIKET ADEDI
        private void Guncelle_etiket_adedi()
        {
            if (l_etiket_basimi_etiket_adeti == null) return;

            // The "N0" format adds group separators and no decimals, so a count of 1234 shows as
            // "1,234" under an English culture and "1.234" under a Turkish one.
            l_etiket_basimi_etiket_adeti.Text = _evrakgirisi._evrak.etiket_basimi_etiket_adeti.ToString("N0");
        }
        // GUNCELLE ETIKET ADEDI END

        // GUNCELLE KUR
        private void Guncelle_kur()
        {
            if (l_kur == null) return;

            // The exchange-rate line is built only for foreign-currency documents; a TRL document
            // shows "-".
            if (_evrakgirisi._evrak.dovizcinsi != enum_Doviz_Cinsi.TRL)
            {
                l_kur.Text = "1 " +
                             AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_evrakgirisi._evrak.dovizcinsi).Kur_sembol + " = " +
                             _evrakgirisi._evrak.kur.dov_fiyat.ToString() + " " +
                             AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol +
                             " (" + _evrakgirisi._evrak.kur.dov_tarih.ToString("dd/MM/yyyy") + ")";
            }
            else
            {
                // A dash is shown when the document is in TRL, so no rate lookup or date
                // formatting happens.
                l_kur.Text = "-";
            }
        }
        // GUNCELLE KUR END

        // GUNCELLE ODEMEPLANI
        private void Guncelle_odemeplani()
        {
            if (l_odemeplani == null) return;

            // The sign of odemeplani selects the meaning. 0 means cash and shows
            // AppResource.genel_pesin.
            if (_evrakgirisi._evrak.odemeplani == 0)
            {
                // pesin
                l_odemeplani.Text = AppResource.genel_pesin;
            }
            else
            {
                // A negative value is a fixed number of days, shown as its absolute value: -30
                // becomes "30 " plus AppResource.genel_gun. A positive value is a payment plan id,
                // resolved to its odp_adi name through OdemePlaniSqlite.GetOdemePlani.
                if (_evrakgirisi._evrak.odemeplani < 0)
                {
                    // sabit gunlu
                    l_odemeplani.Text = (_evrakgirisi._evrak.odemeplani * -1).ToString() + " " + AppResource.genel_gun;
                }
                else
                {
                    // normal odeme planı
                    l_odemeplani.Text = OdemePlanlari.OdemePlaniSqlite.GetOdemePlani(_evrakgirisi._evrak.odemeplani).odp_adi;
                }
            }
        }
        // GUNCELLE ODEMEPLANI END

        // GUNCELLE DOVIZCINSI
        private void Guncelle_dovizcinsi()
        {
            if (l_dovizcinsi == null) return;

            // Shows the currency's full Kur_adi name, whereas Guncelle_kur uses the short
            // Kur_sembol of the same definition.
            l_dovizcinsi.Text = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_evrakgirisi._evrak.dovizcinsi).Kur_adi;
        }
        // GUNCELLE DOVIZCINSI END

        // GUNCELLE FIYATLISTESI
        private void Guncelle_fiyatlistesi()
        {
            if (l_fiyatlistesi == null) return;

            // Shows the price list's sfl_aciklama description from the object on the document.
            l_fiyatlistesi.Text = _evrakgirisi._evrak.FiyatListesi.sfl_aciklama;
        }
        // GUNCELLE FIYATLISTESI END

        // GUNCELLE TESLIMTARIHI
        private void Guncelle_teslimtarihi()
        {
            if (l_teslimtarihi == null) return;

            // Shows the document's delivery date, SevkTeslimTarihi; the separate actual delivery
            // date for e-irsaliye is shown by Guncelle_asilteslimtarihi.
            l_teslimtarihi.Text = _evrakgirisi._evrak.SevkTeslimTarihi.ToString("dd.MM.yyyy");
        }
        // GUNCELLE TESLIMTARIHI END

        // GUNCELLE BELGENO
        private void Guncelle_belgeno()
        {
            if (l_belgeno == null) return;

            l_belgeno.Text = _evrakgirisi._evrak.BelgeNo;
        }
        // GUNCELLE BELGENO END

        // GUNCELLE SUBE
        private void Guncelle_sube()
        {
            if (l_sube == null) return;

            // Branch and company labels show display names (Sube_adi, fir_unvan) taken from
            // objects on the document.
            l_sube.Text = _evrakgirisi._evrak.Sube.Sube_adi;
        }
        // GUNCELLE SUBE END

        // GUNCELLE FIRMA
        private void Guncelle_firma()
        {
            if (l_firma == null) return;

            l_firma.Text = _evrakgirisi._evrak.Firma.fir_unvan;
        }
        // GUNCELLE FIRMA END

        #endregion EVRAK BILGILERI

        #region Cari bilgileri

        // GUNCELLE CARI ADRES
        private void Guncelle_cari_adres()
        {
            if (l_cari_adres == null) return;

            // When the account has an address list, it is searched for the entry whose
            // adr_adres_no equals sevkadresno, and that entry's GosterAdres text is shown.
            if (_evrakgirisi._evrak.cari.CariAdresleri != null)
            {
                foreach (Mikro.CariHesaplar.CariAdresleri.CariAdres adres in _evrakgirisi._evrak.cari.CariAdresleri)
                {
                    // Only the first match is used. If no address matches, the loop ends without
                    // writing, so the label keeps whatever it showed before.
                    if (adres.adr_adres_no == _evrakgirisi._evrak.sevkadresno)
                    {
                        l_cari_adres.Text = adres.GosterAdres;
                        break;
                    }
                }
            }
            else
            {
                // Without an address list, the bare address number is shown, so sevkadresno 2
                // displays as "2".
                l_cari_adres.Text = _evrakgirisi._evrak.sevkadresno.ToString();
            }
        }
        // GUNCELLE CARI ADRES END

        // GUNCELLE CARI_UNVAN
        private void Guncelle_cari_unvan()
        {
            if (l_cari_unvan == null) return;

            // Joins the two title parts with one space, so an empty cari_unvan2 leaves a trailing
            // space.
            l_cari_unvan.Text = _evrakgirisi._evrak.cari.cari_unvan1 + " " + _evrakgirisi._evrak.cari.cari_unvan2;
        }
        // GUNCELLE CARI_UNVAN END

        // GUNCELLE CARI_KOD
        private void Guncelle_cari_kod()
        {
            if (l_cari_kod == null) return;

            l_cari_kod.Text = _evrakgirisi._evrak.cari.cari_kod;
        }
        // GUNCELLE CARI_KOD END

        #endregion CARI BILGILERI

        #region E-İrsaliye bilgileri

        // GUNCELLE MATBUEVRAKMI
        private void Guncelle_matbuevrakmi()
        {
            if (l_matbuevrakmi == null) return;

            // The printed-document flag from the e-irsaliye details is shown as a fixed Turkish
            // yes ("Evet") or no ("Hayır").
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().sth_matbu_fl)
            {
                l_matbuevrakmi.Text = "Evet";
            }
            else
            {
                l_matbuevrakmi.Text = "Hayır";
            }
        }
        // GUNCELLE MATBUEVRAKMI

        // GUNCELLE SEVKYETKILISI
        private void Guncelle_sevkyetkilisi()
        {
            if (l_sevkyetkilisi == null) return;

            // The shipping contact is shown only when AppBase.MikroVersiyonu is above 15; at 15 or
            // below the label is left as it was.
            if (AppBase.MikroVersiyonu > 15)
            {
                // Looks up the contact by the sth_yetkili_uid stored in the e-irsaliye details and
                // shows the first name and surname joined by a space.
                Mikro.CariHesaplar.CariYetkilileri.CariYetkili cariYetkili = Mikro.CariHesaplar.CariSqlite.GetCariYetkili(_evrakgirisi._evrak.GetEIrsaliyeDetaylari().sth_yetkili_uid);
                l_sevkyetkilisi.Text = cariYetkili.mye_isim + " " + cariYetkili.mye_soyisim;
            }
        }
        // GUNCELLE SEVKYETKILISI END

        // GUNCELLE ASILTESLIMTARIHI
        private void Guncelle_asilteslimtarihi()
        {
            if (l_asilteslimtarihi == null) return;

            // The actual delivery date from the e-irsaliye details, shown in the same dd.MM.yyyy
            // form as the other dates.
            l_asilteslimtarihi.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().sth_teslim_tarihi.ToString("dd.MM.yyyy");
        }
        // GUNCELLE ASILTESLIMTARIHI END

        // GUNCELLE TASIYICIFIRMAKODU
        private void Guncelle_tasiyicifirmakodu()
        {
            if (l_tasiyicifirmakodu == null) return;

            // The details store only the carrier's account code, which is resolved with
            // GetCariByCariKod so the label shows the carrier's title parts instead of the code.
            Mikro.CariHesaplar.Cari tasiyicifirma = Mikro.CariHesaplar.CariSqlite.GetCariByCariKod(_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasiyici_firma_kodu, false, "");
            l_tasiyicifirmakodu.Text = tasiyicifirma.cari_unvan1 + " " + tasiyicifirma.cari_unvan2;
        }
        // GUNCELLE TASIYICIFIRMAKODU END

        // GUNCELLE KARGONUMARASI
        private void Guncelle_kargonumarasi()
        {
            if (l_kargonumarasi == null) return;

            l_kargonumarasi.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_kargo_no;
        }
        // GUNCELLE KARGONUMARASI END

        // GUNCELLE ZINCIRTOPTANCI
        private void Guncelle_zincirtoptanci()
        {
            if (l_zincirtoptanci == null) return;

            // The wholesaler code from the chain fields is resolved the same way as the carrier,
            // showing the account title.
            Mikro.CariHesaplar.Cari cari = Mikro.CariHesaplar.CariSqlite.GetCariByCariKod(_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_toptanci_firma_kodu, false, "");
            l_zincirtoptanci.Text = cari.cari_unvan1 + " " + cari.cari_unvan2;
        }
        // GUNCELLE ZINCIRTOPTANCI END

        // GUNCELLE ZINCIRBAYI
        private void Guncelle_zincirbayi()
        {
            if (l_zincirbayi == null) return;

            // The dealer code is resolved to an account title in the same way.
            Mikro.CariHesaplar.Cari cari = Mikro.CariHesaplar.CariSqlite.GetCariByCariKod(_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_bayi_firma_kodu, false, "");
            l_zincirbayi.Text = cari.cari_unvan1 + " " + cari.cari_unvan2;
        }
        // GUNCELLE ZINCIRBAYI END

        // GUNCELLE ASAMABILGISINUMARASI
        private void Guncelle_asamabilgisinumarasi()
        {
            if (l_asamabilgisinumarasi == null) return;

            // Stage number, transport method, vehicle type, route code and detail text are plain
            // strings from the e-irsaliye details, copied unchanged into their labels.
            l_asamabilgisinumarasi.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_asama_no;
        }
        // GUNCELLE ASAMABILGISINUMARASI END

        // GUNCELLE TASIMAYONTEMI
        private void Guncelle_tasimayontemi()
        {
            if (l_tasimayontemi == null) return;

            l_tasimayontemi.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasima_yontemi;
        }
        // GUNCELLE TASIMAYONTEMI END

        // GUNCELLE ARACTIPI
        private void Guncelle_aractipi()
        {
            if (l_aractipi == null) return;

            l_aractipi.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_arac_tipi;
        }
        // GUNCELLE ARACTIPI END

        // GUNCELLE GUZERGAHKODU
        private void Guncelle_guzergahkodu()
        {
            if (l_guzergahkodu == null ) return;

            l_guzergahkodu.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_guzergah_kodu;
        }
        // GUNCELLE GUZERGAHKODU END

        // GUNCELLE DETAYBILGI
        private void Guncelle_detaybilgi()
        {
            if (l_detaybilgi == null) return;

            l_detaybilgi.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_detay_bilgi;
        }
        // GUNCELLE DETAYBILGI END

        // GUNCELLE BASLAMAZAMANI
        private void Guncelle_baslamazamani()
        {
            if (l_baslamazamani == null ) return;

            // Although these fields are start and end times, only the day is rendered; dd.MM.yyyy
            // drops the clock part.
            l_baslamazamani.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_baslama_zamani.ToString("dd.MM.yyyy");
        }
        // GUNCELLE BASLAMAZAMANI END

        // GUNCELLE BITISZAMANI
        private void Guncelle_bitiszamani()
        {
            if (l_bitiszamani == null) return;

            l_bitiszamani.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_bitis_zamani.ToString("dd.MM.yyyy");
        }
        // GUNCELLE BITISZAMANI END

        // GUNCELLE SOFOR1ADI
        private void Guncelle_sofor1adi()
        {
            if (l_sofor1adi == null) return;

            // Driver 1 and driver 2 each have separate first name, surname and identity-number
            // fields, and each is copied as stored into its own label.
            l_sofor1adi.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor_adi;
        }
        // GUNCELLE SOFOR1ADI END

        // GUNCELLE SOFOR1SOYADI
        private void Guncelle_sofor1soyadi()
        {
            if (l_sofor1soyadi == null) return;

            l_sofor1soyadi.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor_soyadi;
        }
        // GUNCELLE SOFOR1SOYADI END

        // GUNCELLE SOFOR1TCKN
        private void Guncelle_sofor1tckn()
        {
            if (l_sofor1tckn == null) return;

            l_sofor1tckn.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor_tckn;
        }
        // GUNCELLE SOFOR1TCKN END

        // GUNCELLE SOFOR2ADI
        private void Guncelle_sofor2adi()
        {
            if (l_sofor2adi == null) return;

            l_sofor2adi.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor2_adi;
        }
        // GUNCELLE SOFOR2ADI END

        // GUNCELLE SOFOR2SOYADI
        private void Guncelle_sofor2soyadi()
        {
            if (l_sofor2soyadi == null ) return;

            l_sofor2soyadi.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor2_soyadi;
        }
        // GUNCELLE SOFOR2SOYADI END

        // GUNCELLE SOFOR2TCKN
        private void Guncelle_sofor2tckn()
        {
            if (l_sofor2tckn == null)  return;

            l_sofor2tckn.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor2_tckn;
        }
        // GUNCELLE SOFOR2TCKN END

        // GUNCELLE ARACPLAKASI
        private void Guncelle_aracplakasi()
        {
            if (l_aracplakasi == null ) return;

            // The vehicle plate and the two trailer plates are copied into their labels. These
            // three fields, together with the printed document number, are also editable through
            // the tap handlers below.
            l_aracplakasi.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasiyici_arac_plaka;
        }
        // GUNCELLE ARACPLAKASI END

        // GUNCELLE DORSEPLAKASI1
        private void Guncelle_dorseplakasi1()
        {
            if (l_dorseplakasi1 == null) return;

            l_dorseplakasi1.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasiyici_dorse_plaka1;
        }
        // GUNCELLE DORSEPLAKASI1 END

        // GUNCELLE DORSEPLAKASI2
        private void Guncelle_dorseplakasi2()
        {
            if (l_dorseplakasi2 == null) return;

            l_dorseplakasi2.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasiyici_dorse_plaka2;
        }
        // GUNCELLE DORSEPLAKASI2 END

        // GUNCELLE MATBUBELGENO
        private void Guncelle_matbubelgeno()
        {
            if (l_matbubelgeno == null) return;

            l_matbubelgeno.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_matbu_belgeno;
        }
        // GUNCELLE MATBUBELGENO END

        // GUNCELLE MATBUBELGETARIHI
        private void Guncelle_matbubelgetarihi()
        {
            if (l_matbutarihi == null) return;

            // The printed document's date field is named eir_matbu_tarih and its label
            // l_matbutarihi, unlike the method name.
            l_matbutarihi.Text = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_matbu_tarih.ToString("dd.MM.yyyy");
        }
        // GUNCELLE MATBUBELGETARIHI END

        // GUNCELLE EIRSALIYESENARYO
        private void Guncelle_eirsaliyesenaryo()
        {
            if (l_eirsaliyesenaryo == null) return;

            // Only the basic and Hal-type scenarios have captions; any other enum value leaves the
            // label unchanged.
            switch (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().sth_eirs_senaryo)
            {
                case StokHareket.enum_sth_eirs_senaryo.TEMEL_TIPI_IRSALIYE:
                    l_eirsaliyesenaryo.Text = "Temel irsaliye";
                    break;

                case StokHareket.enum_sth_eirs_senaryo.HAL_TIPI_IRSALIYE:
                    l_eirsaliyesenaryo.Text = "Hal tipi irsaliye";
                    break;
            }

        }
        // GUNCELLE EIRSALIYESENARYO END

        // GUNCELLE EIRSALIYETIPI
        private void Guncelle_eirsaliyetipi()
        {
            if (l_eirsaliyetipi == null) return;

            // Dispatch and from-printed types get captions; other values leave the previous text.
            switch (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().sth_eirs_tipi)
            {
                case StokHareket.enum_sth_eirs_tipi.EIRS_SEVK:
                    l_eirsaliyetipi.Text = "Sevk";
                    break;

                case StokHareket.enum_sth_eirs_tipi.EIRS_MATBU:
                    l_eirsaliyetipi.Text = "Matbudan";
                    break;
            }
        }
        // GUNCELLE EIRSALIYETIPI END

        #endregion E-İrsaliye bilgileri

        #region Tap events


        // TAP EVENT CARI_UNVAN / CARI DETAY
        private void Detayview_carikod_OnDetayAcTapped()
        {
        }
        // TAP EVENT CARI_UNVAN / CARI DETAY END


        // TAP EVENT MATBUBELGENO
        void OnMatbuBelgeNo_Tapped(object sender, EventArgs e)
        {
            // Editing requires the user parameter HakDegistirebilmeMatbuBelgeNo to be true;
            // otherwise a warning appears via HataGoster and no popup opens.
            if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeMatbuBelgeNo")._GetBoolean == false)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }


            // The popup takes 95% of the width and 30% of the height, shows a custom title,
            // accepts free characters up to 127 long, and starts with the stored printed document
            // number.
            Utility.VeriGirisiSettings veriGirisiSettings = new Utility.VeriGirisiSettings();

            veriGirisiSettings.BaslikOzel = "Matbu belge no";
            veriGirisiSettings.GenislikYuzdesi = 95;
            veriGirisiSettings.YukseklikYuzdesi = 30;
            veriGirisiSettings.TextSize = 16;
            veriGirisiSettings.VeriTipi = Utility.VeriGirisiSettings.enum_VeriTipi.KARAKTER_KUMESI;
            veriGirisiSettings.MaxTextLengt = 127;
            veriGirisiSettings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_matbu_belgeno;

            // The popup is built over _anayapi and stored in _evrakgirisi.Popup before it is
            // shown. OnChanged saves the entry, and OnCancel is handled by the parent page.
            Gorunumler.Secim.VeriGirisi veriGirisiPopup = new Gorunumler.Secim.VeriGirisi(_evrakgirisi, _anayapi, veriGirisiSettings);
            _evrakgirisi.Popup = veriGirisiPopup;
            veriGirisiPopup.OnChanged += matbubelgeno_OnChanged;
            veriGirisiPopup.OnCancel += _evrakgirisi.Popup_OnCancel;

            veriGirisiPopup.Show();
        }
        // TAP EVENT MATBUBELGENO END

        #region DORSE PLAKASI 1

        // TAP EVENT DORSEPLAKASI1
        void OnDorsePlakasi1_Tapped(object sender, EventArgs e)
        {
            // Same permission gate as the other editors, using the HakDegistirebilmeDorsePlakasi1
            // parameter.
            if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeDorsePlakasi1")._GetBoolean == false)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            Utility.VeriGirisiSettings veriGirisiSettings = new Utility.VeriGirisiSettings();

            veriGirisiSettings.BaslikOzel = "Dorse plakası 1";
            veriGirisiSettings.GenislikYuzdesi = 95;
            veriGirisiSettings.YukseklikYuzdesi = 30;
            veriGirisiSettings.TextSize = 16;
            veriGirisiSettings.VeriTipi = Utility.VeriGirisiSettings.enum_VeriTipi.KARAKTER_KUMESI;
            veriGirisiSettings.MaxTextLengt = 127;
            // Prefills the popup with the current trailer plate 1 so the user edits the existing
            // value instead of retyping it.
            veriGirisiSettings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasiyici_dorse_plaka1;

            Gorunumler.Secim.VeriGirisi veriGirisiPopup = new Gorunumler.Secim.VeriGirisi(_evrakgirisi, _anayapi, veriGirisiSettings);
            _evrakgirisi.Popup = veriGirisiPopup;
            veriGirisiPopup.OnChanged += dorse1_OnChanged;
            veriGirisiPopup.OnCancel += _evrakgirisi.Popup_OnCancel;

            veriGirisiPopup.Show();
        }
        // TAP EVENT DORSEPLAKASI1 END

        // ONCHANGE DORSEPLAKASI1
        private void dorse1_OnChanged(Gorunumler.Secim.VeriGirisi sender, string Tag, object Veri)
        {
            // Detaches the popup from _anayapi and clears the page's Popup reference before saving
            // the value.
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            // Datayı kaydet
            _evrakgirisi._evrak.SetEIrsaliyeDorsePlakasi1((string)Veri);

            // The popup is disposed once it has been removed from the layout, followed by a forced
            // garbage collection.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        // ONCHANGE DORSEPLAKASI1 END

        #endregion DORSE PLAKASI 1

        #region DORSE PLAKASI 2

        // TAP EVENT DORSEPLAKASI2
        void OnDorsePlakasi2_Tapped(object sender, EventArgs e)
        {
            // Gate for trailer plate 2, using its own HakDegistirebilmeDorsePlakasi2 parameter.
            if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeDorsePlakasi2")._GetBoolean == false)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            Utility.VeriGirisiSettings veriGirisiSettings = new Utility.VeriGirisiSettings();

            veriGirisiSettings.BaslikOzel = "Dorse plakası 2";
            veriGirisiSettings.GenislikYuzdesi = 95;
            veriGirisiSettings.YukseklikYuzdesi = 30;
            veriGirisiSettings.TextSize = 16;
            veriGirisiSettings.VeriTipi = Utility.VeriGirisiSettings.enum_VeriTipi.KARAKTER_KUMESI;
            veriGirisiSettings.MaxTextLengt = 127;
            // Prefills with the current trailer plate 2; all other popup settings match the plate
            // 1 editor.
            veriGirisiSettings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasiyici_dorse_plaka2;

            Gorunumler.Secim.VeriGirisi veriGirisiPopup = new Gorunumler.Secim.VeriGirisi(_evrakgirisi, _anayapi, veriGirisiSettings);
            _evrakgirisi.Popup = veriGirisiPopup;
            veriGirisiPopup.OnChanged += dorse2_OnChanged;
            veriGirisiPopup.OnCancel += _evrakgirisi.Popup_OnCancel;

            veriGirisiPopup.Show();
        }
        // TAP EVENT DORSEPLAKASI2 END

        // ONCHANGE DORSEPLAKASI2
        private void dorse2_OnChanged(Gorunumler.Secim.VeriGirisi sender, string Tag, object Veri)
        {
            // Same teardown order as the plate 1 handler: remove from layout, clear Popup, save
            // through SetEIrsaliyeDorsePlakasi2, then dispose.
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            // Datayı kaydet
            _evrakgirisi._evrak.SetEIrsaliyeDorsePlakasi2((string)Veri);

            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        // ONCHANGE DORSEPLAKASI2 END


        #endregion DORSE PLAKASI 2

        #region ARAC PLAKASI

        // TAP EVENT ARACPLAKASI
        void OnAracPlakasi_Tapped(object sender, EventArgs e)
        {
            // Gate for the vehicle plate, using HakDegistirebilmeAracPlakasi.
            if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAracPlakasi")._GetBoolean == false)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            Utility.VeriGirisiSettings veriGirisiSettings = new Utility.VeriGirisiSettings();

            veriGirisiSettings.BaslikOzel = "Araç plakası";
            veriGirisiSettings.GenislikYuzdesi = 95;
            veriGirisiSettings.YukseklikYuzdesi = 30;
            veriGirisiSettings.TextSize = 16;
            veriGirisiSettings.VeriTipi = Utility.VeriGirisiSettings.enum_VeriTipi.KARAKTER_KUMESI;
            veriGirisiSettings.MaxTextLengt = 127;
            // Prefills with the stored vehicle plate.
            veriGirisiSettings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasiyici_arac_plaka;

            Gorunumler.Secim.VeriGirisi veriGirisiPopup = new Gorunumler.Secim.VeriGirisi(_evrakgirisi, _anayapi, veriGirisiSettings);
            _evrakgirisi.Popup = veriGirisiPopup;
            veriGirisiPopup.OnChanged += aracplakasi_OnChanged;
            veriGirisiPopup.OnCancel += _evrakgirisi.Popup_OnCancel;

            veriGirisiPopup.Show();
        }
        // TAP EVENT ARACPLAKASI END

        // ONCHANGE ARACPLAKASI
        private void aracplakasi_OnChanged(Gorunumler.Secim.VeriGirisi sender, string Tag, object Veri)
        {
            // Removes the popup, clears _evrakgirisi.Popup, then stores the string through
            // SetEIrsaliyeAracPlakasi before disposing.
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            // Datayı kaydet
            _evrakgirisi._evrak.SetEIrsaliyeAracPlakasi((string)Veri);

            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        // ONCHANGE ARACPLAKASI END

        #endregion ARAC PLAKASI

        // ONCHANGE MATBUBELGENO
        private void matbubelgeno_OnChanged(Gorunumler.Secim.VeriGirisi sender, string Tag, object Veri)
        {
            // Handles confirmation of the printed-document-number popup opened by
            // OnMatbuBelgeNo_Tapped, with the same teardown order as the plate handlers.
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            // Datayı kaydet
            _evrakgirisi._evrak.SetEIrsaliyeMatbuBelgeNo((string)Veri);

            // The popup is disposed only after it has left the layout and the value has been
            // saved.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        // ONCHANGE MATBUBELGENO END

        #endregion Tap events
    }
}
