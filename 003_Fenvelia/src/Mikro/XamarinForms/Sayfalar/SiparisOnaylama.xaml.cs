/*
 * Lists orders waiting for approval and lets the user open, approve or reject each one.
 * EkranGuncelle loads the list through GetSiparisOnaylamaListItemTask on a background thread. Its
 * completion event, marshalled back to the main thread, replaces both EvrakListesi and the
 * ListView source. Tapping a row checks the order against a maximum-amount parameter, then opens a
 * SiparisOnaylamaSecenek popup whose events carry the row index back into EvrakListesi for the
 * detail view, the approval (after optional credit checks) or the rejection. Every background task
 * follows the same order: show a loading dialog, run the task, then hide the dialog, report
 * responses starting with "Hata" and, for list changes, reload.
 */
using Acr.UserDialogs;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.CariHesaplar.CariEkstresi;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class SiparisOnaylama : ContentPage
    {
        public Gorunumler.Parcalar.PopupGorunumBase Popup;
        GetEvrakTask task_get_evrak;
        GetSiparisOnaylamaListItemTask task_get_siparis_onaylama_list_item;
        GetSiparisOnaylamaReddetTask task_reddet;
        GetSiparisOnaylamaOnaylaTask task_onayla;
        List<SiparisOnaylamaListItem> EvrakListesi;
        /// <summary>
        /// _ProformaSiparis and _sip_tip together choose which parameter keys, document types and
        /// task arguments each handler uses.
        /// </summary>
        bool _ProformaSiparis = false;
        enum_sip_tip _sip_tip;

        public SiparisOnaylama(bool ProformaSiparis, enum_sip_tip sip_tip)
        {
            InitializeComponent();
            _ProformaSiparis = ProformaSiparis;
            _sip_tip = sip_tip;
            v_navigasyon.GuncellemeGoster = true;
            v_navigasyon.BaslikText = AppResource.siparis_onaylama;
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";
            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;
            v_navigasyon.OnGuncelleClicked += Navigasyon_OnGuncelleClicked;

            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = new DataTemplate(() => { return new SiparisOnaylamaCell(); });
            lv_liste.ItemSelected += Lv_liste_ItemSelected;
            EkranGuncelle();
        }

        /// <summary>
        /// Setting SelectedItem back to null raises this event again with a null item, which the
        /// first check ignores. Clearing the selection also lets the same row be tapped again.
        /// </summary>
        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
                return;

            // One of four limit parameters is chosen by the proforma flag and the order direction,
            // and a value of 0 or less turns the check off. Example: limit 1000, ara_toplam 1200
            // and iskonto 100 give 1100 > 1000, so an error is shown and no popup opens.
            double Siparismiktari = 0;

            if (_ProformaSiparis)
            {
                if (_sip_tip == enum_sip_tip.sip_tip_Alinan)
                    Siparismiktari = AppBase.KullaniciParametreleri._GetParametre("MaksimumTutarAlinanProformaSiparis")._GetDouble;
                else
                    Siparismiktari = AppBase.KullaniciParametreleri._GetParametre("MaksimumTutarVerilenProformaSiparis")._GetDouble;
            }
            else
            {
                if (_sip_tip == enum_sip_tip.sip_tip_Alinan)
                    Siparismiktari = AppBase.KullaniciParametreleri._GetParametre("MaksimumTutarAlinanSiparis")._GetDouble;
                else
                    Siparismiktari = AppBase.KullaniciParametreleri._GetParametre("MaksimumTutarVerilenSiparis")._GetDouble;
            }

            if (Siparismiktari > 0)
            {
                if (EvrakListesi[e.SelectedItemIndex].ara_toplam - EvrakListesi[e.SelectedItemIndex].iskonto > Siparismiktari)
                {
                    HataGoster(AppResource.genel_hata, "Evrak tutarı izin verilen miktardan fazla!");
                    lv_liste.SelectedItem = null;
                    return;
                }
            }

            // The popup receives the row index, and each of its events hands that index back so
            // the handlers can find the row in EvrakListesi. Popup is stored so the back button
            // can close it.
            SiparisOnaylamaSecenek view = new SiparisOnaylamaSecenek(this, anayapi, AppResource.genel_islem_seciniz, e.SelectedItemIndex) { };
            Popup = view;
            view.OnEvrakDetayAc += View_OnEvrakDetayAc;
            view.OnOnayla += View_OnOnayla;
            view.OnOnaylama += View_OnOnaylama;
            view.OnCancel += Popup_OnCancel;
            view.Show();
            lv_liste.SelectedItem = null;
        }

        /// <summary>
        /// Rejects the order with the closing reason code chosen in the popup. The popup is removed
        /// from anayapi and disposed after the task is queued; the queued task reads its row data
        /// from EvrakListesi, not from the popup.
        /// </summary>
        private void View_OnOnaylama(SiparisOnaylamaSecenek sender, int itemposition, string KapamaNedeniKodu)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            UserDialogs.Instance.ShowLoading(AppResource.genel_lutfen_bekleyiniz);

            Task.Run(() =>
            {
                task_reddet = new GetSiparisOnaylamaReddetTask();
                task_reddet.OnGetSiparisOnaylamaReddetBitti += Task_reddet_OnGetSiparisOnaylamaReddetBitti;
                task_reddet.Baslat(EvrakListesi[itemposition].evrak_seri, EvrakListesi[itemposition].evrak_sira.ToString(), KapamaNedeniKodu, _ProformaSiparis, _sip_tip);
            });

            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        /// <summary>
        /// Raised from the task, so the UI work is marshalled to the main thread. The list is
        /// reloaded whether the rejection succeeded or not.
        /// </summary>
        private void Task_reddet_OnGetSiparisOnaylamaReddetBitti(object sender, string Cevap)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch (Exception) { }

                if (Cevap.StartsWith("Hata"))
                {
                    HataGoster(AppResource.genel_hata, Cevap);
                }

                EkranGuncelle();
            });
        }

        /// <summary>
        /// The credit checks run only when SiparisOnaylamaKrediKontroluYap is on and the row has a
        /// non-zero toplam_teminat_tutari. Each failing check overwrites HataMesaji, so only the
        /// last failure is shown, and any failure blocks approval.
        /// </summary>
        private void View_OnOnayla(SiparisOnaylamaSecenek sender, int itemposition)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            string HataMesaji = "";
            bool Kontrol = true;
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisOnaylamaKrediKontroluYap")._GetBoolean && EvrakListesi[itemposition].toplam_teminat_tutari != 0)
            {
                // This is the extra debt the order adds: the net amount plus tax and expenses.
                // Example: 1000 - 100 + 180 + 20 = 1100, which fails if kalan_kredisi is 1000.
                double ek_borc = EvrakListesi[itemposition].ara_toplam - EvrakListesi[itemposition].iskonto + EvrakListesi[itemposition].vergi + EvrakListesi[itemposition].masraf;
                if (ek_borc > EvrakListesi[itemposition].kalan_kredisi)
                {
                    HataMesaji = AppResource.evrakgirisi_cari_kredisi_yeterli_degil;
                    Kontrol = false;
                }

                // A ratio of 100 skips this check. Example: teminat 50000 and ratio 80 give a
                // 40000 ceiling on collections already due.
                if (AppBase.KullaniciParametreleri._GetParametre("NakiteDonenBorcunKrediLimitineOrani")._GetInt != 100)
                {
                    double NakiteDonenMaksimumBorc = ((EvrakListesi[itemposition].toplam_teminat_tutari / 100) * AppBase.KullaniciParametreleri._GetParametre("NakiteDonenBorcunKrediLimitineOrani")._GetInt);

                    double nakitedonenkalan = 0;
                    List<CariEkstre> yts = CariSqlite.GetYapilacakTahsilatlar(EvrakListesi[itemposition].cari_kodu, EvrakListesi[itemposition].cari_bakiyesi, -1, -1, -1, false, "", false, "");

                    foreach (CariEkstre ext in yts)
                    {
                        // Due dates are compared against today's date at midnight; only entries
                        // due on or before it are summed.
                        if (ext.VadeTarihi <= new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day))
                            nakitedonenkalan += ext.cha_meblag;
                    }

                    if (nakitedonenkalan > NakiteDonenMaksimumBorc)
                    {
                        HataMesaji = string.Format(AppResource.evrakgirisi_carinin_nakite_donen_borcu_var, nakitedonenkalan.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, NakiteDonenMaksimumBorc.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol);
                        Kontrol = false;
                    }
                }

                // Applies the same ratio pattern to the balance after this order. Example: teminat
                // 50000 and ratio 90 give 45000; a balance of 44000 plus ek_borc 1100 is 45100, so
                // approval is refused.
                if (AppBase.KullaniciParametreleri._GetParametre("CariHesapBakiyesininKrediLimitineOrani")._GetInt != 100)
                {
                    double CariHesapBakiyesininMaksimumTutari = ((EvrakListesi[itemposition].toplam_teminat_tutari / 100) * AppBase.KullaniciParametreleri._GetParametre("CariHesapBakiyesininKrediLimitineOrani")._GetInt);

                    double CariHesapBakiyesi = EvrakListesi[itemposition].cari_bakiyesi + ek_borc;

                    if (CariHesapBakiyesi > CariHesapBakiyesininMaksimumTutari)
                    {
                        HataMesaji = string.Format(AppResource.evrakgirisi_cari_bakiyesi_uygun_degil, CariHesapBakiyesi.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, CariHesapBakiyesininMaksimumTutari.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol);
                        Kontrol = false;
                    }
                }
            }

            if (Kontrol)
            {
                UserDialogs.Instance.ShowLoading(AppResource.genel_lutfen_bekleyiniz);

                Task.Run(() =>
                {
                    task_onayla = new GetSiparisOnaylamaOnaylaTask();
                    task_onayla.OnGetSiparisOnaylamaOnaylaBitti += Task_onayla_OnGetSiparisOnaylamaOnaylaBitti;
                    task_onayla.Baslat(EvrakListesi[itemposition].evrak_seri, EvrakListesi[itemposition].evrak_sira.ToString(), _ProformaSiparis, _sip_tip);
                });
            }
            else
            {
                HataGoster(AppResource.genel_hata, HataMesaji);
                lv_liste.SelectedItem = null;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        private void Task_onayla_OnGetSiparisOnaylamaOnaylaBitti(object sender, string _Cevap)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch (Exception) { }

                if (_Cevap.StartsWith("Hata"))
                {
                    HataGoster(AppResource.genel_hata, _Cevap);
                }

                EkranGuncelle();
            });
        }

        /// <summary>
        /// Fetches the full document for the row. The document type is ProformaSiparis for any
        /// proforma list; otherwise it is AlinanSiparis or VerilenSiparis, chosen by _sip_tip.
        /// </summary>
        private void View_OnEvrakDetayAc(SiparisOnaylamaSecenek sender, int itemposition)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            UserDialogs.Instance.ShowLoading(AppResource.genel_lutfen_bekleyiniz);

            Task.Run(() =>
            {
                task_get_evrak = new GetEvrakTask();

                task_get_evrak.OnGetEvrakTaskBitti += Task_get_evrak_OnGetEvrakTaskBitti;

                if (_ProformaSiparis)
                    task_get_evrak.Baslat(enum_GenelEvrakTipleri.ProformaSiparis, EvrakListesi[itemposition].evrak_seri, EvrakListesi[itemposition].evrak_sira);
                else
                {
                    if (_sip_tip == enum_sip_tip.sip_tip_Alinan)
                        task_get_evrak.Baslat(enum_GenelEvrakTipleri.AlinanSiparis, EvrakListesi[itemposition].evrak_seri, EvrakListesi[itemposition].evrak_sira);
                    else
                        task_get_evrak.Baslat(enum_GenelEvrakTipleri.VerilenSiparis, EvrakListesi[itemposition].evrak_seri, EvrakListesi[itemposition].evrak_sira);
                }
            });

            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        /// <summary>
        /// On success the document gets SetEvrakKilitli(true) before EvrakGirisi is pushed without
        /// animation. On an error nothing is opened and the list is not reloaded.
        /// </summary>
        private void Task_get_evrak_OnGetEvrakTaskBitti(object sender, string Cevap, Evrak evrak)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch (Exception) { }

                if (Cevap.StartsWith("Hata"))
                {
                    HataGoster(AppResource.genel_hata, Cevap);
                    return;
                }
                evrak.SetEvrakKilitli(true);
                EvrakGirisi detay = new EvrakGirisi(evrak);
                await Navigation.PushAsync(detay, false);
            });
        }

        /// <summary>
        /// Called from the constructor, from the refresh button, and after every approval or
        /// rejection. It also writes the listing option and the active group into AppBase, so these
        /// shared values are reset to the user's defaults on each reload. Enum.Parse throws if
        /// CariSecimiDefaultSecenek holds a name that is not in enum_CariListelemeSecenekleri.
        /// </summary>
        public void EkranGuncelle()
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_lutfen_bekleyiniz);
            AppBase.CariListelemeSecenek = (enum_CariListelemeSecenekleri)Enum.Parse(typeof(enum_CariListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultSecenek")._GetString);
            AppBase.CariListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultAktifGrup")._GetString;

            Task.Run(() =>
            {
                task_get_siparis_onaylama_list_item = new GetSiparisOnaylamaListItemTask();
                task_get_siparis_onaylama_list_item.OnGetSiparisOnaylamaListItemBitti += Task_get_siparis_onaylama_list_item_OnGetSiparisOnaylamaListItemBitti;
                task_get_siparis_onaylama_list_item.Baslat(AppBase.CariListelemeSecenek, AppBase.CariListelemeAktifGrup, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString, _ProformaSiparis, _sip_tip);
            });
        }

        private void Task_get_siparis_onaylama_list_item_OnGetSiparisOnaylamaListItemBitti(object sender, string Cevap, List<SiparisOnaylamaListItem> SonucListe)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch (Exception) { }

                if (Cevap.StartsWith("Hata"))
                {
                    HataGoster(AppResource.genel_hata, Cevap);
                }

                // EvrakListesi is replaced together with ItemsSource because the selection
                // handlers index EvrakListesi by the ListView position, so the two must match. On
                // an error the list is still replaced with whatever SonucListe holds.
                lv_liste.ItemsSource = null;
                EvrakListesi = SonucListe;
                lv_liste.ItemsSource = EvrakListesi;
            });
        }

        private void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }
        /// <summary>
        /// Returning true keeps the platform from popping the page itself. An open popup is closed
        /// first, and Popup is cleared only if _Hide reports success; otherwise the next back press
        /// tries again.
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
        /// Declared async void because it awaits the confirmation dialog; the page is popped only
        /// when the user picks the yes option.
        /// </summary>
        async void Kapat()
        {
            if (await DisplayAlert(AppResource.genel_onay, AppResource.genel_cikis_yapmak_istiyor_musunuz, AppResource.genel_evet, AppResource.genel_vazgec))
                CikisYap();
        }
        void CikisYap()
        {
            Navigation.PopAsync();
        }
        /// <summary>
        /// Clears Popup even when it was already null, so later back presses go to the exit
        /// confirmation.
        /// </summary>
        public void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();

            Popup = null;
            GC.Collect();
        }
        private void Navigasyon_OnGuncelleClicked()
        {
            EkranGuncelle();
        }
        /// <summary>
        /// Hides any loading dialog before showing the alert. The alert is not awaited, so callers
        /// continue immediately.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        double width = 0;
        double height = 0;

        /// <summary>
        /// Stores the last allocated size, updating the fields only when either dimension changes.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;
            }
        }
        /// <summary>
        /// Forces a garbage collection whenever the page leaves the screen, which also happens when
        /// EvrakGirisi is pushed on top.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            GC.Collect();
        }
    }
}
