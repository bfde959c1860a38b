/*
 * A pop-up for picking return-request documents from a list handed in by the caller, reporting the
 * choice through OnIadeTalepleriEvrakSelected with the settings' Tag. The constructor stores the
 * host page, layout, settings and list. Show builds the XAML, hides the search and filter
 * controls, wires events, lays the pop-up over the host layout and binds the list. Items are shown
 * in the given order and returned as the caller's own objects, whose Selected flags are toggled in
 * place.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.IadeTalepleri;
using Fenvelia.Mikro.XamarinForms.CustomCells;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IadeTalepEvrakSecimi : PopupGorunumBase
    {
        /// <summary>
        /// Raised with this pop-up, the settings' Tag and the chosen documents: on each tap in
        /// single-select mode, or on confirm in multi-select mode.
        /// </summary>
        public event IadeTalepleriEvrakSecimiHandler OnIadeTalepleriEvrakSelected;
        public delegate void IadeTalepleriEvrakSecimiHandler(IadeTalepEvrakSecimi sender, string Tag, List<IadeTalepleriListItem> SelectedItem);
        IadeTalepEvrakSecimiSettings _settings;
        /// <summary>
        /// The caller's list, bound directly to the list view, so Selected changes made here are
        /// visible to the caller.
        /// </summary>
        List<IadeTalepleriListItem> _liste;

        public IadeTalepEvrakSecimi(ContentPage parent_page, AbsoluteLayout parent_view, IadeTalepEvrakSecimiSettings settings, List<IadeTalepleriListItem> liste)
        {
            this._parent_page = parent_page;
            this._parent_view = parent_view;
            _settings = settings;
            _liste = liste;
        }
        public void Show()
        {
            // As in the general picker, the XAML elements exist only after Show has run
            // InitializeComponent.
            InitializeComponent();
            // An empty BaslikOzel falls back to a fixed title.
            if (_settings.BaslikOzel != "")
            {
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            }
            else
            {
                v_navigasyon._BaslikText = "İade talep evrak seçimi";
            }

            v_navigasyon._MultiSelect = _settings.MultiSelect;
            v_navigasyon._FilitrelemeGoster = false;
            v_navigasyon._AramaGoster = false;
            v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnFilitreleClicked += V_navigasyon_OnFilitreleClicked;
            v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
            v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;
            lv_liste.ItemSelected += Lv_liste_ItemSelected;
            lv_liste.HasUnevenRows = true;

            lv_liste.ItemTemplate = new DataTemplate(() => { return new IadeTalepEvrakCell(); });

            // Centres the content and sizes it from the settings' width and height percentages in
            // proportional units.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100, _settings.YukseklikYuzdesi / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);

            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            ListeOlustur();
        }

        /// <summary>
        /// The text is stored in the settings, but ListeOlustur rebinds the list as it is, without
        /// filtering.
        /// </summary>
        private void V_navigasyon_OnAramaTextChanged(string SearchString)
        {
            _settings.SearchString = SearchString;
            ListeOlustur();
        }

        private void V_navigasyon_OnOnaylaClicked()
        {
            // Walks the whole caller list and returns the ticked items themselves, not copies.
            List<IadeTalepleriListItem> li = new List<IadeTalepleriListItem>();
            foreach (IadeTalepleriListItem item in _liste)
            {
                if (item.Selected)
                {
                    li.Add(item);
                }
            }

            OnIadeTalepleriEvrakSelected(this, _settings.Tag, li);
        }

        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        private void V_navigasyon_OnFilitreleClicked()
        {
        }

        private void V_navigasyon_OnSiralamaClicked()
        {
        }

        private void ListeOlustur()
        {
            // Unbinding first makes the list view reload the same list instance.
            lv_liste.ItemsSource = null;

            lv_liste.ItemsSource = _liste;
        }

        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Resetting SelectedItem below raises the event again with null, which this return
            // absorbs.
            if (e.SelectedItem == null)
            {
                return;
            }

            if (!_settings.MultiSelect)
            {
                List<IadeTalepleriListItem> item = new List<IadeTalepleriListItem>();
                // At this point lv_liste.SelectedItem is the same object as e.SelectedItem.
                item.Add((IadeTalepleriListItem)lv_liste.SelectedItem);
                OnIadeTalepleriEvrakSelected(this, _settings.Tag, item);
            }
            else
            {
                if (e.SelectedItem != null)
                {
                    if (((IadeTalepleriListItem)e.SelectedItem).Selected)
                    {
                        ((IadeTalepleriListItem)e.SelectedItem).Selected = false;
                    }
                    else
                    {
                        ((IadeTalepleriListItem)e.SelectedItem).Selected = true;
                    }
                    ((ListView)sender).SelectedItem = null;
                }
            }
            // Clearing the selection lets the same row be tapped again.
            lv_liste.SelectedItem = null;
        }
        /// <summary>
        /// Disposes whatever child pop-up is held in Popup and drops the reference.
        /// </summary>
        private void Popup_OnCancel()
        {
            if (Popup != null)
            {
                Popup.Dispose();
            }

            Popup = null;
            GC.Collect();
        }
    }
}
