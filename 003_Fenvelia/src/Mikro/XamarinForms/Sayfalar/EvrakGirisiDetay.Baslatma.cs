/*
 * Handles taps on the document detail fields (exchange rate, label type, print type and label
 * count) and the setup steps of document entry: customer credit calculation, customer selection,
 * the transfer-depot lookup and shipment document selection. Each tap handler first checks a user
 * permission parameter and stops with HataGoster if it is false. Otherwise it builds a settings
 * object, creates a popup over _anayapi and stores it in _evrakgirisi.Popup. It then wires the
 * popup's result event and routes OnCancel to _evrakgirisi.Popup_OnCancel before calling Show.
 * Each result handler removes the popup from _anayapi, clears Popup, writes the chosen value into
 * _evrakgirisi._evrak, then disposes the popup and forces a collection.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Threading.Tasks;
using Fenvelia.Mikro.StokHareket;
using Fenvelia.Mikro.Kurlar;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Stoklar;
using Plugin.SimpleAudioPlayer;
using Xamarin.Essentials;

using Acr.UserDialogs;
using Xamarin.CommunityToolkit.Effects;
using static Fenvelia.Mikro.Evraklar.Evrak;
using  Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using  Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.CariHesapHareketleri;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.Fatura;
using Fenvelia.Mikro.CariHesaplar;
using static Fenvelia.Mikro.XamarinForms.Sayfalar.EvrakGirisi;
using Fenvelia.Mikro.CariHesaplar.CariTeminatBilgileri;
using Fenvelia.Mikro;
using Fenvelia.Mikro.Enumler;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class EvrakGirisiDetay : ContentView
    {
        #region "Detay View Clicked"
       
        private void Detayview_kur_OnTapped(object sender, EventArgs e)
        {
            // Three guards run in order: currency, then line items, then permission. A TRL
            // document reports the main currency's symbol (Kur_sembol) in its warning even when
            // the user also lacks the right.
            if (_evrakgirisi._evrak.dovizcinsi == enum_Doviz_Cinsi.TRL)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, string.Format(AppResource.evrakgirisi_doviz_kurunu_degistiremezsiniz, AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol));
                return;
            }

            // The rate can only be edited on a document with no lines; any item count other than
            // zero shows the basket warning and opens nothing.
            if (_evrakgirisi._evrak.GetKalemSayisi() != 0)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.evrakgirisi_sepette_urun_varken_degistiremezsiniz);
                return;
            }

            // The permission parameter HakDegistirebilmeKur must read true; the check comes after
            // the document checks, so those warnings take precedence.
            if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeKur")._GetBoolean)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            // The entry popup opens at 95% width and 30% height in Kur mode, prefilled with the
            // document's current dov_fiyat so the user edits rather than retypes it.
            VeriGirisiSettings veri_girisi_settings = new VeriGirisiSettings();
            veri_girisi_settings.BaslikOzel = AppResource.evrakgirisi_kur_girisi;
            veri_girisi_settings.GenislikYuzdesi = 95;
            veri_girisi_settings.YukseklikYuzdesi = 30;
            veri_girisi_settings.TextSize = 16;
            veri_girisi_settings.VeriTipi = Fenvelia.Mikro.Utility.VeriGirisiSettings.enum_VeriTipi.Kur;
            veri_girisi_settings.DefaultDeger = _evrakgirisi._evrak.kur.dov_fiyat;

            Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.VeriGirisi popup = new Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.VeriGirisi(_evrakgirisi, _anayapi, veri_girisi_settings);
            // Popup holds the open popup so other code, including Popup_OnCancel, can reach it.
            // Confirmation arrives through OnChanged and cancelling through the shared cancel
            // handler.
            _evrakgirisi.Popup = popup;
            popup.OnChanged += kur_OnChanged;
            popup.OnCancel += _evrakgirisi.Popup_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Called when the rate popup confirms. Veri is unboxed straight to double, so a boxed
        /// value of any other type throws InvalidCastException before the document changes.
        /// </summary>
        private void kur_OnChanged(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.VeriGirisi sender, string Tag, object Veri)
        {
            // The popup is taken off the screen and unregistered before the document is updated,
            // so a failure in SetKur still leaves no popup open.
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            // A new Kur is built rather than editing the existing one. Only the price and the
            // current time are set before it is handed to SetKur.
            Kur kur = new Kur();
            kur.dov_fiyat = (double)Veri;
            kur.dov_tarih = DateTime.Now;
            _evrakgirisi._evrak.SetKur(kur);

            // Setting sender to null only clears the local parameter. The popup is released by
            // Dispose and the removal from _anayapi, and GC.Collect then forces a collection.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Label type selection needs HakDegistirebilmeEtiketTipi. Its options come from
        /// BarkodEtiketTanimlariSqlite.GetEtiketGenelList as a single-select list shown without
        /// search and without codes.
        /// </summary>
        private void Detayview_etiket_tipi_OnTapped(object sender, EventArgs e)
        {
            if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeEtiketTipi")._GetBoolean)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            GenelListSecimiSettings genel_list_secimi_settings = new GenelListSecimiSettings();
            genel_list_secimi_settings.secili_kodlar = "";
            genel_list_secimi_settings.MultiSelect = false;
            genel_list_secimi_settings.BaslikOzel = "Etiket tipi seçimi";
            genel_list_secimi_settings.liste = BarkodEtiketTanimlari.BarkodEtiketTanimlariSqlite.GetEtiketGenelList();
            genel_list_secimi_settings.GenislikYuzdesi = 95;
            genel_list_secimi_settings.YukseklikYuzdesi = 95;
            genel_list_secimi_settings.AramaGoster = false;
            genel_list_secimi_settings.KodGoster = false;

            Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.GenelListSecimi popup = new Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.GenelListSecimi(_evrakgirisi, _anayapi, genel_list_secimi_settings);
            _evrakgirisi.Popup = popup;
            popup.OnItemSelected += etiket_tipi_OnItemSelected;
            popup.OnCancel += _evrakgirisi.Popup_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Only the first selected entry is read, which matches the single-select setting. Its Kod
        /// goes through int.Parse, so an empty selection throws ArgumentOutOfRangeException and a
        /// non-numeric code throws FormatException.
        /// </summary>
        private void etiket_tipi_OnItemSelected(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            _evrakgirisi._evrak.SetEtiketTipi(int.Parse(SelectedItem[0].Kod));

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Print type selection needs HakDegistirebilmeBasimTipi. Unlike label type, its seven
        /// options are a fixed in-code list whose codes run from "0" to "6".
        /// </summary>
        private void Detayview_basim_tipi_OnTapped(object sender, EventArgs e)
        {
            if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeBasimTipi")._GetBoolean)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            GenelListSecimiSettings genel_list_secimi_settings = new GenelListSecimiSettings();
            genel_list_secimi_settings.secili_kodlar = "";
            genel_list_secimi_settings.MultiSelect = false;
            genel_list_secimi_settings.BaslikOzel = "Basım tipi seçimi";
            genel_list_secimi_settings.liste = new List<GenelList>();
            // The Kod strings are what basim_tipi_OnItemSelected parses. For example, picking
            // "Stok Barkodları" yields Kod "2", and SetBasimTipi(2) is called.
            genel_list_secimi_settings.liste.Add(new GenelList("0", "Master Barkod"));
            genel_list_secimi_settings.liste.Add(new GenelList("1", "Tüm Barkodlar"));
            genel_list_secimi_settings.liste.Add(new GenelList("2", "Stok Barkodları"));
            genel_list_secimi_settings.liste.Add(new GenelList("3", "Paket Barkodları"));
            genel_list_secimi_settings.liste.Add(new GenelList("4", "Asorti Barkodları"));
            genel_list_secimi_settings.liste.Add(new GenelList("5", "Stok Detay Barkodları"));
            genel_list_secimi_settings.liste.Add(new GenelList("6", "Hediye Çeki Barkodları"));
            genel_list_secimi_settings.GenislikYuzdesi = 95;
            genel_list_secimi_settings.YukseklikYuzdesi = 95;
            genel_list_secimi_settings.AramaGoster = false;
            genel_list_secimi_settings.KodGoster = false;

            Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.GenelListSecimi popup = new Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.GenelListSecimi(_evrakgirisi, _anayapi, genel_list_secimi_settings);
            _evrakgirisi.Popup = popup;
            popup.OnItemSelected += basim_tipi_OnItemSelected;
            popup.OnCancel += _evrakgirisi.Popup_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Same sequence as the label type handler: the first selected Kod is parsed as int, so the
        /// same exceptions apply on empty or non-numeric input.
        /// </summary>
        private void basim_tipi_OnItemSelected(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            _evrakgirisi._evrak.SetBasimTipi(int.Parse(SelectedItem[0].Kod));

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Label count entry needs HakDegistirebilmeEtiketAdeti. It uses Int mode and is prefilled
        /// with the document's current etiket_basimi_etiket_adeti.
        /// </summary>
        private void Detayview_etiket_adedi_OnTapped(object sender, EventArgs e)
        {
            if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeEtiketAdeti")._GetBoolean)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            VeriGirisiSettings veri_girisi_settings = new VeriGirisiSettings();
            veri_girisi_settings.BaslikOzel = "Etiket adedi";
            veri_girisi_settings.GenislikYuzdesi = 95;
            veri_girisi_settings.YukseklikYuzdesi = 30;
            veri_girisi_settings.TextSize = 16;
            veri_girisi_settings.VeriTipi = Fenvelia.Mikro.Utility.VeriGirisiSettings.enum_VeriTipi.Int;
            veri_girisi_settings.DefaultDeger = _evrakgirisi._evrak.etiket_basimi_etiket_adeti;

            Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.VeriGirisi popup = new Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.VeriGirisi(_evrakgirisi, _anayapi, veri_girisi_settings);
            _evrakgirisi.Popup = popup;
            popup.OnChanged += etiket_Adedi_OnChanged;
            popup.OnCancel += _evrakgirisi.Popup_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Veri is unboxed directly to int, so the popup must deliver a boxed int in Int mode or
        /// the cast throws before SetEtiketAdeti runs.
        /// </summary>
        private void etiket_Adedi_OnChanged(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.VeriGirisi sender, string Tag, object Veri)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            _evrakgirisi._evrak.SetEtiketAdeti((int)Veri);

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        #endregion

        #region "Evrak Ini Adimlari"
        
        /// <summary>
        /// The calculation runs only when EvrakKayitKrediKontroluYap is true and the document has a
        /// non-empty cari_kod. Otherwise CariBakiye, CariTanimliKrediTutari and CariKalanKredisi
        /// keep whatever values they already had.
        /// </summary>
        public void CariKalanKrediHesapla()
        {
            if (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitKrediKontroluYap")._GetBoolean && _evrakgirisi._evrak.cari.cari_kod != "")
            {
                //Cari risk hesaplarını yap.
                bool senkronizeEtPartialCariHareketOzet = false;
                // The flag simply mirrors the SenkronizeEt_CARI_HESAP_HAREKETLERI_OZET parameter
                // and is passed on as the last argument of GetBakiye.
                if (AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_CARI_HESAP_HAREKETLERI_OZET")._GetBoolean)
                {
                    senkronizeEtPartialCariHareketOzet = true;
                }
                else
                {
                    senkronizeEtPartialCariHareketOzet = false;
                }

                _evrakgirisi._evrak.Parametreler.CariBakiye = CariSqlite.GetBakiye(_evrakgirisi._evrak.cari.cari_kod, -1, -1, -1, false, "",senkronizeEtPartialCariHareketOzet);
                // The defined credit limit is the total of the customer's guarantees, as summed by
                // GetToplamTeminat.
                CariTeminatlari cari_teminat_tutar = CariSqlite.GetTeminatTutari(_evrakgirisi._evrak.cari.cari_kod, -1);
                _evrakgirisi._evrak.Parametreler.CariTanimliKrediTutari = cari_teminat_tutar.GetToplamTeminat();
                // Both cheque totals use the same CariCirolanmisCekinRiskSuresi period. They
                // differ only in the signature kind: the customer's own cheques versus cheques
                // received.
                double cari_odenmemis_cek_tutari_kendi_ceki = CariSqlite.GetOdenmemisCekTutari(_evrakgirisi._evrak.cari, AppBase.KullaniciParametreleri._GetParametre("CariCirolanmisCekinRiskSuresi")._GetInt, enum_sck_imza.kendi_ceki);
                double cari_odenmemis_cek_tutari_musteri_ceki = CariSqlite.GetOdenmemisCekTutari(_evrakgirisi._evrak.cari, AppBase.KullaniciParametreleri._GetParametre("CariCirolanmisCekinRiskSuresi")._GetInt, enum_sck_imza.alinan_cek);
                double cari_karsilanmamis_siparis_tutari = CariSqlite.GetKarsilanmamisSiparisTutari(_evrakgirisi._evrak.cari.cari_kod);
                double cari_faturalasmamis_irsaliye_tutari = CariSqlite.GetFaturalasmamisIrsaliyeTutari(_evrakgirisi._evrak.cari.cari_kod, _evrakgirisi._evrak.cari.cari_doviz_cinsi, _evrakgirisi._evrak.cari.cari_doviz_cinsi1, _evrakgirisi._evrak.cari.cari_doviz_cinsi2);

                // Each risk amount is scaled by its own percentage parameter as amount / 100 *
                // percent. For example, a balance of 20,000 at risk_hesabi_bakiye_yuzdesi 50
                // counts as 10,000, and a percentage of 0 removes that amount from the
                // calculation.
                double bakiye = _evrakgirisi._evrak.Parametreler.CariBakiye / 100 * AppBase.KullaniciParametreleri._GetParametre("risk_hesabi_bakiye_yuzdesi")._GetDouble;
                double irsaliye = cari_faturalasmamis_irsaliye_tutari / 100 * AppBase.KullaniciParametreleri._GetParametre("risk_hesabi_irsaliye_yuzdesi")._GetDouble;
                double siparis = cari_karsilanmamis_siparis_tutari / 100 * AppBase.KullaniciParametreleri._GetParametre("risk_hesabi_siparis_yuzdesi")._GetDouble;
                double kendi_ceki = cari_odenmemis_cek_tutari_kendi_ceki / 100 * AppBase.KullaniciParametreleri._GetParametre("risk_hesabi_kendi_ceki_yuzdesi")._GetDouble;
                double aldigimi_ceki = cari_odenmemis_cek_tutari_musteri_ceki / 100 * AppBase.KullaniciParametreleri._GetParametre("risk_hesabi_musteri_ceki_yuzdesi")._GetDouble;

                // Remaining credit is the defined credit minus the scaled balance, waybill and
                // order amounts. For example, 50,000 − 10,000 − 5,000 − 2,000 = 33,000, and the
                // result may go negative.
                _evrakgirisi._evrak.Parametreler.CariKalanKredisi = _evrakgirisi._evrak.Parametreler.CariTanimliKrediTutari - bakiye - irsaliye - siparis;

                // The two scaled cheque amounts are subtracted only when
                // KalanKrediHesabiCekRiskiDahil is true. Otherwise they are computed but do not
                // affect the result.
                if (AppBase.KullaniciParametreleri._GetParametre("KalanKrediHesabiCekRiskiDahil")._GetBoolean)
                {
                    _evrakgirisi._evrak.Parametreler.CariKalanKredisi = _evrakgirisi._evrak.Parametreler.CariKalanKredisi - kendi_ceki - aldigimi_ceki;
                }
            }
        }

        /// <summary>
        /// The listing option and active group are written to AppBase before the popup is built, so
        /// the popup opens with them. Any exception in the block, such as Enum.Parse receiving a
        /// name that is not an enum member, is swallowed and no popup appears.
        /// </summary>
        public void CariSecimiAc()
        {
            try
            {
                AppBase.CariListelemeSecenek = (enum_CariListelemeSecenekleri)Enum.Parse(typeof(enum_CariListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultSecenek")._GetString);
                AppBase.CariListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultAktifGrup")._GetString;

                CariSecimiSettings cari_secimi_settings = new CariSecimiSettings();
                cari_secimi_settings._KilitliCarileriKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKilitlileriKirmiziGoster")._GetBoolean;
                cari_secimi_settings._ListelemeCariBakiyeGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariBakiyeGoster")._GetBoolean;
                cari_secimi_settings._EFaturaAktif = AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean;
                cari_secimi_settings._ListelemeCariKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKoduGoster")._GetBoolean;
                cari_secimi_settings._ListelemeCariIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariIsmiGoster")._GetBoolean;
                // The stored integer is cast straight to CariSiralamaSekli; C# does not check that
                // the number matches a defined member.
                cari_secimi_settings.SiralamaSekli = (CariSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("ListelemeCariSiralamaSekli")._GetInt;

                cari_secimi_settings.GenislikYuzdesi = 95;
                cari_secimi_settings.YukseklikYuzdesi = 95;

                Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.CariSecimi popup = new Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.CariSecimi(_evrakgirisi, _anayapi, cari_secimi_settings);
                _evrakgirisi.Popup = popup;
                // The popup reports either a customer or a customer address; each result has its
                // own handler, and both are wired alongside the shared cancel handler.
                popup.OnCariSelected += Carisecimi_OnCariSelected;
                popup.OnCariAdresSelected += Carisecimi_OnCariAdresSelected;
                popup.OnCancel += _evrakgirisi.Popup_OnCancel;
                popup.Show();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Acts only for DepolarArasiNakliyeSiparisi documents; any other type returns without
        /// showing the loading dialog.
        /// </summary>
        public void DepolarArasiNakliyeOnaylamaDepoChanged()
        {
            //Eğer depolararası nakliye sipariş ise seçilen depoya bu depoya daha önce nakledilen ve teslim alınmayan ve bu siparişe denk gelen 
            //ürün varsa sipariş detayına default olarak getiricez.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiNakliyeSiparisi)
            {
                // The loading dialog is shown before the background work starts. It is hidden only
                // in the completion handler, which runs on the main thread.
                Acr.UserDialogs.UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);

                // The task object is created, subscribed and started on a thread-pool thread. It
                // is kept in the task_nakliyedeki_urunler field, and each call replaces the
                // previous reference.
                Task.Run(() =>
                {
                    task_nakliyedeki_urunler = new GetNakliyedekiUrunlerTask();
                    task_nakliyedeki_urunler.OnGetNakliyedekiUrunlerBitti += Task_nakliyedeki_urunler_OnGetNakliyedekiUrunlerBitti;
                    // The transfer depot number goes first and the target depot number second; the
                    // completion handler receives the resulting stock movements.
                    task_nakliyedeki_urunler.Baslat(_evrakgirisi._evrak.NakliyeDepo.dep_no, _evrakgirisi._evrak.HedefDepo.dep_no);
                });

            }
        }

        //Evrak seçimi ekrana geldi.
        public void FaturaSecimiAc()
        {
            // Opens a single-select shipment order picker filtered by the depot in
            // BarkodKontrolluFaturaOnaylamaDepoNo and by the current document's customer code. As
            // in CariSecimiAc, any exception is swallowed and nothing is shown.
            try
            {
                FaturaSecimiSettings evrak_secimi_settings = new FaturaSecimiSettings();
                evrak_secimi_settings.Tag = "genelevraksec";
                evrak_secimi_settings.BaslikOzel = AppResource.evrakgirisi_evrak_secimi;
                evrak_secimi_settings.GenislikYuzdesi = 95;
                evrak_secimi_settings.YukseklikYuzdesi = 95;
                evrak_secimi_settings.MultiSelect = false;
                evrak_secimi_settings.DepoNo = AppBase.KullaniciParametreleri._GetParametre("BarkodKontrolluFaturaOnaylamaDepoNo")._GetString;
                evrak_secimi_settings.evrak_tip = enum_cha_evrak_tip.SevkiyatEmri;

                //Onay aşaması ise çift işlem yaptırma. sadece belli bir firma şubeden geri kalanı getirme.
                if (!AppBase.KullaniciParametreleri._GetParametre("BarkodKontrolluFaturaOnaylamaIkinciKontrol")._GetBoolean)
                {
                    //Onay aşamasına tekrar gelmmesin diye special1 atanıyor.
                    evrak_secimi_settings.EkstraWhere = " AND (cha_special1<>'ONAY' AND cha_special1<>'ONA2')";
                }
                else
                {
                    // In second-check mode only records marked 'ONAY' are listed. In first-pass
                    // mode both 'ONAY' and 'ONA2' records are excluded, so a record shows in only
                    // one of the two stages.
                    evrak_secimi_settings.EkstraWhere = " AND cha_special1='ONAY'";
                }

                // A value of -1 disables the firm filter; any other number is appended. For
                // example, firm 2 and branch 3 in second-check mode give " AND cha_special1='ONAY'
                // AND cha_firmano=2 AND cha_subeno=3".
                if (AppBase.KullaniciParametreleri._GetParametre("BarkodKontrolluFaturaOnaylamaFirma")._GetInt != -1)
                {
                    evrak_secimi_settings.EkstraWhere += " AND cha_firmano=" + AppBase.KullaniciParametreleri._GetParametre("BarkodKontrolluFaturaOnaylamaFirma")._GetInt.ToString();
                }

                if (AppBase.KullaniciParametreleri._GetParametre("BarkodKontrolluFaturaOnaylamaSube")._GetInt != -1)
                {
                    evrak_secimi_settings.EkstraWhere += " AND cha_subeno=" + AppBase.KullaniciParametreleri._GetParametre("BarkodKontrolluFaturaOnaylamaSube")._GetInt.ToString();
                }

                Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.FaturaSecimi popup = new Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.FaturaSecimi(_evrakgirisi, _anayapi, evrak_secimi_settings, _evrakgirisi._evrak.cari.cari_kod);
                _evrakgirisi.Popup = popup;
                popup.OnFaturaSelected += Evraksecimi_OnFaturaSelected;
                popup.OnCancel += _evrakgirisi.Popup_OnCancel;
                popup.Show();
            }
            catch
            {

            }
        }

        #endregion

        #region "Evrak Initilization Methods"
        /// <summary>
        /// Loads stock movements only for SevkiyatOnayi documents; for any other type the popup is
        /// just removed and disposed. Each selected item calls SetStokHareketleri, and with
        /// MultiSelect off the list normally holds one item.
        /// </summary>
        private void Evraksecimi_OnFaturaSelected(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.FaturaSecimi sender, string Tag, List<GenelEvrakListItem> Items)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            
            //Tüm stok hareketlerini evraga ekliyoruz. Bunlar djangodan aktarılan djangodan oluşmuş stok hareketleri.
            //Bu hareket objeleri fenvelia'da etkin değil. Evrakı onaylarken evrakı kaydedip o evrak olluştukdan sonra
            //Obje olarak oluşturmamız gerek daha sonra onlar içinde evrak onaylama takibi yaptıracaz.

            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SevkiyatOnayi)
            {
                foreach (GenelEvrakListItem item in Items)
                {
                    enum_StokHareketleriOrdeBy stok_hareketleri_orderby = enum_StokHareketleriOrdeBy.DEFAULT;

                    // Versions above 15 look up movements by the document guid; older versions use
                    // the RECid/RECno pair. The same default ordering is used in both cases.
                    if (AppBase.MikroVersiyonu > 15)
                    {
                        _evrakgirisi._evrak.SetStokHareketleri(StokHareketleriSqlite.GetStokHareketleriBySth_guid(item.cha_Guid, stok_hareketleri_orderby));
                    }
                    else
                    {
                        _evrakgirisi._evrak.SetStokHareketleri(StokHareketleriSqlite.GetStokHareketleriBySth_fat_recid_recno(item.cha_RECid_RECno, stok_hareketleri_orderby));
                    }

                    // The document number and customer are taken from the first loaded movement,
                    // and only when at least one movement was found. With no movements, the number
                    // and customer stay unchanged.
                    if (_evrakgirisi._evrak.GetStokHareketleri().Count > 0)
                    {
                        //Evrak numarasını aktarıyoruz.
                        _evrakgirisi._evrak.SetEvrakNoSeri(_evrakgirisi._evrak.GetStokHareketleri()[0].sth_evrakno_seri);
                        _evrakgirisi._evrak.SetEvraknoSira(_evrakgirisi._evrak.GetStokHareketleri()[0].sth_evrakno_sira);

                        //Cari bilgisini alalım.
                        bool cariGorunumEklemeBaslat = false;
                        // The flag passed to GetCariByCariKod is true only when
                        // TemsilciCariKartMiAdresMi equals 1; any other value leaves it false.
                        if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1)
                        {
                            cariGorunumEklemeBaslat = true;
                        }

                        _evrakgirisi._evrak.SetCari(CariSqlite.GetCariByCariKod(_evrakgirisi._evrak.GetStokHareketleri()[0].sth_cari_kodu, cariGorunumEklemeBaslat, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString));
                    }
                }
            }

            // The popup is released whatever the document type, matching the cleanup in the other
            // result handlers.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        #endregion

        #region "Custom Background Call Methods"

        /// <summary>
        /// Raised by the background task when the depot lookup ends. All UI and document updates
        /// are moved onto the main thread before the loading dialog and the document are touched.
        /// </summary>
        private void Task_nakliyedeki_urunler_OnGetNakliyedekiUrunlerBitti(object sender, List<STOK_HAREKETLERI> StokHareketleri, string Cevap)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Hiding the loading dialog is wrapped so that a failure there does not stop the
                // result from being applied.
                try
                {
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                }
                catch
                {

                }

                // The task signals failure by a Cevap text that starts with "Hata", which is shown
                // as the error. Any other text means success, and the movements are set on the
                // document.
                if (Cevap.StartsWith("Hata"))
                {
                    _evrakgirisi.HataGoster(AppResource.genel_hata, Cevap);
                }
                else
                {
                    _evrakgirisi._evrak.SetStokHareketleri(StokHareketleri);
                }
            });
        }

        #endregion

    }
}
