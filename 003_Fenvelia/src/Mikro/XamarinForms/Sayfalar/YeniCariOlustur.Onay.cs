/*
 * Handles the pickers, screen-to-record copying, validation and saving for the page that builds
 * the _yeni_cari record. Tapping the representative row or any of the three currency rows opens a
 * single-choice list popup, gated by a per-user permission parameter; the chosen code is written
 * into _yeni_cari and its name is shown in the row's label. EkranGuncelle copies _yeni_cari into
 * the page controls and EkraniCariyeKaydet copies them back. The confirm button calls
 * EkraniCariyeKaydet first, checks the user's required-field parameters, and then serializes the
 * record into an offline entry in the local SQLite database. The Popup field holds whichever
 * selection popup is open, so the hardware back button can close that popup before asking to leave
 * the page.
 */
using System;
using System.Collections.Generic;
using FFImageLoading;
using Fenvelia.Mikro.CariHesaplar.CariGruplari;
using Fenvelia.Mikro.CariHesaplar.CariPersoneller;
using Fenvelia.Mikro.Dovizler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar.StokSektorleri;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit;
using Xamarin.CommunityToolkit.Core;
using Fenvelia.Mikro.CariHesaplar.CariBolgeleri;
using Fenvelia.Mikro.Stoklar;
using ZXing.Net.Mobile.Forms;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.OdemePlanlari;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.Depolar;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class YeniCariOlustur : ContentPage
    {

        #region "CARI DEGISTIRME"

        /// <summary>
        /// Opens a single-choice popup of representatives, but only when the
        /// YeniCariDegistirmeTemsilci parameter is true; otherwise an error is shown and nothing
        /// changes. The popup is stored in Popup so OnBackButtonPressed can hide it, and the chosen
        /// item is handled by Temsilci_OnItemSelected.
        /// </summary>
        private void OnTemsilci_Tapped(object sender, EventArgs e)
        {
            if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeTemsilci")._GetBoolean)
            {
                HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
                return;
            }

            Utility.GenelListSecimiSettings g_secim = new Utility.GenelListSecimiSettings();
            g_secim.secili_kodlar = "";
            g_secim.MultiSelect = false;
            g_secim.BaslikOzel = AppResource.anamenu_temsilci;
            g_secim.SiralamaSekli = Utility.GenelListSecimiSettings.enum_SiralamaSekli.Kod;
            // The offered list is limited by the user's GorebilecegiTemsilciler parameter string,
            // which is passed as is to the SQLite query; codes are shown and searchable, and
            // entries are sorted by code.
            g_secim.liste = CariPersonelSqlite.GetCariPersonelGenelList(AppBase.KullaniciParametreleri._GetParametre("GorebilecegiTemsilciler")._GetString);
            g_secim.GenislikYuzdesi = 95;
            g_secim.YukseklikYuzdesi = 95;
            g_secim.AramaGoster = true;
            g_secim.KodGoster = true;
            g_secim.TextSize = 16;
            // The popup is built over anayapi, the same container that the selection handler later
            // removes it from.
            Gorunumler.Secim.GenelListSecimi pop = new Gorunumler.Secim.GenelListSecimi(this, anayapi, g_secim);
            Popup = pop;
            pop.OnItemSelected += Temsilci_OnItemSelected;
            // Cancelling goes through the shared Popup_OnCancel, which disposes the popup and
            // clears Popup.
            pop.OnCancel += Popup_OnCancel;
            pop.Show();
        }

        /// <summary>
        /// Runs when a representative is picked; the popup is single-select, so only
        /// SelectedItem[0] is read. The popup is detached from anayapi and Popup is cleared first,
        /// so a later back press treats the page as having no open popup.
        /// </summary>
        private void Temsilci_OnItemSelected(Gorunumler.Secim.GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            _yeni_cari.cari_temsilci_kodu = SelectedItem[0].Kod;
            // The label shows the name looked up from the stored code, not the text of the list
            // entry.
            l_temsilci.Text = TemsilciSqlite.GetTemsilciAdi(_yeni_cari.cari_temsilci_kodu);

            // The popup is disposed and a collection is forced once the page no longer references
            // it.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Uses the same permission-gated popup pattern as the representative picker, for the first
        /// currency row, whose value is stored in cari_doviz_cinsi.
        /// </summary>
        private void OnDovizCinsi1_Tapped(object sender, EventArgs e)
        {
            if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeCariDovizCinsi1")._GetBoolean)
            {
                HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
                return;
            }

            // The list is rebuilt on each tap from AppBase's currency definitions, with the
            // currency number as a text code; for example, Kur_No 1 becomes code "1". Search and
            // code display are off, and entries are sorted by title.
            List<Utility.GenelList> l = new List<Utility.GenelList>();
            foreach (DovizCinsiTanimi item in AppBase._doviz_cinsi_tanimlari._doviz_cinsi_tanimlari)
            {
                l.Add(new Utility.GenelList(item.Kur_No.ToString(), item.Kur_adi));
            }
            Utility.GenelListSecimiSettings g_secim = new Utility.GenelListSecimiSettings();
            g_secim.secili_kodlar = "";
            g_secim.MultiSelect = false;
            g_secim.BaslikOzel = AppResource.evrakgirisi_doviz_cinsi;
            g_secim.SiralamaSekli = Utility.GenelListSecimiSettings.enum_SiralamaSekli.Baslik;
            g_secim.liste = l;
            g_secim.GenislikYuzdesi = 95;
            g_secim.YukseklikYuzdesi = 95;
            g_secim.AramaGoster = false;
            g_secim.KodGoster = false;
            g_secim.TextSize = 18;
            Gorunumler.Secim.GenelListSecimi pop = new Gorunumler.Secim.GenelListSecimi(this, anayapi, g_secim);
            Popup = pop;
            pop.OnItemSelected += DovizCinsi1_OnItemSelected;
            pop.OnCancel += Popup_OnCancel;
            pop.Show();
        }

        /// <summary>
        /// Converts the chosen code back to a number, so "1" becomes 1 in cari_doviz_cinsi, then
        /// shows that currency's name from the same definitions the list was built from.
        /// </summary>
        private void DovizCinsi1_OnItemSelected(Gorunumler.Secim.GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            _yeni_cari.cari_doviz_cinsi = int.Parse(SelectedItem[0].Kod);
            l_dovizcinsi1.Text = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_yeni_cari.cari_doviz_cinsi).Kur_adi;

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Second currency row, gated by YeniCariDegistirmeCariDovizCinsi2. The numbering is
        /// offset: this row is stored in cari_doviz_cinsi1, not cari_doviz_cinsi2.
        /// </summary>
        private void OnDovizCinsi2_Tapped(object sender, EventArgs e)
        {
            if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeCariDovizCinsi2")._GetBoolean)
            {
                HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
                return;
            }

            List<Utility.GenelList> l = new List<Utility.GenelList>();
            foreach (DovizCinsiTanimi item in AppBase._doviz_cinsi_tanimlari._doviz_cinsi_tanimlari)
            {
                l.Add(new Utility.GenelList(item.Kur_No.ToString(), item.Kur_adi));
            }
            Utility.GenelListSecimiSettings g_secim = new Utility.GenelListSecimiSettings();
            g_secim.secili_kodlar = "";
            g_secim.MultiSelect = false;
            g_secim.BaslikOzel = AppResource.evrakgirisi_doviz_cinsi;
            g_secim.SiralamaSekli = Utility.GenelListSecimiSettings.enum_SiralamaSekli.Baslik;
            g_secim.liste = l;
            g_secim.GenislikYuzdesi = 95;
            g_secim.YukseklikYuzdesi = 95;
            g_secim.AramaGoster = false;
            g_secim.KodGoster = false;
            g_secim.TextSize = 18;
            Gorunumler.Secim.GenelListSecimi pop = new Gorunumler.Secim.GenelListSecimi(this, anayapi, g_secim);
            Popup = pop;
            pop.OnItemSelected += DovizCinsi2_OnItemSelected;
            pop.OnCancel += Popup_OnCancel;
            pop.Show();
        }

        /// <summary>
        /// Writes cari_doviz_cinsi1 and l_dovizcinsi2, the same field and label pair that
        /// EkranGuncelle uses for the second row.
        /// </summary>
        private void DovizCinsi2_OnItemSelected(Gorunumler.Secim.GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            _yeni_cari.cari_doviz_cinsi1 = int.Parse(SelectedItem[0].Kod);
            l_dovizcinsi2.Text = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_yeni_cari.cari_doviz_cinsi1).Kur_adi;

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Third currency row, gated by YeniCariDegistirmeCariDovizCinsi3 and stored in
        /// cari_doviz_cinsi2; the list is built exactly as for the other two rows.
        /// </summary>
        private void OnDovizCinsi3_Tapped(object sender, EventArgs e)
        {
            if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeCariDovizCinsi3")._GetBoolean)
            {
                HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
                return;
            }

            List<Utility.GenelList> l = new List<Utility.GenelList>();
            foreach (DovizCinsiTanimi item in AppBase._doviz_cinsi_tanimlari._doviz_cinsi_tanimlari)
            {
                l.Add(new Utility.GenelList(item.Kur_No.ToString(), item.Kur_adi));
            }
            Utility.GenelListSecimiSettings g_secim = new Utility.GenelListSecimiSettings();
            g_secim.secili_kodlar = "";
            g_secim.MultiSelect = false;
            g_secim.BaslikOzel = AppResource.evrakgirisi_doviz_cinsi;
            g_secim.SiralamaSekli = Utility.GenelListSecimiSettings.enum_SiralamaSekli.Baslik;
            g_secim.liste = l;
            g_secim.GenislikYuzdesi = 95;
            g_secim.YukseklikYuzdesi = 95;
            g_secim.AramaGoster = false;
            g_secim.KodGoster = false;
            g_secim.TextSize = 18;
            Gorunumler.Secim.GenelListSecimi pop = new Gorunumler.Secim.GenelListSecimi(this, anayapi, g_secim);
            Popup = pop;
            pop.OnItemSelected += DovizCinsi3_OnItemSelected;
            pop.OnCancel += Popup_OnCancel;
            pop.Show();
        }

        /// <summary>
        /// Writes cari_doviz_cinsi2 and l_dovizcinsi3, matching the third currency block in
        /// EkranGuncelle.
        /// </summary>
        private void DovizCinsi3_OnItemSelected(Gorunumler.Secim.GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            _yeni_cari.cari_doviz_cinsi2 = int.Parse(SelectedItem[0].Kod);
            l_dovizcinsi3.Text = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_yeni_cari.cari_doviz_cinsi2).Kur_adi;

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Keeps cari_kod_prefix in step with the picker by position, so the picker's items must be
        /// in the same order as Kod_Prefixleri.
        /// </summary>
        private void P_kod_SelectedIndexChanged(object sender, EventArgs e)
        {
            _yeni_cari.cari_kod_prefix = Kod_Prefixleri[p_kod.SelectedIndex];
        }

        #endregion

        /// <summary>
        /// Pushes _yeni_cari into the page controls, the reverse of EkraniCariyeKaydet. Each
        /// control is null-checked, so controls that are not present are skipped. Address and
        /// contact fields come from the first entries of CariAdresleri and CariYetkilileri, so both
        /// lists need at least one element.
        /// </summary>
        private void EkranGuncelle()
        {
            if (e_kod != null) e_kod.Text = _yeni_cari.cari_kod;
            if (e_unvan1 != null) e_unvan1.Text = _yeni_cari.cari_unvan1;
            if (e_unvan2 != null) e_unvan2.Text = _yeni_cari.cari_unvan2;
            if (e_vergi_dairesi != null) e_vergi_dairesi.Text = _yeni_cari.cari_vdaire_adi;
            if (e_vergi_no != null) e_vergi_no.Text = _yeni_cari.cari_VergiKimlikNo;
            if (e_email != null) e_email.Text = _yeni_cari.cari_Email;
            if (e_cep_tel != null) e_cep_tel.Text = _yeni_cari.cari_CepTel;
            if (e_web_adresi != null) e_web_adresi.Text = _yeni_cari.cari_wwwadresi;
            if (e_adres1 != null) e_adres1.Text = _yeni_cari.CariAdresleri[0].adr_cadde;
            if (e_adres2 != null) e_adres2.Text = _yeni_cari.CariAdresleri[0].adr_sokak;
            if (e_posta_kodu != null) e_posta_kodu.Text = _yeni_cari.CariAdresleri[0].adr_posta_kodu;
            if (e_ilce != null) e_ilce.Text = _yeni_cari.CariAdresleri[0].adr_ilce;
            if (e_il != null) e_il.Text = _yeni_cari.CariAdresleri[0].adr_il;
            if (e_tel_bolge_kodu != null) e_tel_bolge_kodu.Text = _yeni_cari.CariAdresleri[0].adr_tel_bolge_kodu;
            if (e_tel_no1 != null) e_tel_no1.Text = _yeni_cari.CariAdresleri[0].adr_tel_no1;
            if (e_tel_no2 != null) e_tel_no2.Text = _yeni_cari.CariAdresleri[0].adr_tel_no2;
            if (e_faks_no != null) e_faks_no.Text = _yeni_cari.CariAdresleri[0].adr_tel_faxno;
            if (e_ozel_not != null) e_ozel_not.Text = _yeni_cari.CariAdresleri[0].adr_ozel_not;

            if (e_yetkili_adi != null) e_yetkili_adi.Text = _yeni_cari.CariYetkilileri[0].mye_isim;
            if (e_yetkili_soyadi != null) e_yetkili_soyadi.Text = _yeni_cari.CariYetkilileri[0].mye_soyisim;
            if (e_yetkili_cep_telefonu != null) e_yetkili_cep_telefonu.Text = _yeni_cari.CariYetkilileri[0].mye_cep_telno;
            if (e_yetkili_email_adresi != null) e_yetkili_email_adresi.Text = _yeni_cari.CariYetkilileri[0].mye_email_adres;
            
            // A currency value of 255 is shown as the "none" resource text instead of being looked
            // up; any other value is looked up in the currency definitions to get its name.
            if(l_dovizcinsi1!=null)
            {
                if (_yeni_cari.cari_doviz_cinsi != 255)
                    l_dovizcinsi1.Text = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_yeni_cari.cari_doviz_cinsi).Kur_adi;
                else
                    l_dovizcinsi1.Text = AppResource.genel_yok;
            }
            
            if(l_dovizcinsi2!=null)
            {
                if (_yeni_cari.cari_doviz_cinsi1 != 255)
                    l_dovizcinsi2.Text = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_yeni_cari.cari_doviz_cinsi1).Kur_adi;
                else
                    l_dovizcinsi2.Text = AppResource.genel_yok;
            }
            
            if(l_dovizcinsi3 != null)
            {
                if(_yeni_cari.cari_doviz_cinsi2 != 255)
                    l_dovizcinsi3.Text = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_yeni_cari.cari_doviz_cinsi2).Kur_adi;
                else
                    l_dovizcinsi3.Text = AppResource.genel_yok;
            }

            // Code fields are shown by the names found in their SQLite tables: representative,
            // group, region, price list, payment plan, the two default depots and sector. The
            // discount code is shown as stored.
            if (l_temsilci != null) l_temsilci.Text = TemsilciSqlite.GetTemsilciAdi(_yeni_cari.cari_temsilci_kodu);
            if (l_grup != null) l_grup.Text = CariGrupSqlite.GetCariGrup(_yeni_cari.cari_grup_kodu).crg_isim;
            if (l_bolge != null) l_bolge.Text = CariBolgeSqlite.GetCariBolge(_yeni_cari.cari_bolge_kodu).bol_ismi;
            if (l_fiyat_listesi != null) l_fiyat_listesi.Text = FiyatListesiSqlite.GetFiyatListesi(_yeni_cari.cari_satis_fk).sfl_aciklama;
            if (l_iskonto_kodu != null) l_iskonto_kodu.Text = _yeni_cari.cari_satis_isk_kod;
            if (l_odeme_plani != null) l_odeme_plani.Text= OdemePlaniSqlite.GetOdemePlani(_yeni_cari.cari_odemeplan_no).odp_adi;
            if (l_giris_depo != null) l_giris_depo.Text = DepoSqlite.GetDepo(_yeni_cari.cari_VarsayilanGirisDepo).dep_adi;
            if (l_cikis_depo != null) l_cikis_depo.Text = DepoSqlite.GetDepo(_yeni_cari.cari_VarsayilanCikisDepo).dep_adi;
            // The contact's title and form of address are enum values turned into localized text;
            // the form of address is first cast to enum_mye_hitap.
            if (l_yetkili_unvani != null) l_yetkili_unvani.Text = Enumler.EnumUtility.EnumToLocalizedString(_yeni_cari.CariYetkilileri[0].mye_unvan);
            if (l_hitap_sekli != null) l_hitap_sekli.Text = Enumler.EnumUtility.EnumToLocalizedString((Enumler.enum_mye_hitap)_yeni_cari.CariYetkilileri[0].mye_hitap);
            if (l_sektor != null) l_sektor.Text = StokSektorSqlite.GetSektorAdi(_yeni_cari.cari_sektor_kodu);
        }

        /// <summary>
        /// Copies the controls into _yeni_cari first, so that validation and saving see what is on
        /// screen. Each required-field rule applies only when its user parameter is true and the
        /// matching field equals the empty string.
        /// </summary>
        private void B_onay_Clicked(object sender, EventArgs e)
        {
            EkraniCariyeKaydet();

            // Each failing check overwrites hatalar instead of appending to it, so only the last
            // failing rule's message is shown. For example, if both code and tax office are
            // required and empty, the user sees only the tax office message. The messages are
            // fixed Turkish text, not resources.
            string hatalar = "";
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluCariKod")._GetBoolean && _yeni_cari.cari_kod == "") { hatalar = "Kod girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluCariUnvan1")._GetBoolean && _yeni_cari.cari_unvan1 == "") { hatalar = "Ünvan 1 girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluCariUnvan2")._GetBoolean && _yeni_cari.cari_unvan2 == "") { hatalar = "Ünvan 2 girilmek zorunda!"; }

            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluTemsilci")._GetBoolean && _yeni_cari.cari_temsilci_kodu == "") { hatalar = "Temsilci girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluGrupKodu")._GetBoolean && _yeni_cari.cari_grup_kodu == "") { hatalar = "Grup kodu girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluSektorKodu")._GetBoolean && _yeni_cari.cari_sektor_kodu == "") { hatalar = "Sektör kodu girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluBolgeKodu")._GetBoolean && _yeni_cari.cari_bolge_kodu=="") { hatalar = "Bölge kodu girilmek zorunda!"; }

            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluVergiDairesi")._GetBoolean && _yeni_cari.cari_vdaire_adi=="") { hatalar = "Vergi dairesi girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluVergiNo")._GetBoolean && _yeni_cari.cari_VergiKimlikNo == "") { hatalar = "Vergi no / TC kimlik no girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluWebAdresi")._GetBoolean && _yeni_cari.cari_wwwadresi == "") { hatalar = "www adresi girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluEmailAdresi")._GetBoolean && _yeni_cari.cari_Email == "") { hatalar = "E-Mail adresi girilmek zorunda!"; }
            // This parameter checks cari_CepTel on the record itself; the contact's own mobile
            // number is checked by YeniCariZorunluYetkiliCepTelefonu further down.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluYetkiliCepTel")._GetBoolean && _yeni_cari.cari_CepTel == "") { hatalar = "Cep telefonu girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluIskontoKodu")._GetBoolean && _yeni_cari.cari_satis_isk_kod=="") { hatalar = "İskonto kodu girilmek zorunda!"; }

            // Both address-line rules report the same message, so the text alone does not say
            // which line is empty.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluAdres1")._GetBoolean && _yeni_cari.CariAdresleri[0].adr_cadde == "") { hatalar = "Adres girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluAdres2")._GetBoolean && _yeni_cari.CariAdresleri[0].adr_sokak == "") { hatalar = "Adres girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluPostaKodu")._GetBoolean && _yeni_cari.CariAdresleri[0].adr_posta_kodu=="") { hatalar = "Posta kodu girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluIlce")._GetBoolean && _yeni_cari.CariAdresleri[0].adr_ilce == "") { hatalar = "İlçe girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluIl")._GetBoolean && _yeni_cari.CariAdresleri[0].adr_il == "") { hatalar = "İl girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluTelBolgeKodu")._GetBoolean && _yeni_cari.CariAdresleri[0].adr_tel_bolge_kodu=="") { hatalar = "Telefon bölge kodu girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluTelNo1")._GetBoolean && _yeni_cari.CariAdresleri[0].adr_tel_no1 == "") { hatalar = "Telefon 1 girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluTelNo2")._GetBoolean && _yeni_cari.CariAdresleri[0].adr_tel_no2 == "") { hatalar = "Telefon 2 girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluFaksNo")._GetBoolean && _yeni_cari.CariAdresleri[0].adr_tel_faxno == "") { hatalar = "Faks no girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluOzelNot")._GetBoolean && _yeni_cari.CariAdresleri[0].adr_ozel_not == "") { hatalar = "Özel not girilmek zorunda!"; }

            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluYetkiliAdi")._GetBoolean && _yeni_cari.CariYetkilileri[0].mye_isim == "") { hatalar = "Yetkili adı girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluYetkiliSoyAdi")._GetBoolean && _yeni_cari.CariYetkilileri[0].mye_soyisim == "") { hatalar = "Yetkili soyadı girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluYetkiliCepTelefonu")._GetBoolean && _yeni_cari.CariYetkilileri[0].mye_cep_telno == "") { hatalar = "Yetkili cep telefonu girilmek zorunda!"; }
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariZorunluYetkiliEMailAdresi")._GetBoolean && _yeni_cari.CariYetkilileri[0].mye_email_adres == "") { hatalar = "Yetkili e-mail adresi girilmek zorunda!"; }

            // Any message stops the save: nothing is written and the page stays open.
            if (hatalar != "")
            {
                HataGoster(AppResource.genel_hata, hatalar);
                return;
            }

            // Builds an offline entry marked as a new record of the CariHesap type and as waiting
            // to be transferred. The record is serialized to bytes by WriteToByteArray, with 999
            // passed as its second argument.
            OfflineEvrakV2 offlineevrak = new OfflineEvrakV2();
            offlineevrak.Tipi = Enumler.enum_AndroidAktarimTipi.CariHesap;
            offlineevrak.Evrak = CariHesaplar.Cari.WriteToByteArray(_yeni_cari, 999);
            offlineevrak.YeniKayit = true;
            offlineevrak.AktarimDurumu = enum_EvrakAktarimDurumu.Aktarilacak;
            // A connection to the offline records database is opened just for this save, then
            // closed and disposed right after it, whatever the result.
            Database.Sqlite.SqliteHelper sqlite = new Database.Sqlite.SqliteHelper();
            sqlite.Open(AppBase.GetOfflineKayitlarDbPath(), false);
            bool d = OfflineEvrakSqlite.EvrakOfflineKaydetV2(sqlite.GetConnection(), offlineevrak);
            sqlite.Close();
            sqlite.Dispose();

            // On success, _Action is set to "servisbaslat" and the page is popped without the exit
            // confirmation that Kapat would ask for. On failure, the generic cannot-save error is
            // shown and the page stays open for another try.
            if (d)
            {
                AppBase._Action = "servisbaslat";
                Navigation.PopAsync();
            }
            else
                HataGoster(AppResource.genel_hata, AppResource.genel_kayit_edilemedi);
        }

        /// <summary>
        /// Copies control text into _yeni_cari, the reverse of EkranGuncelle; a null control leaves
        /// its field as it was. Picker-driven values (representative, currencies, code prefix) are
        /// not touched here, because their handlers already wrote them.
        /// </summary>
        private void EkraniCariyeKaydet()
        {
            if (e_kod != null) _yeni_cari.cari_kod = e_kod.Text;
            if (e_unvan1 != null) _yeni_cari.cari_unvan1 = e_unvan1.Text;
            if (e_unvan2 != null) _yeni_cari.cari_unvan2 = e_unvan2.Text;
            if (e_vergi_dairesi != null) _yeni_cari.cari_vdaire_adi = e_vergi_dairesi.Text;
            if (e_vergi_no != null) _yeni_cari.cari_VergiKimlikNo = e_vergi_no.Text;
            // The tax number entry feeds two fields, cari_VergiKimlikNo and cari_vdaire_no;
            // EkranGuncelle reads the entry back only from cari_VergiKimlikNo.
            if (e_vergi_no != null) _yeni_cari.cari_vdaire_no = e_vergi_no.Text;
            if (e_email != null) _yeni_cari.cari_Email = e_email.Text;
            if (e_cep_tel != null) _yeni_cari.cari_CepTel = e_cep_tel.Text;
            if (e_web_adresi != null) _yeni_cari.cari_wwwadresi = e_web_adresi.Text;
            if (e_adres1 != null) _yeni_cari.CariAdresleri[0].adr_cadde = e_adres1.Text;
            if (e_adres2 != null) _yeni_cari.CariAdresleri[0].adr_sokak = e_adres2.Text;
            if (e_posta_kodu != null) _yeni_cari.CariAdresleri[0].adr_posta_kodu = e_posta_kodu.Text;
            if (e_ilce != null) _yeni_cari.CariAdresleri[0].adr_ilce = e_ilce.Text;
            if (e_il != null) _yeni_cari.CariAdresleri[0].adr_il = e_il.Text;
            if (e_tel_bolge_kodu != null) _yeni_cari.CariAdresleri[0].adr_tel_bolge_kodu = e_tel_bolge_kodu.Text;
            if (e_tel_no1 != null) _yeni_cari.CariAdresleri[0].adr_tel_no1 = e_tel_no1.Text;
            if (e_tel_no2 != null) _yeni_cari.CariAdresleri[0].adr_tel_no2 = e_tel_no2.Text;
            if (e_faks_no != null) _yeni_cari.CariAdresleri[0].adr_tel_faxno = e_faks_no.Text;
            if (e_ozel_not != null) _yeni_cari.CariAdresleri[0].adr_ozel_not = e_ozel_not.Text;

            if (e_yetkili_adi != null) _yeni_cari.CariYetkilileri[0].mye_isim = e_yetkili_adi.Text;
            if (e_yetkili_soyadi != null) _yeni_cari.CariYetkilileri[0].mye_soyisim = e_yetkili_soyadi.Text;
            if (e_yetkili_cep_telefonu != null) _yeni_cari.CariYetkilileri[0].mye_cep_telno = e_yetkili_cep_telefonu.Text;
            if (e_yetkili_email_adresi != null) _yeni_cari.CariYetkilileri[0].mye_email_adres = e_yetkili_email_adresi.Text;
        }

        /// <summary>
        /// The page's own back navigation goes through the same confirmation as the hardware back
        /// button.
        /// </summary>
        private void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }

        /// <summary>
        /// Always returns true, so the platform never closes the page by itself. With no popup
        /// open, it asks for confirmation through Kapat. With a popup open, it only tries to hide
        /// it, and clears Popup only when _Hide returns true, so a popup that does not hide stays
        /// registered.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (Popup == null)
                Kapat();
            else
            {
                if (Popup._Hide())
                    Popup = null;
            }
            return true;
        }

        /// <summary>
        /// Declared async void so it can await the dialog from event handlers. The page is left
        /// only when the user picks the yes button; the cancel button keeps it open.
        /// </summary>
        async private void Kapat()
        {
            if (await DisplayAlert(AppResource.genel_onay, AppResource.genel_cikis_yapmak_istiyor_musunuz, AppResource.genel_evet, AppResource.genel_vazgec))
                CikisYap();
        }

        /// <summary>
        /// Pops the page without saving, so edits made to _yeni_cari on this page are not written
        /// anywhere.
        /// </summary>
        private void CikisYap()
        {
            Navigation.PopAsync();
            GC.Collect();
        }

        #region "POPUP ACIKKEN UYGULAMADAN CIKIS ICIN KULLANILACAK EVENTLAR"

        /// <summary>
        /// Shared cancel handler for every selection popup opened here: it disposes the open popup
        /// if there is one, clears Popup so back presses go to Kapat again, and forces a
        /// collection.
        /// </summary>
        public void Popup_OnCancel()
        {
            if (Popup != null) { Popup.Dispose(); }
            Popup = null;
            GC.Collect();
        }

        #endregion

    }
}
