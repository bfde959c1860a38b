/*
 * Shows a popup list of documents for one customer code and reports the chosen documents through
 * OnFaturaSelected. Depending on the settings, the list is loaded either by a background task or
 * by a local SQLite query. Show builds the UI, subscribes the handlers and loads the list. Search
 * text is written into the shared settings object and triggers a reload. In single-select mode a
 * tapped row is reported at once; in multi-select mode taps toggle a Selected flag, and confirming
 * reports every flagged item.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Acr.UserDialogs;
using Fenvelia.Mikro.XamarinForms.CustomCells;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Fatura;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class FaturaSecimi : PopupGorunumBase
    {
        //EVENT
        public event FaturaSecimiHandler OnFaturaSelected;
        /// <summary>
        /// Tag is passed through unchanged from the settings. Items holds one entry in
        /// single-select mode, or all flagged entries when the user confirms.
        /// </summary>
        public delegate void FaturaSecimiHandler(FaturaSecimi sender, string Tag, List<GenelEvrakListItem> Items);

        //DEGISKENLER
        CustomObservableCollection<GenelEvrakListItem> _liste;
        FaturaSecimiSettings _settings;
        string _cari_kodu;
        GetGenelEvrakListTask task_get_evrak;

        //CONSTRUCTURE
        public FaturaSecimi(ContentPage parent_page, AbsoluteLayout parent_view, FaturaSecimiSettings settings, string cari_kodu)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _settings = settings;
            _cari_kodu = cari_kodu;
        }

        //PUBLIC METHODS
        public void Show()
        {
            InitializeComponent();

            //BASLIK
            if (_settings.BaslikOzel != "")
            {
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.evrakgirisi_siparis_karsilama;
            }

            v_navigasyon._MultiSelect = _settings.MultiSelect;
            v_navigasyon._FilitrelemeGoster = false;
            
            //EVENT
            v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;

            //LIST
            lv_liste.ItemSelected += Lv_liste_ItemSelected;
            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = new DataTemplate(() => { return new GenelEvrakCell(); });

            //AYARLAR
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100d, _settings.YukseklikYuzdesi / 100d));
            // The bounds set above are proportional only because of this flag. For example,
            // GenislikYuzdesi 90 and YukseklikYuzdesi 80 give a centred area of 0.9 by 0.8 of the
            // parent.
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);

            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            ListeOlustur();
        }

        //PRIVATE METHODS
        private void V_navigasyon_OnAramaTextChanged(string SearchString)
        {
            // The settings object is changed in place, so the caller's instance also sees the new
            // text. ListeOlustur passes these settings to both loaders, which is how the text
            // reaches the reload.
            _settings.SearchString = SearchString;
            ListeOlustur();
        }
        private void V_navigasyon_OnOnaylaClicked()
        {
            List<GenelEvrakListItem> t = new List<GenelEvrakListItem>();
            // Only items whose Selected flag was toggled on in multi-select mode are collected. If
            // none are flagged, an empty list is still reported.
            foreach (GenelEvrakListItem evrak in _liste)
            {
                if (evrak.Selected)
                {
                    t.Add(evrak);
                }
            }

            OnFaturaSelected(this, _settings.Tag, t);
        } 
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }
        private void ListeOlustur()
        {
            if (_settings.Online)
            {

                UserDialogs.Instance.ShowLoading(AppResource.genel_lutfen_bekleyiniz);
                Task.Run(() =>
                {
                    // The task is created on the background thread, and its completion event
                    // updates the list. ListeOlustur therefore returns before the data arrives,
                    // with the loading dialog still shown.
                    task_get_evrak = new GetGenelEvrakListTask();
                    task_get_evrak.OnGetEvrakTaskBitti += Task_get_evrak_OnGetEvrakTaskBitti;
                    task_get_evrak.Baslat(_settings, _cari_kodu);
                });
            }
            else
            {
                _liste = null;
                lv_liste.ItemsSource = null;

                // The offline path queries synchronously on the calling thread, filtering by
                // document type, customer code, extra where clause, depot and search text.
                _liste = EvrakSqlite.GetGenelEvrakList(_settings.evrak_tip, _cari_kodu, _settings.EkstraWhere, _settings.DepoNo, _settings.SearchString);
                lv_liste.ItemsSource = _liste;
            }
        }
        public void HataGoster(string baslik, string text)
        {
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
        private void Task_get_evrak_OnGetEvrakTaskBitti(object sender, string Hata, CustomObservableCollection<GenelEvrakListItem> liste)
        {
            // The completion event comes from work started with Task.Run, so the loading dialog
            // and the list view are touched only inside BeginInvokeOnMainThread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                try { UserDialogs.Instance.HideLoading(); } catch { }
                // An error is recognised only by a message starting with "Hata". The received list
                // is bound afterwards whether or not an error was shown.
                if (Hata.StartsWith("Hata"))
                {
                    HataGoster(AppResource.genel_hata, Hata);
                }
                _liste = null;
                lv_liste.ItemsSource = null;

                _liste = liste;
                lv_liste.ItemsSource = _liste;
            });
        }
        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                return;
            }

            //SELECTED ITEM
            if (!_settings.MultiSelect)
            {
                // In single-select mode the tapped row is reported immediately as a one-item list,
                // without waiting for the confirm button.
                List<GenelEvrakListItem> t = new List<GenelEvrakListItem>();
                t.Add((GenelEvrakListItem)lv_liste.SelectedItem);
                OnFaturaSelected(this, _settings.Tag, t);
            }
            else
            {
                if (e.SelectedItem != null)
                {
                    // The flag is toggled on the item itself, and ReportItemChange then tells the
                    // bound collection that this item changed so its row can show the new state.
                    if (((GenelEvrakListItem)e.SelectedItem).Selected)
                    {
                        ((GenelEvrakListItem)e.SelectedItem).Selected = false;
                    }
                    else
                    {
                        ((GenelEvrakListItem)e.SelectedItem).Selected = true;
                    }
                    _liste.ReportItemChange((GenelEvrakListItem)e.SelectedItem);
                    ((ListView)sender).SelectedItem = null;
                }
            }

            // Clearing the selection lets the same row raise ItemSelected again on the next tap.
            // The null-selection event this causes returns at the top of the method.
            lv_liste.SelectedItem = null;
        }
        private void Popup_OnCancel()
        {
            if (Popup != null)
            {
                Popup.Dispose();
            }
            Popup = null;
            System.GC.Collect();
        }
    }
}
