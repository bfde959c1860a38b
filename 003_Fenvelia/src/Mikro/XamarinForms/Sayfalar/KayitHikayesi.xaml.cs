/*
 * Lists the records in the offline records SQLite store and lets the user act on one. The store is
 * opened in the constructor and kept in sqlite_helper_offline. EkranGuncelle reloads the list from
 * it after each change and on resize. Tapping a row opens a GenelListSecimi popup whose options
 * depend on the record's AktarimDurumu and Tipi. The chosen option is handled in
 * Actionsecimi_OnItemSelected: marking the record Aktarilacak, deleting it, or opening it in
 * EvrakGirisi for editing or read-only viewing. The update button closes the store while
 * Guncelleme runs and reopens it when that finishes. Ten taps on the title copy a database file to
 * the download folder.
 */
using Acr.UserDialogs;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using System;
using System.Collections.Generic;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class KayitHikayesi : ContentPage
    {
        /// <summary>
        /// Null between GuncellemeCalistir and Guncelleme_OnGuncellemeBitti; OnSizeAllocated checks
        /// this before refreshing.
        /// </summary>
        public SqliteHelper sqlite_helper_offline;
        public PopupGorunumBase Popup = null;
        List<OfflineEvrakV2> OfflineKayitlar;
        /// <summary>
        /// Holds the tapped record from the moment the popup opens until the action handler uses
        /// it.
        /// </summary>
        OfflineEvrakV2 _offlineevrak;
        /// <summary>
        /// Counts title taps: taps 6 to 9 show the count as a toast, and tap 10 resets it to 0 and
        /// copies the file.
        /// </summary>
        int count = 0;
        double width = 0;
        double height = 0;

        public KayitHikayesi()
        {
            InitializeComponent();

            // Must come before EkranGuncelle at the end of the constructor, which reads through
            // this connection.
            DatabaseAc();
            
            v_navigasyon.GuncellemeGoster = true;
            v_navigasyon.BaslikText = AppResource.anamenu_kayit_hikayesi;
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";
     
            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;
            v_navigasyon.OnGuncelleClicked += Navigasyon_OnGuncelleClicked;
            v_navigasyon.OnBaslikClicked += V_navigasyon_OnBaslikClicked;

            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                KayitHikayesiCell viewCell = new KayitHikayesiCell();
                return viewCell;
            });
            lv_liste.ItemSelected += Lv_liste_ItemSelected;           

            EkranGuncelle();
        }

        private void V_navigasyon_OnBaslikClicked()
        {
            count = count + 1;

            if (count > 5 && count < 10)
            {
                UserDialogs.Instance.Toast(count.ToString(), null);
            }

            if (count >= 10)
            {
                count = 0;

                //db kopyası çıkar
                string destinationPath = Path.Combine(AppBase.FenveliaPlatformTools.GetDownloadPath(), AppBase._MikroDBName);

                // File.Copy without the overwrite flag throws if the target exists, so any
                // previous copy is deleted first.
                if (File.Exists(destinationPath))
                {
                    File.Delete(destinationPath);
                }

                // This copies the file from GetMikroDBNameWithPath, not the offline records
                // store this page reads.
                File.Copy(AppBase.GetMikroDBNameWithPath(), destinationPath);
                UserDialogs.Instance.Toast("Dosya kopyalandı : " + destinationPath, null);
            }          
        }

        void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Resetting SelectedItem to null at the end of this handler raises the event again;
            // this check ignores that second call.
            if (e.SelectedItem == null)
            {
                return;
            }

            _offlineevrak = (OfflineEvrakV2)lv_liste.SelectedItem;

            Utility.GenelListSecimiSettings s = new Utility.GenelListSecimiSettings();
            s.secili_kodlar = "";
            s.MultiSelect = false;
            s.BaslikOzel = AppResource.genel_islem_seciniz;

            // Example: an Aktarilmis record of type Evraklar is offered mark-for-transfer, view
            // and delete, but not edit.
            if (_offlineevrak.AktarimDurumu != enum_EvrakAktarimDurumu.Aktarilacak)
            {
                s.liste.Add(new Utility.GenelList("aktarilacakolarakisaretle", AppResource.kayithikayesi_aktarilacak_olarak_isaretle));
            }

            if (_offlineevrak.AktarimDurumu != enum_EvrakAktarimDurumu.Aktarilmis)
            {
                // Edit is only offered for Evraklar records that are not yet Aktarilmis, and view
                // for every Evraklar record; sil is always offered.
                if (_offlineevrak.Tipi == Enumler.enum_AndroidAktarimTipi.Evraklar)
                {
                    s.liste.Add(new Utility.GenelList("duzenle", AppResource.genel_duzenle));
                }
            }

            if (_offlineevrak.Tipi == Enumler.enum_AndroidAktarimTipi.Evraklar)
            {
                s.liste.Add(new Utility.GenelList("goruntule", AppResource.genel_goruntule));
            }

            s.liste.Add(new Utility.GenelList("sil", AppResource.genel_sil));
            s.GenislikYuzdesi = 95;
            s.YukseklikYuzdesi = 95;

            s.AramaGoster = false;
            s.KodGoster = false;
            s.TextSize = 18;
            GenelListSecimi _actionsecimi = new GenelListSecimi(this, anayapi, s);
            // Storing the popup lets the hardware back button hide it instead of asking to leave
            // the page.
            Popup = _actionsecimi;
            _actionsecimi.OnItemSelected += Actionsecimi_OnItemSelected;
            _actionsecimi.OnCancel += Popup_OnCancel;
            _actionsecimi.Show();

            // Clearing the selection lets the same row be tapped again.
            lv_liste.SelectedItem = null;
        }

        async void Actionsecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            // The popup is removed from the layout and forgotten before any await, so the back
            // button no longer targets it while a dialog is shown.
            anayapi.Children.Remove(sender);
            Popup = null;

            // The popup is single-select, so only the first selected entry matters.
            switch (SelectedItem[0].Kod)
            {
                case "aktarilacakolarakisaretle":
                    {
                        bool IslemYap = true;

                        // Only a record already marked Aktarilmis needs a second confirmation
                        // before it is reset.
                        if (_offlineevrak.AktarimDurumu == enum_EvrakAktarimDurumu.Aktarilmis)
                        {
                            if (await DisplayAlert(AppResource.genel_uyari, AppResource.kayithikayesi_aktarilmis_evragi_tekrar_aktarmak_istediginize_emin_misiniz, AppResource.genel_evet, AppResource.genel_vazgec) == false)
                            {
                                IslemYap = false;
                            }
                        }

                        if (IslemYap == false)
                        {
                            break;
                        }

                        // The status is changed on the in-memory record, then written back through
                        // the open connection, and the list is reloaded.
                        _offlineevrak.AktarimDurumu = enum_EvrakAktarimDurumu.Aktarilacak;
                        OfflineEvrakSqlite.EvrakOfflineGuncelleV2(sqlite_helper_offline.GetConnection(), _offlineevrak);
                        EkranGuncelle();
                    }

                    break;
                case "sil":
                    {
                        // Deletion is refused outright unless the KayitHikayesiSilmeYetkisi
                        // parameter is true.
                        if (AppBase.KullaniciParametreleri._GetParametre("KayitHikayesiSilmeYetkisi")._GetBoolean == false)
                        {
                            HataGoster(AppResource.genel_hata, "Kayıt silme yetkiniz yoktur!");
                            break;
                        }

                        if (await DisplayAlert(AppResource.genel_onay, AppResource.kayithikayesi_secili_kaydi_silmek_istediginize_emin_misiniz, AppResource.genel_evet, AppResource.genel_vazgec) == false)
                        {
                            break;
                        }

                        // The row is deleted by OfflineRECno, then the list is reloaded.
                        OfflineEvrakSqlite.EvrakOfflineSil(sqlite_helper_offline.GetConnection(), _offlineevrak.OfflineRECno);
                        EkranGuncelle();
                    }

                    break;
                case "duzenle":
                    {
                        Evrak _evrak = new Evrak();

                        try
                        {
                            // If the stored bytes cannot be read, the exception message is shown
                            // and nothing is opened.
                            _evrak = Evrak.ReadFromByteArray(_offlineevrak.Evrak);
                        }
                        catch (Exception ex)
                        {
                            HataGoster(AppResource.genel_hata, ex.Message);
                            break;
                        }                       

                        // Gives the Evrak the offline row number of the record it was read from.
                        _evrak.SetOfflineRecNo(_offlineevrak.OfflineRECno);

                        EvrakGirisi evrakgirisi = new EvrakGirisi(_evrak);
                        await Navigation.PushAsync(evrakgirisi, false);
                    }

                    break;
                case "goruntule":
                    {
                        Evrak _evrak = Evrak.ReadFromByteArray(_offlineevrak.Evrak);
                        _evrak.SetOfflineRecNo(_offlineevrak.OfflineRECno);
                        // View differs from edit only by this locked flag on the same deserialized
                        // Evrak.
                        _evrak.SetEvrakKilitli(true);

                        EvrakGirisi evrakgirisi = new EvrakGirisi(_evrak);
                        await Navigation.PushAsync(evrakgirisi, false);
                    }

                    break;
            }

            // Runs after every branch, including the ones that leave through break.
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        void DatabaseAc()
        {
            sqlite_helper_offline = new SqliteHelper();
            sqlite_helper_offline.Open(AppBase.GetOfflineKayitlarDbPath(), false);
        }

        public void EkranGuncelle()
        {
            // ItemsSource is cleared before being reassigned so the list rebinds to the newly read
            // records.
            OfflineKayitlar = null;
            lv_liste.ItemsSource = null;

            OfflineKayitlar = OfflineEvrakSqlite.GetOfflineEvraklarV2(sqlite_helper_offline.GetConnection(), enum_EvrakAktarimDurumu.Yeni, true, -15);

            lv_liste.ItemsSource = OfflineKayitlar;
        }

        void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }

        protected override bool OnBackButtonPressed()
        {
            // True is always returned: with no popup the user is asked to confirm leaving;
            // otherwise the popup is hidden and cleared when _Hide succeeds.
            if (Popup == null)
            {
                Kapat();
            }
            else
            {
                if (Popup._Hide())
                {
                    Popup = null;
                }
            }

            return true;
        }

        async void Kapat()
        {
            if (await DisplayAlert(AppResource.genel_onay, AppResource.genel_cikis_yapmak_istiyor_musunuz, AppResource.genel_evet, AppResource.genel_vazgec))
            {
                CikisYap();
            }
        }

        private void CikisYap()
        {
            Navigation.PopAsync();
        }

        public void Popup_OnCancel()
        {
            if (Popup != null)
            {
                Popup.Dispose();
            }

            Popup = null;
            System.GC.Collect();
        }

        private void Navigasyon_OnGuncelleClicked()
        {
            GuncellemeCalistir(true, true, true);
        }

        private void GuncellemeCalistir(bool EvrakGonder, bool SenkronizeEt, bool ParametreGuncelle)
        {
            // The store is closed and the field set to null before Guncelleme starts; size changes
            // during the update then skip the refresh.
            sqlite_helper_offline.Close();
            sqlite_helper_offline = null;

            Guncelleme _guncelleme = new Guncelleme(this, anayapi, null);
            _guncelleme.OnGuncellemeBitti += Guncelleme_OnGuncellemeBitti;
            _guncelleme.StartGuncelleme(EvrakGonder, SenkronizeEt, ParametreGuncelle);
        }

        private void Guncelleme_OnGuncellemeBitti(bool LisansHatasi)
        {
            // The store is reopened and reloaded whatever the LisansHatasi value is.
            DatabaseAc();
            EkranGuncelle();
        }

        public void HataGoster(string baslik, string text)
        {
            UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;

                // A size change triggers a reload only while the store is open.
                if (sqlite_helper_offline != null)
                {
                    EkranGuncelle();
                }
            }
        }

        protected override void OnDisappearing()
        {
            try
            {
                // Drops the list and the selected record when the page disappears.
                OfflineKayitlar = null;
                _offlineevrak = null;
            }
            catch
            {
            }

            base.OnDisappearing();
            System.GC.Collect();
        }
    }
}
