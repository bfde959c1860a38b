/*
 * Shows menu items as tiles in a grid popup whose column count is worked out from the popup's
 * allocated size. Show only sets up the header and places the popup. The grid is built later in
 * EkranGuncelle, which runs from OnSizeAllocated whenever the size changes. A tile with sub-items
 * opens a nested MenuSecimi inside this popup. Leaf clicks and favourite clicks, including those
 * from nested menus, are re-raised through this instance's own events.
 */
using CarouselView.FormsPlugin.Abstractions;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.FenveliaMobil;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
// using Fenvelia.Mikro.XamarinForms.Genel.Grafikler; (names no namespace of the tree)
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvelia.Mikro.XamarinForms.Menu;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
// using Fenvelia.Mikro.Parametreler; (names no namespace of the tree)

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class MenuSecimi : PopupGorunumBase
    {
        public event AnaMenuGorunum.AnaMenuHandler OnClicked;
        MenuSecimiSettings _settings;
        List<AnaMenuItem> _AnaMenu;
        public event AnaMenuGorunum.AnaMenuHandler OnFavoriClicked;

        /// <summary>
        /// Last allocated size. KolonSayisiBul reads these fields for the width and for the
        /// portrait check.
        /// </summary>
        double width = 0;
        double height = 0;

        public MenuSecimi(ContentPage parent_page, AbsoluteLayout parent_view, MenuSecimiSettings Settings, List<AnaMenuItem> AnaMenu)
        {
            this._parent_page = parent_page;
            this._parent_view = parent_view;
            this._AnaMenu = AnaMenu;
            this._settings = Settings;
        }
        /// <summary>
        /// Does not build the grid; that waits for the first size allocation with a positive width.
        /// </summary>
        public void Show()
        {
            InitializeComponent();

            v_navigasyon._BaslikText = _settings.Baslik;
            v_navigasyon._MultiSelect = false;
            v_navigasyon._AramaGoster = false;
            v_navigasyon._BaslikBackgrounColor = Color.FromHex("321d06");
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100, _settings.YukseklikYuzdesi / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
        }
        /// <summary>
        /// Rebuilds the whole grid: equal star-width columns, and items placed left to right,
        /// wrapping to a new row after kolonsayisi items.
        /// </summary>
        public void EkranGuncelle()
        {
            int kolonsayisi = KolonSayisiBul(_settings.KolonHesabiGenislik, _AnaMenu.Count);
            grid_menu.BackgroundColor = Color.FromRgba(0, 0, 0, 0);
            grid_menu.Padding = new Thickness(0);
            grid_menu.Margin = new Thickness(3);
            grid_menu.RowSpacing = 3;
            grid_menu.ColumnSpacing = 3;
            grid_menu.RowDefinitions = new RowDefinitionCollection();
            RowDefinition row1 = new RowDefinition();
            grid_menu.RowDefinitions.Add(row1);
            grid_menu.ColumnDefinitions = new ColumnDefinitionCollection();

            for (int i = 0; i < kolonsayisi; i++)
            {
                var cd = new ColumnDefinition();
                cd.Width = new GridLength(1, GridUnitType.Star);
                grid_menu.ColumnDefinitions.Add(cd);
            }
            grid_menu.Children.Clear();
            int kolon = 0;
            int satir = 0;
            int sayac = 1;
            foreach (AnaMenuItem item in _AnaMenu)
            {
                AnaMenuGorunum item_view = new AnaMenuGorunum(item);
                item_view.BackgroundColor = Color.FromRgba(0, 0, 0, 0);
                item_view.Padding = new Thickness(0);
                item_view.Margin = new Thickness(0);
                item_view.IconHeight = _settings.IconHeight;
                item_view.TextSize = _settings.TextSize;
                item_view.OnClicked += anamenu_OnClicked;
                item_view.OnFavoriClicked += anamenu_OnFavoriClicked;
                grid_menu.Children.Add(item_view);
                Grid.SetColumn(item_view, kolon);
                Grid.SetRow(item_view, satir);
                // The last item spans the columns left in its row. For example, with 7 items in 3
                // columns the seventh starts at column 0 and spans 3.
                if (sayac == _AnaMenu.Count)
                {
                    Grid.SetColumnSpan(item_view, kolonsayisi - kolon);
                }
                kolon++;
                if (kolon == kolonsayisi)
                {
                    kolon = 0;
                    satir++;
                }
                sayac++;
            }
        }

        private void anamenu_OnFavoriClicked(MenuSecimi sender, AnaMenuItem selected)
        {
            if (OnFavoriClicked != null)
            {
                OnFavoriClicked(this, selected);
            }
        }

        /// <summary>
        /// Starts from the rounded ratio of width to kolonwith, then caps the count at the number
        /// of items. If everything would fit on one row with more than 3 columns, it halves the
        /// count, rounding up; for example, width 1000, kolonwith 200 and 4 items give 5, then 4,
        /// then 2.
        /// </summary>
        private int KolonSayisiBul(int kolonwith, int itemcount)
        {
            // The rounding gives no columns when the width is under half of kolonwith, so at
            // least one column is kept.
            int kolonsayisi = (int)Math.Round(width / kolonwith, MidpointRounding.AwayFromZero);
            if (kolonsayisi < 1)
            {
                kolonsayisi = 1;
            }
            if (kolonsayisi > itemcount)
            {
                kolonsayisi = itemcount;
            }
            if ((int)Math.Ceiling((double)itemcount / (double)kolonsayisi) == 1 && kolonsayisi > 3)
            {
                kolonsayisi = (int)Math.Ceiling(kolonsayisi / 2d);
            }
            // Works out how many columns the last item would span, and removes one column while
            // that span exceeds 2. For example, 9 items in 4 columns leave the ninth alone and
            // spanning 4, so the count drops to 3. One pass always runs, so 4 items in 3 columns
            // also become 2.
            do
            {
                int hangikolonda = 1;
                int kolon = 0;
                int satir = 0;
                int sayac = 1;
                foreach (var item in _AnaMenu)
                {
                    if (sayac == _AnaMenu.Count)
                    {
                        hangikolonda = (kolonsayisi - kolon);
                    }
                    kolon++;
                    if (kolon == kolonsayisi)
                    {
                        kolon = 0;
                        satir++;
                    }
                    sayac++;
                }
                if (hangikolonda <= 2)
                {
                    break;
                }
                else
                {
                    kolonsayisi = kolonsayisi - 1;
                }
            }
            while (kolonsayisi >= 4);
            // When the popup is taller than wide, fixed column counts for 2–9 items override the
            // computed value.
            if (_AnaMenu.Count == 2 && width < height)
            {
                kolonsayisi = 1;
            }
            if (_AnaMenu.Count == 3 && width < height)
            {
                kolonsayisi = 1;
            }
            if (_AnaMenu.Count == 5 && width < height)
            {
                kolonsayisi = 2;
            }
            if (_AnaMenu.Count == 6 && width < height)
            {
                kolonsayisi = 2;
            }
            if (_AnaMenu.Count == 7 && width < height && kolonsayisi > 2)
            {
                kolonsayisi = 2;
            }
            if (_AnaMenu.Count == 8 && width < height && kolonsayisi > 2)
            {
                kolonsayisi = 2;
            }
            if (_AnaMenu.Count == 9 && width < height && kolonsayisi > 3)
            {
                kolonsayisi = 3;
            }
            return kolonsayisi;

        }

        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        /// <summary>
        /// An item with sub-items opens a nested menu 3 percentage points smaller in each
        /// dimension. The nested menu's events are routed back into these handlers, so deep leaf
        /// clicks reach this OnClicked.
        /// </summary>
        private void anamenu_OnClicked(MenuSecimi sender, AnaMenuItem item)
        {
            if (item._Items.Count > 0)
            {
                MenuSecimiSettings settings = new MenuSecimiSettings();
                settings.Baslik = item._Baslik;
                settings.GenislikYuzdesi = _settings.GenislikYuzdesi - 3;
                settings.YukseklikYuzdesi = _settings.YukseklikYuzdesi - 3;
                settings.KolonSayisi = _settings.KolonSayisi;
                MenuSecimi secim = new MenuSecimi(_parent_page, anayapi, settings, item._Items);
                Popup = secim;
                secim.OnCancel += Popup_OnCancel;
                secim.OnClicked += anamenu_OnClicked;
                secim.OnFavoriClicked += anamenu_OnFavoriClicked;
                secim.Show();
            }
            else
            {
                OnClicked?.Invoke(this, item);
            }

        }
        private void Popup_OnCancel()
        {
            if (Popup != null)
            {
                Popup.Dispose();
            }

            Popup = null;
            GC.Collect();
        }
        /// <summary>
        /// Rebuilds only when the size actually changes and the width is positive, so repeated
        /// allocations of the same size do not recreate the tiles.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;
                if (this.width > 0)
                {
                    EkranGuncelle();
                }
            }
        }
    }
}
