/*
 * Drives the salesperson main page's report flows for stock sales, stock orders, collections due
 * and stock inventory, each following the same chain of steps. An entry method reads the user
 * parameter that lists allowed reports: if it is set, a single-select list popup picks one, and
 * that report's stored JSON options are loaded. An options method then either builds the report at
 * once or opens an options popup when any option is marked changeable. Building runs on a
 * background task; its completion event hops back to the main thread, hides the loading dialog and
 * either shows an error or pushes the report page. The flows share the page's Popup field and the
 * anayapi layout, into which popups are placed and from which they are removed.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Acr.UserDialogs;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Fenvelia.Mikro.Utility;

using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
	public partial class AnaSayfa : ContentPage
	{
        /// <summary>
        /// True while the visit views are shown inside a document entry; a ZiyaretiBitirView built then leaves its
        /// header alone.
        /// </summary>
        public static bool _evrakici = false;

        #region StokSatis

        /// <summary>
        /// Entry point of the stock sales flow. It goes straight to the options check with the
        /// given options, with no report-list step in this file.
        /// </summary>
        public void StokSatisAnaliziSecenekleriAc(Fenvelia.Mikro.Rapor.StokSatis.RaporStokSatisSecenekleri raporstoksatissecenekleri)
        {
            // The report is built without asking the user only when all ten changeable flags are
            // false. For example, if only degistirebilir_siralama_secenegi is true, the options
            // popup opens so the sort choice can be made.
            if (raporstoksatissecenekleri.degistirebilir_tarih_cinsi == false && raporstoksatissecenekleri.degistirebilir_gruplandirma_secenegi == false &&
                raporstoksatissecenekleri.degistirebilir_siralama_secenegi == false && raporstoksatissecenekleri.degistirebilir_tutar1_secenek == false &&
                raporstoksatissecenekleri.degistirebilir_tutar2_secenek == false && raporstoksatissecenekleri.degistirebilir_tutar3_secenek == false &&
                raporstoksatissecenekleri.degistirebilir_miktar1_secenek == false && raporstoksatissecenekleri.degistirebilir_miktar2_secenek == false &&
                raporstoksatissecenekleri.degistirebilir_miktar3_secenek == false && raporstoksatissecenekleri.degistirebilir_fatura_durumu_secenegi == false)
            {
                StokSatisAnaliziOlustur(raporstoksatissecenekleri);
            }
            else
            {
                // The popup is attached to anayapi and recorded in Popup, so that page-level
                // cancel and close handling can find the popup that is currently open.
                Gorunumler.Secim.RaporStokSatisSecenekler view = new Gorunumler.Secim.RaporStokSatisSecenekler(this, this.anayapi, raporstoksatissecenekleri);
                this.Popup = view;
                // The options view raises OnOpenPopup and OnClosePopup for popups it opens itself,
                // and the shared handlers below keep Popup pointing at that nested popup.
                view.OnRaporStokSatisSecenekSelected += Secimview_OnRaporStokSatisSecenekSelected;
                view.OnOpenPopup += Secimview_OnOpenPopup;
                view.OnClosePopup += Secimview_OnClosePopup;
                view.OnCancel += Popup_OnCancel;
                view.Show();
            }
        }
        /// <summary>
        /// Shared by all four options views when a nested popup closes. It disposes the tracked
        /// popup and clears Popup, so afterwards Popup is null instead of pointing back at the
        /// options view that is still on screen.
        /// </summary>
        void Secimview_OnClosePopup()
        {
            if (this.Popup != null)
                this.Popup.Dispose();
            this.Popup = null;
            GC.Collect();
        }
        /// <summary>
        /// Makes a popup opened by an options view the tracked one, replacing the options view in
        /// Popup.
        /// </summary>
        void Secimview_OnOpenPopup(PopupGorunumBase view)
        {
            this.Popup = view;
        }
       
        /// <summary>
        /// Runs once the user confirms stock sales options. The view is removed from the layout and
        /// Popup is cleared before building starts, so the loading dialog is not shown over a stale
        /// popup.
        /// </summary>
        void Secimview_OnRaporStokSatisSecenekSelected(Gorunumler.Secim.RaporStokSatisSecenekler sender, Fenvelia.Mikro.Rapor.StokSatis.RaporStokSatisSecenekleri raporstoksatissecenekleri)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;
            // This call only shows the loading dialog and queues the background task, so disposing
            // the sender right after it does not interfere with report building.
            StokSatisAnaliziOlustur(raporstoksatissecenekleri);
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        /// <summary>
        /// Starts building the report off the UI thread so the page stays responsive. The result
        /// comes back only through the completion event, never as a return value.
        /// </summary>
        void StokSatisAnaliziOlustur(Fenvelia.Mikro.Rapor.StokSatis.RaporStokSatisSecenekleri raporstoksatissecenekleri)
        {
            // The loading dialog stays up until OnStokSatisAnaliziOlusturTaskBitti hides it, so
            // every completion path must reach that handler to clear it.
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
            Task.Run(() =>
            {
                Fenvelia.Mikro.Rapor.StokSatis.RaporStokSatisOlusturTask rapor = new Fenvelia.Mikro.Rapor.StokSatis.RaporStokSatisOlusturTask();
                // The handler is subscribed on a fresh task object on each run, so repeated
                // reports do not pile up handlers on a shared object.
                rapor.OnRaporStokSatisOlusturTaskBitti += OnStokSatisAnaliziOlusturTaskBitti;
                rapor.Baslat(raporstoksatissecenekleri);
            });
        }
        /// <summary>
        /// Completion handler for the stock sales task. It may be called from the background
        /// thread, so all UI work is posted to the main thread.
        /// </summary>
        void OnStokSatisAnaliziOlusturTaskBitti(object sender, Fenvelia.Mikro.Rapor.StokSatis.RaporStokSatisSonuc rapor_sonuc, Fenvelia.Mikro.Rapor.StokSatis.RaporStokSatisSonucHam rapor_sonuc_ham, Fenvelia.Mikro.Rapor.StokSatis.RaporStokSatisSecenekleri rapor_secenekleri, String Cevap)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // A failure while hiding the loading dialog is swallowed, so the result or error
                // is still shown.
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch
                {

                }
                StokSatisAnaliziOlusturuldu(rapor_sonuc, rapor_sonuc_ham, rapor_secenekleri, Cevap);
            });
        }
        /// <summary>
        /// Shows the result of a stock sales build. Cevap carries the outcome: a value beginning
        /// with "Hata" means failure and its full text is shown as the error message, so for "Hata:
        /// ..." no report page opens.
        /// </summary>
        public void StokSatisAnaliziOlusturuldu(Fenvelia.Mikro.Rapor.StokSatis.RaporStokSatisSonuc rapor_sonuc, Fenvelia.Mikro.Rapor.StokSatis.RaporStokSatisSonucHam rapor_sonuc_ham, Fenvelia.Mikro.Rapor.StokSatis.RaporStokSatisSecenekleri rapor_secenekleri, String Cevap)
        {
            if (Cevap.StartsWith("Hata"))
            {
                HataGoster(AppResource.genel_hata, Cevap);
                return;
            }
            // The options are passed along with both result forms, so the report page can show the
            // settings the report was built with.
            RaporStokSatis rsssayfa = new RaporStokSatis(rapor_sonuc, rapor_sonuc_ham, rapor_secenekleri, "");
            // The report page is pushed without animation, and the push is not awaited.
            this.Navigation.PushAsync(rsssayfa, false);
        }
        #endregion

        /// <summary>
        /// Entry of the stock order flow. Whether a report-picker list appears depends only on
        /// whether the user parameter RaporStokSiparisAlabilecegiRaporlar is non-empty.
        /// </summary>
        private void StokSiparisAnaliziGiris()
        {
            // The parameter string is passed unparsed to the SQLite helper, which turns it into
            // the list entries.
            String alabileceklerstr = AppBase.KullaniciParametreleri._GetParametre("RaporStokSiparisAlabilecegiRaporlar")._GetString;
            if (alabileceklerstr != "")
            {
                // Single-select picker. The stock order item handler reads only SelectedItem[0],
                // whose Kod names the stored report definition.
                var gruplu_stok_ozet = new GenelListSecimiSettings();
                gruplu_stok_ozet.secili_kodlar = "";
                gruplu_stok_ozet.MultiSelect = false;
                gruplu_stok_ozet.BaslikOzel = AppResource.genel_rapor_secimi;
                gruplu_stok_ozet.liste = new List<GenelList>();
                if (alabileceklerstr != "")
                {
                    // If building the list throws, the error is swallowed and the picker opens
                    // with the empty list set just above.
                    try
                    {
                        gruplu_stok_ozet.liste = Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSqlite.GetAlabilecegiRaporlarList(alabileceklerstr);
                    }
                    catch
                    {
                    }
                }
                // The picker takes 95% of the width and height, has no search box, and hides codes
                // so that only the report names show.
                gruplu_stok_ozet.GenislikYuzdesi = 95;
                gruplu_stok_ozet.YukseklikYuzdesi = 95;
                gruplu_stok_ozet.AramaGoster = false;
                gruplu_stok_ozet.KodGoster = false;
                gruplu_stok_ozet.TextSize = 18;
                Gorunumler.Secim.GenelListSecimi gruplu_stok_ozet_view = new Gorunumler.Secim.GenelListSecimi(this, this.anayapi, gruplu_stok_ozet);
                // Recorded in Popup so that Popup_OnCancel can close this picker like any other
                // popup.
                this.Popup = gruplu_stok_ozet_view;
                gruplu_stok_ozet_view.OnItemSelected += StokSiparisAnaliziAlabilecegiRaporlar_OnItemSelected;
                gruplu_stok_ozet_view.OnCancel += Popup_OnCancel;
                gruplu_stok_ozet_view.Show();
            }
            else
            {
                // With no allowed-report list, a freshly constructed options object is used, and
                // its own defaults decide whether the options popup appears.
                Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSecenekleri renv = new Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSecenekleri();
                StokSiparisAnaliziSecenekleriAc(renv);
            }
        }
        /// <summary>
        /// Turns the chosen report code into stock order options. Default parameters for that code
        /// are built first, then overwritten by any stored values read from SQLite, and the
        /// RaporJson parameter is deserialized into the options object.
        /// </summary>
        void StokSiparisAnaliziAlabilecegiRaporlar_OnItemSelected(Gorunumler.Secim.GenelListSecimi sender, String Tag, List<GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;
            // The picker was removed and Popup cleared before loading, so the options popup opened
            // below becomes the only tracked popup.
            Fenvelia.Mikro.ParametreTanimlari.Parametreler parametreler = Fenvelia.Mikro.ParametreTanimlari.ParametrelerDefault.MobilRaporStokSiparis(SelectedItem[0].Kod);
            Fenvelia.Mikro.ParametreTanimlari.ParametreSqlite.ParametreOku(parametreler, "MobilRaporStokSiparis", SelectedItem[0].Kod, "", "");
            // The options come only from this JSON text, so the stored RaporJson must match the
            // stock order options type for deserialization to succeed.
            Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSecenekleri renv = JsonConvert.DeserializeObject<Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSecenekleri>(parametreler._GetParametre("RaporJson")._GetString);
            // The picker is disposed before the next step, which may assign a new popup to Popup.
            sender.Dispose();
            sender = null;
            GC.Collect();
            StokSiparisAnaliziSecenekleriAc(renv);
        }
        /// <summary>
        /// Stock order counterpart of the stock sales options check. It uses the same changeable
        /// flags, except that degistirebilir_teslim_durumu takes the place of the invoice status
        /// flag.
        /// </summary>
        public void StokSiparisAnaliziSecenekleriAc(Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSecenekleri raporstoksiparissecenekleri)
        {
            // All ten flags must be false to skip the popup; any single true flag makes the user
            // choose the options first.
            if (raporstoksiparissecenekleri.degistirebilir_tarih_cinsi == false && raporstoksiparissecenekleri.degistirebilir_gruplandirma_secenegi == false &&
                raporstoksiparissecenekleri.degistirebilir_siralama_secenegi == false && raporstoksiparissecenekleri.degistirebilir_tutar1_secenek == false &&
                raporstoksiparissecenekleri.degistirebilir_tutar2_secenek == false && raporstoksiparissecenekleri.degistirebilir_tutar3_secenek == false &&
                raporstoksiparissecenekleri.degistirebilir_miktar1_secenek == false && raporstoksiparissecenekleri.degistirebilir_miktar2_secenek == false &&
                raporstoksiparissecenekleri.degistirebilir_miktar3_secenek == false && raporstoksiparissecenekleri.degistirebilir_teslim_durumu == false)
            {
                StokSiparisAnaliziOlustur(raporstoksiparissecenekleri);
            }
            else
            {
                Gorunumler.Secim.RaporStokSiparisSecenekler view = new Gorunumler.Secim.RaporStokSiparisSecenekler(this, this.anayapi, raporstoksiparissecenekleri);
                this.Popup = view;
                view.OnRaporStokSiparisSecenekSelected += Secimview_OnRaporStokSiparisSecenekSelected;
                view.OnOpenPopup += Secimview_OnOpenPopup;
                view.OnClosePopup += Secimview_OnClosePopup;
                view.OnCancel += Popup_OnCancel;
                view.Show();
            }
        }
        /// <summary>
        /// After the user confirms stock order options, the view is detached and Popup cleared,
        /// building is queued, and only then is the view disposed.
        /// </summary>
        void Secimview_OnRaporStokSiparisSecenekSelected(Gorunumler.Secim.RaporStokSiparisSecenekler sender, Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSecenekleri raporstoksiparissecenekleri)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;
            StokSiparisAnaliziOlustur(raporstoksiparissecenekleri);
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        /// <summary>
        /// Shows the loading dialog and builds the stock order report on a background task. The
        /// result returns only through OnStokSiparisAnaliziOlusturTaskBitti.
        /// </summary>
        void StokSiparisAnaliziOlustur(Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSecenekleri raporstoksiparissecenekleri)
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
            Task.Run(() =>
            {
                Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisOlusturTask rapor = new Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisOlusturTask();
                rapor.OnRaporStokSiparisOlusturTaskBitti += OnStokSiparisAnaliziOlusturTaskBitti;
                rapor.Baslat(raporstoksiparissecenekleri);
            });
        }
        /// <summary>
        /// Moves the stock order result to the main thread, hides the loading dialog (ignoring any
        /// failure) and hands the result on for display.
        /// </summary>
        void OnStokSiparisAnaliziOlusturTaskBitti(object sender, Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSonuc rapor_sonuc, Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSonucHam rapor_sonuc_ham, Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSecenekleri rapor_secenekleri, String Cevap)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch
                {

                }
                StokSiparisAnaliziOlusturuldu(rapor_sonuc, rapor_sonuc_ham, rapor_secenekleri, Cevap);
            });
        }
        /// <summary>
        /// Opens the stock order report page unless Cevap begins with "Hata", in which case that
        /// text is shown as an error and no page is pushed.
        /// </summary>
        public void StokSiparisAnaliziOlusturuldu(Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSonuc rapor_sonuc, Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSonucHam rapor_sonuc_ham, Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSecenekleri rapor_secenekleri, String Cevap)
        {
            if (Cevap.StartsWith("Hata"))
            {
                HataGoster(AppResource.genel_hata, Cevap);
                return;
            }
            RaporStokSiparis rsssayfa = new RaporStokSiparis(rapor_sonuc, rapor_sonuc_ham, rapor_secenekleri, "");
            this.Navigation.PushAsync(rsssayfa, false);
        }

        #region YapilacakTahsilatlar

        /// <summary>
        /// Entry of the collections-due flow, following the same picker, stored options and build
        /// sequence as the stock order flow, keyed by RaporYapilacakTahsilatlarAlabilecegiRaporlar.
        /// </summary>
        private void YapilacakTahsilatlarAnaliziGiris()
        {
            String alabileceklerstr = AppBase.KullaniciParametreleri._GetParametre("RaporYapilacakTahsilatlarAlabilecegiRaporlar")._GetString;
            if (alabileceklerstr != "")
            {
                var gruplu_stok_ozet = new GenelListSecimiSettings();
                gruplu_stok_ozet.secili_kodlar = "";
                gruplu_stok_ozet.MultiSelect = false;
                gruplu_stok_ozet.BaslikOzel = AppResource.genel_rapor_secimi;
                gruplu_stok_ozet.liste = new List<GenelList>();
                if (alabileceklerstr != "")
                {
                    try
                    {
                        // Any exception here leaves the picker list empty instead of stopping the
                        // flow.
                        gruplu_stok_ozet.liste = Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSqlite.GetAlabilecegiRaporlarList(alabileceklerstr);
                    }
                    catch
                    {
                    }
                }
                gruplu_stok_ozet.GenislikYuzdesi = 95;
                gruplu_stok_ozet.YukseklikYuzdesi = 95;
                gruplu_stok_ozet.AramaGoster = false;
                gruplu_stok_ozet.KodGoster = false;
                gruplu_stok_ozet.TextSize = 18;
                Gorunumler.Secim.GenelListSecimi gruplu_stok_ozet_view = new Gorunumler.Secim.GenelListSecimi(this, this.anayapi, gruplu_stok_ozet);
                this.Popup = gruplu_stok_ozet_view;
                gruplu_stok_ozet_view.OnItemSelected += YapilacakTahsilatlarAnaliziAlabilecegiRaporlar_OnItemSelected;
                gruplu_stok_ozet_view.OnCancel += Popup_OnCancel;
                gruplu_stok_ozet_view.Show();
            }
            else
            {
                // With no allowed-report list configured, default collections-due options go
                // straight to the options check.
                Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSecenekleri renv = new Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSecenekleri();
                YapilacakTahsilatlarAnaliziSecenekleriAc(renv);
            }
        }
        /// <summary>
        /// Loads the collections-due options for the first selected code. Defaults come from
        /// MobilRaporYapilacakTahsilatlar and stored values are read under the same parameter group
        /// name.
        /// </summary>
        void YapilacakTahsilatlarAnaliziAlabilecegiRaporlar_OnItemSelected(Gorunumler.Secim.GenelListSecimi sender, String Tag, List<GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;
            Fenvelia.Mikro.ParametreTanimlari.Parametreler parametreler = Fenvelia.Mikro.ParametreTanimlari.ParametrelerDefault.MobilRaporYapilacakTahsilatlar(SelectedItem[0].Kod);
            Fenvelia.Mikro.ParametreTanimlari.ParametreSqlite.ParametreOku(parametreler, "MobilRaporYapilacakTahsilatlar", SelectedItem[0].Kod, "", "");
            // Deserialized from the stored RaporJson text; the resulting object is what the
            // options check tests next.
            Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSecenekleri renv = JsonConvert.DeserializeObject<Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSecenekleri>(parametreler._GetParametre("RaporJson")._GetString);
            sender.Dispose();
            sender = null;
            GC.Collect();
            YapilacakTahsilatlarAnaliziSecenekleriAc(renv);
        }
        /// <summary>
        /// Collections-due options carry only three changeable flags: date type, grouping and sort
        /// order.
        /// </summary>
        public void YapilacakTahsilatlarAnaliziSecenekleriAc(Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSecenekleri raporyapilacaktahsilatlarsecenekleri)
        {
            // When date type, grouping and sort order are all fixed, the report is built directly
            // with no popup.
            if (raporyapilacaktahsilatlarsecenekleri.degistirebilir_tarih_cinsi == false && raporyapilacaktahsilatlarsecenekleri.degistirebilir_gruplandirma_secenegi == false &&
                raporyapilacaktahsilatlarsecenekleri.degistirebilir_siralama_secenegi == false)
            {
                YapilacakTahsilatlarAnaliziOlustur(raporyapilacaktahsilatlarsecenekleri);
            }
            else
            {
                Gorunumler.Secim.RaporYapilacakTahsilatlarSecenekler view = new Gorunumler.Secim.RaporYapilacakTahsilatlarSecenekler(this, this.anayapi,raporyapilacaktahsilatlarsecenekleri);
                this.Popup = view;
                view.OnRaporYapilacakTahsilatlarSecenekSelected += Secimview_OnRaporYapilacakTahsilatlarSecenekSelected;
                view.OnOpenPopup += Secimview_OnOpenPopup;
                view.OnClosePopup += Secimview_OnClosePopup;
                view.OnCancel += Popup_OnCancel;
                view.Show();
            }
        }
        /// <summary>
        /// Confirms collections-due options. Detaching and clearing Popup happen before the
        /// background build is queued, and the view is disposed afterwards.
        /// </summary>
        void Secimview_OnRaporYapilacakTahsilatlarSecenekSelected(Gorunumler.Secim.RaporYapilacakTahsilatlarSecenekler sender, Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSecenekleri raporyapilacaktahsilatlarsecenekleri)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;
            YapilacakTahsilatlarAnaliziOlustur(raporyapilacaktahsilatlarsecenekleri);
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        /// <summary>
        /// Shows the loading dialog and runs the collections-due build on a background task, whose
        /// completion handler hides the dialog on the main thread.
        /// </summary>
        void YapilacakTahsilatlarAnaliziOlustur(Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSecenekleri raporyapilacaktahsilatlarsecenekleri)
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
            Task.Run(() =>
            {
                Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarOlusturTask rapor = new Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarOlusturTask();
                rapor.OnRaporYapilacakTahsilatlarOlusturTaskBitti += OnYapilacakTahsilatlarAnaliziOlusturTaskBitti;
                rapor.Baslat(raporyapilacaktahsilatlarsecenekleri);
            });
        }
        /// <summary>
        /// Runs the collections-due display step on the main thread, because it creates and pushes
        /// a page.
        /// </summary>
        void OnYapilacakTahsilatlarAnaliziOlusturTaskBitti(object sender, Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSonuc rapor_sonuc, Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSonucHam rapor_sonuc_ham, Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSecenekleri rapor_secenekleri, String Cevap)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch
                {

                }
                YapilacakTahsilatlarAnaliziOlusturuldu(rapor_sonuc, rapor_sonuc_ham, rapor_secenekleri, Cevap);
            });
        }
        /// <summary>
        /// A Cevap that begins with "Hata" shows an error instead of the report page; any other
        /// value opens RaporYapilacakTahsilatlar with both result forms and the options used.
        /// </summary>
        public void YapilacakTahsilatlarAnaliziOlusturuldu(Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSonuc rapor_sonuc, Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSonucHam rapor_sonuc_ham, Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSecenekleri rapor_secenekleri, String Cevap)
        {
            if (Cevap.StartsWith("Hata"))
            {
                HataGoster(AppResource.genel_hata, Cevap);
                return;
            }
            RaporYapilacakTahsilatlar rsssayfa = new RaporYapilacakTahsilatlar(rapor_sonuc, rapor_sonuc_ham, rapor_secenekleri, "");
            this.Navigation.PushAsync(rsssayfa, false);
        }
        #endregion

        #region StokEnvanter

        /// <summary>
        /// Entry of the stock inventory flow. The report picker appears only when
        /// RaporStokEnvanterAlabilecegiRaporlar holds a non-empty value.
        /// </summary>
        private void StokEnvanterAnaliziGiris()
        {
            String alabileceklerstr = AppBase.KullaniciParametreleri._GetParametre("RaporStokEnvanterAlabilecegiRaporlar")._GetString;
            if (alabileceklerstr != "")
            {
                var gruplu_stok_ozet = new GenelListSecimiSettings();
                gruplu_stok_ozet.secili_kodlar = "";
                gruplu_stok_ozet.MultiSelect = false;
                gruplu_stok_ozet.BaslikOzel = AppResource.genel_rapor_secimi;
                gruplu_stok_ozet.liste = new List<GenelList>();
                if (alabileceklerstr != "")
                {
                    try
                    {
                        // The picker list comes from the stock inventory SQLite helper, and an
                        // exception leaves it empty.
                        gruplu_stok_ozet.liste = Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSqlite.GetAlabilecegiRaporlarList(alabileceklerstr);
                    }
                    catch
                    {
                    }
                }
                gruplu_stok_ozet.GenislikYuzdesi = 95;
                gruplu_stok_ozet.YukseklikYuzdesi = 95;
                gruplu_stok_ozet.AramaGoster = false;
                gruplu_stok_ozet.KodGoster = false;
                gruplu_stok_ozet.TextSize = 18;
                Gorunumler.Secim.GenelListSecimi gruplu_stok_ozet_view = new Gorunumler.Secim.GenelListSecimi(this, this.anayapi, gruplu_stok_ozet);
                this.Popup = gruplu_stok_ozet_view;
                gruplu_stok_ozet_view.OnItemSelected += StokEnvanterAnaliziAlabilecegiRaporlar_OnItemSelected;
                gruplu_stok_ozet_view.OnCancel += Popup_OnCancel;
                gruplu_stok_ozet_view.Show();
            }
            else
            {
                // Without an allowed-report list, a new options object with its own defaults is
                // used.
                Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSecenekleri renv = new Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSecenekleri();
                StokEnvanterAnaliziSecenekleriAc(renv);
            }
        }
        /// <summary>
        /// Picks the stored stock inventory definition named by the first selected item's Kod and
        /// deserializes its RaporJson into options before the options check.
        /// </summary>
        void StokEnvanterAnaliziAlabilecegiRaporlar_OnItemSelected(Gorunumler.Secim.GenelListSecimi sender, String Tag, List<GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;
            Fenvelia.Mikro.ParametreTanimlari.Parametreler parametreler = Fenvelia.Mikro.ParametreTanimlari.ParametrelerDefault.MobilRaporStokEnvanter(SelectedItem[0].Kod);
            Fenvelia.Mikro.ParametreTanimlari.ParametreSqlite.ParametreOku(parametreler, "MobilRaporStokEnvanter", SelectedItem[0].Kod, "", "");
            Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSecenekleri renv = JsonConvert.DeserializeObject<Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSecenekleri>(parametreler._GetParametre("RaporJson")._GetString);
            sender.Dispose();
            sender = null;
            GC.Collect();
            StokEnvanterAnaliziSecenekleriAc(renv);
        }
        /// <summary>
        /// Stock inventory options have no date-type flag. The eight flags checked are grouping,
        /// sort order, three amount choices and three quantity choices.
        /// </summary>
        public void StokEnvanterAnaliziSecenekleriAc(Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSecenekleri raporstokenvantersecenekleri)
        {
            // For example, if only degistirebilir_tutar2_secenek is true, the inventory options
            // popup opens; if all eight flags are false, the report is built immediately.
            if (raporstokenvantersecenekleri.degistirebilir_gruplandirma_secenegi == false &&
                raporstokenvantersecenekleri.degistirebilir_siralama_secenegi == false && raporstokenvantersecenekleri.degistirebilir_tutar1_secenek == false &&
                raporstokenvantersecenekleri.degistirebilir_tutar2_secenek == false && raporstokenvantersecenekleri.degistirebilir_tutar3_secenek == false &&
                raporstokenvantersecenekleri.degistirebilir_miktar1_secenek == false && raporstokenvantersecenekleri.degistirebilir_miktar2_secenek == false &&
                raporstokenvantersecenekleri.degistirebilir_miktar3_secenek == false)
            {
                StokEnvanterAnaliziOlustur(raporstokenvantersecenekleri);
            }
            else
            {
                Gorunumler.Secim.RaporStokEnvanterSecenekler view = new Gorunumler.Secim.RaporStokEnvanterSecenekler(this, this.anayapi, raporstokenvantersecenekleri);
                this.Popup = view;
                view.OnRaporStokEnvanterSecenekSelected += Secimview_OnRaporStokEnvanterSecenekSelected;
                view.OnOpenPopup += Secimview_OnOpenPopup;
                view.OnClosePopup += Secimview_OnClosePopup;
                view.OnCancel += Popup_OnCancel;
                view.Show();
            }
        }
        /// <summary>
        /// Confirms stock inventory options: the view is detached, Popup is cleared, building is
        /// queued and then the view is disposed.
        /// </summary>
        void Secimview_OnRaporStokEnvanterSecenekSelected(Gorunumler.Secim.RaporStokEnvanterSecenekler sender, Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSecenekleri raporstokenvantersecenekleri)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;
            StokEnvanterAnaliziOlustur(raporstokenvantersecenekleri);
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        /// <summary>
        /// Shows the loading dialog and queues the stock inventory build. A fresh task object and a
        /// fresh handler subscription are created on each call.
        /// </summary>
        void StokEnvanterAnaliziOlustur(Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSecenekleri raporstokenvantersecenekleri)
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
            Task.Run(() =>
            {
                Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterOlusturTask rapor = new Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterOlusturTask();
                rapor.OnRaporStokEnvanterOlusturTaskBitti += OnStokEnvanterAnaliziOlusturTaskBitti;
                rapor.Baslat(raporstokenvantersecenekleri);
            });
        }
        /// <summary>
        /// Moves the inventory result to the main thread, clears the loading dialog while ignoring
        /// failures, then displays the result.
        /// </summary>
        void OnStokEnvanterAnaliziOlusturTaskBitti(object sender, Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSonuc rapor_sonuc, Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSonucHam rapor_sonuc_ham, Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSecenekleri rapor_secenekleri, String Cevap)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch
                {

                }
                StokEnvanterAnaliziOlusturuldu(rapor_sonuc, rapor_sonuc_ham, rapor_secenekleri, Cevap);
            });
        }
        /// <summary>
        /// Shows Cevap as an error when it begins with "Hata"; otherwise pushes the inventory
        /// report page without animation.
        /// </summary>
        public void StokEnvanterAnaliziOlusturuldu(Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSonuc rapor_sonuc, Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSonucHam rapor_sonuc_ham, Fenvelia.Mikro.Rapor.StokEnvanter.RaporStokEnvanterSecenekleri rapor_secenekleri, String Cevap)
        {
            if (Cevap.StartsWith("Hata"))
            {
                HataGoster(AppResource.genel_hata, Cevap);
                return;
            }
            RaporStokEnvanter rsssayfa = new RaporStokEnvanter(rapor_sonuc, rapor_sonuc_ham, rapor_secenekleri, "");
            this.Navigation.PushAsync(rsssayfa, false);
        }
        #endregion

        /// <summary>
        /// Handles the navigation bar's update button by running the update routine with all three
        /// of its flags set to true.
        /// </summary>
        void Navigasyon_OnGuncelleClicked()
        {
            GuncellemeCalistir(true, true, true);
        }
    }
}
