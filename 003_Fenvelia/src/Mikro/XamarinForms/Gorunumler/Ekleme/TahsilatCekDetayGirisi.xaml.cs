/*
 * Builds and shows a popup form for entering the details of a cheque taken in a collection: who
 * the debtor is, an account number, the cheque number and a description. The constructor only
 * stores the parent page, the parent layout and the initial texts. Show then loads the XAML part,
 * builds the grid of label and input rows in code, and adds the popup over the whole parent
 * layout. Changing the debtor picker shows or hides the account-number row. Pressing the add
 * button raises OnTahsilatCekDetayGirisi with the three entry texts, and the cancel button on the
 * navigation bar hides the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    public partial class TahsilatCekDetayGirisi : PopupGorunumBase
    {
        /// <summary>
        /// Signature of the add notification: the sender, followed by the cheque number, account
        /// number and description texts, in that order.
        /// </summary>
        public delegate void TahsilatCekDetayGirisiHandler(TahsilatCekDetayGirisi sender, String cekno, String hesapno, String aciklama);
        /// <summary>
        /// Raised by B_ekle_Clicked each time the add button is pressed. The picker choice is not
        /// passed; it shows only through whether the account number was cleared.
        /// </summary>
        public event TahsilatCekDetayGirisiHandler OnTahsilatCekDetayGirisi;

        /// <summary>
        /// Constructor arguments are kept here until Show copies them into the title and the
        /// entries. Changing them after Show has no effect on the form.
        /// </summary>
        String _Baslik = "";
        String _hesapno = "";
        String _cekno = "";
        String _aciklama = "";

        /// <summary>
        /// These controls are kept as fields because the picker and button handlers read and change
        /// them after Show returns.
        /// </summary>
        Picker p_borclu;
        Entry e_hesapno;
        Entry e_cekno;
        Entry e_aciklama;
        Label label_hesapno_baslik;
        Button b_ekle;

        /// <summary>
        /// Only stores state. No controls exist yet, so the event handlers, the entries and
        /// anything named in the XAML are usable only after Show has run.
        /// </summary>
        public TahsilatCekDetayGirisi(ContentPage parent_page, AbsoluteLayout parent_view, String Baslik, String hesapno,String cekno,String aciklama)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;

            _Baslik = Baslik;
            _hesapno = hesapno;
            _cekno = cekno;
            _aciklama = aciklama;
        }

        /// <summary>
        /// Must be called before any handler can fire, since InitializeComponent creates
        /// v_navigasyon and s_hersey here and not in the constructor. Each call subscribes the
        /// navigation handlers again and adds this view to the parent layout again.
        /// </summary>
        public void Show()
        {
            InitializeComponent();

            // Only an exactly empty title falls back to the resource text. Any other value, null
            // included, is passed to the navigation bar as given.
            if (_Baslik != "")
            {
                v_navigasyon._BaslikText = _Baslik;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.evrakgirisi_tahsilat_girisi;
            }

            v_navigasyon._MultiSelect = false;
            v_navigasyon._FilitrelemeGoster = false;
            v_navigasyon._AramaGoster = false;

            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnBaslikClicked += V_navigasyon_OnBaslikClicked;

            ScrollView _scroll = new ScrollView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0),
            };

            Grid _grid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 1,
                Margin = new Thickness(0),
                RowDefinitions = new RowDefinitionCollection(),
                ColumnDefinitions = new ColumnDefinitionCollection(),
            };

            // The first column holds labels at a fixed 140 units, and the second takes all
            // remaining width for the inputs.
            _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140, GridUnitType.Absolute) });
            _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // The row index for the next pair of controls. Each finished block advances it by one
            // so the next pair goes into the next row definition.
            int _row_sayisi = 0;

            // Alternates the colour sets row by row: false uses the left colours and true uses the
            // right ones. It starts false, so rows 0 and 2 get the left set and rows 1 and 3 the
            // right set.
            bool flip = false;

            #region row 0

            // All rows share this fixed 50-unit height and the style values below, so changing one
            // of them here restyles every row at once.
            var row0height = new GridLength(50, GridUnitType.Absolute);
            TextAlignment label_halign = TextAlignment.End;
            TextAlignment label_valign = TextAlignment.Center;
            double label_fontsize = 14;
            Thickness label_padding = new Thickness(0, 0, 0, 0);
            FontAttributes label_fontattribute = FontAttributes.Italic;

            TextAlignment entry_halign = TextAlignment.Start;
            double entry_fontsize = 14;
            Thickness entry_padding = new Thickness(0, 0, 0, 0);
            FontAttributes entry_fontattribute = FontAttributes.Bold;

            Color textColor_left = Color.FromHex("#101010");
            Color backgroundColor_left = Color.FromHex("#F0F0F0");
            Color textColor_right = Color.FromHex("#101010");
            Color backgroundColor_right = Color.FromHex("#E9E9E9");

            Color textColor_left_sub = Color.FromHex("#005d8d");
            Color backgroundColor_left_sub = Color.FromHex("#F0F0F0");
            Color textColor_right_sub = Color.FromHex("#005d8d");
            Color backgroundColor_right_sub = Color.FromHex("#E9E9E9");

            _grid.RowDefinitions.Add(new RowDefinition { Height = row0height });

            var label_borclu = new Label
            {
                InputTransparent = true,
                Margin = label_padding,
                Text = AppResource.genel_borclu+" : ",
                HorizontalTextAlignment = label_halign,
                VerticalTextAlignment = label_valign,
                FontSize = label_fontsize,
                FontAttributes = label_fontattribute,
            };
            if (flip)
            {
                label_borclu.TextColor = textColor_right;
                label_borclu.BackgroundColor = backgroundColor_right;
            }
            else
            {
                label_borclu.TextColor = textColor_left;
                label_borclu.BackgroundColor = backgroundColor_left;
            }

            Grid.SetRow(label_borclu, _row_sayisi);
            Grid.SetColumn(label_borclu, 0);
            _grid.Children.Add(label_borclu);

            p_borclu = new Picker
            {
                Margin = entry_padding,
            };
            if (flip)
            {
                p_borclu.TextColor = textColor_right_sub;
                p_borclu.BackgroundColor = backgroundColor_right_sub;
            }
            else
            {
                p_borclu.TextColor = textColor_left_sub;
                p_borclu.BackgroundColor = backgroundColor_left_sub;
            }

            // The two choices map to indexes 0 and 1, and P_borclu_SelectedIndexChanged tells them
            // apart only by index. Reordering this list would swap which choice shows the
            // account-number row.
            List<String> _bordos = new List<string>();
            _bordos.Add(AppResource.tahsilat_cek_kendisi);
            _bordos.Add(AppResource.tahsilat_cek_musterisi);
            p_borclu.ItemsSource = _bordos;
            // SelectedIndex is set before the handler is attached, so this initial selection does
            // not run P_borclu_SelectedIndexChanged. The initial account-number text stays in the
            // hidden entry until the user changes the picker.
            p_borclu.SelectedIndex = 0;
            p_borclu.SelectedIndexChanged += P_borclu_SelectedIndexChanged;

            Grid.SetRow(p_borclu, _row_sayisi);
            Grid.SetColumn(p_borclu, 1);
            _grid.Children.Add(p_borclu);

            if (flip)
            {
                flip = false;
            }
            else
            {
                flip = true;
            }
            _row_sayisi++;

            #endregion


            #region row 01  hesapno
            _grid.RowDefinitions.Add(new RowDefinition { Height = row0height });

            label_hesapno_baslik = new Label
            {
                InputTransparent = true,
                Margin = label_padding,
                Text = AppResource.genel_borclu + " : ",
                HorizontalTextAlignment = label_halign,
                VerticalTextAlignment = label_valign,
                FontSize = label_fontsize,
                FontAttributes = label_fontattribute,
            };
            if (flip)
            {
                label_hesapno_baslik.TextColor = textColor_right;
                label_hesapno_baslik.BackgroundColor = backgroundColor_right;
            }
            else
            {
                label_hesapno_baslik.TextColor = textColor_left;
                label_hesapno_baslik.BackgroundColor = backgroundColor_left;
            }

            Grid.SetRow(label_hesapno_baslik, _row_sayisi);
            Grid.SetColumn(label_hesapno_baslik, 0);
            _grid.Children.Add(label_hesapno_baslik);

            // Pre-filled from the constructor's account number. While hidden, its text is still
            // sent by the add button unless switching the picker back to index 0 has cleared it.
            e_hesapno = new Entry
            {
                Margin = entry_padding,
                HorizontalTextAlignment = entry_halign,
                Text = _hesapno,
                FontSize = entry_fontsize,
                FontAttributes = entry_fontattribute,
            };
            if (flip)
            {
                e_hesapno.TextColor = textColor_right_sub;
                e_hesapno.BackgroundColor = backgroundColor_right_sub;
            }
            else
            {
                e_hesapno.TextColor = textColor_left_sub;
                e_hesapno.BackgroundColor = backgroundColor_left_sub;
            }

            Grid.SetRow(e_hesapno, _row_sayisi);
            Grid.SetColumn(e_hesapno, 1);
            _grid.Children.Add(e_hesapno);

            if (flip)
            {
                flip = false;
            }
            else
            {
                flip = true;
            }
            _row_sayisi++;

            #endregion


            #region row 1  cekno
            _grid.RowDefinitions.Add(new RowDefinition { Height = row0height });            

            var label_cekno = new Label
            {
                InputTransparent = true,
                Margin = label_padding,
                Text = AppResource.tahsilat_cek_no + " : ",
                HorizontalTextAlignment = label_halign,
                VerticalTextAlignment = label_valign,
                FontSize = label_fontsize,
                FontAttributes = label_fontattribute,
            };
            if (flip)
            {
                label_cekno.TextColor = textColor_right;
                label_cekno.BackgroundColor = backgroundColor_right;
            }
            else
            {
                label_cekno.TextColor = textColor_left;
                label_cekno.BackgroundColor = backgroundColor_left;
            }

            Grid.SetRow(label_cekno, _row_sayisi);
            Grid.SetColumn(label_cekno, 0);
            _grid.Children.Add(label_cekno);

            e_cekno = new Entry
            {
                Margin = entry_padding,
                HorizontalTextAlignment = entry_halign,
                Text = _cekno,
                FontSize = entry_fontsize,
                FontAttributes = entry_fontattribute,
            };
            if (flip)
            {
                e_cekno.TextColor = textColor_right_sub;
                e_cekno.BackgroundColor = backgroundColor_right_sub;
            }
            else
            {
                e_cekno.TextColor = textColor_left_sub;
                e_cekno.BackgroundColor = backgroundColor_left_sub;
            }

            Grid.SetRow(e_cekno, _row_sayisi);
            Grid.SetColumn(e_cekno, 1);
            _grid.Children.Add(e_cekno);

            if (flip)
            {
                flip = false;
            }
            else
            {
                flip = true;
            }
            _row_sayisi++;

            #endregion


            #region row 2  aciklama
            _grid.RowDefinitions.Add(new RowDefinition { Height = row0height });

            var label_aciklama = new Label
            {
                InputTransparent = true,
                Margin = label_padding,
                Text = AppResource.genel_aciklama + " : ",
                HorizontalTextAlignment = label_halign,
                VerticalTextAlignment = label_valign,
                FontSize = label_fontsize,
                FontAttributes = label_fontattribute,
            };
            if (flip)
            {
                label_aciklama.TextColor = textColor_right;
                label_aciklama.BackgroundColor = backgroundColor_right;
            }
            else
            {
                label_aciklama.TextColor = textColor_left;
                label_aciklama.BackgroundColor = backgroundColor_left;
            }

            Grid.SetRow(label_aciklama, _row_sayisi);
            Grid.SetColumn(label_aciklama, 0);
            _grid.Children.Add(label_aciklama);

            e_aciklama = new Entry
            {
                Margin = entry_padding,
                HorizontalTextAlignment = entry_halign,
                Text = _aciklama,
                FontSize = entry_fontsize,
                FontAttributes = entry_fontattribute,
            };
            if (flip)
            {
                e_aciklama.TextColor = textColor_right_sub;
                e_aciklama.BackgroundColor = backgroundColor_right_sub;
            }
            else
            {
                e_aciklama.TextColor = textColor_left_sub;
                e_aciklama.BackgroundColor = backgroundColor_left_sub;
            }

            Grid.SetRow(e_aciklama, _row_sayisi);
            Grid.SetColumn(e_aciklama, 1);
            _grid.Children.Add(e_aciklama);

            if (flip)
            {
                flip = false;
            }
            else
            {
                flip = true;
            }
            _row_sayisi++;

            #endregion    
            


            #region row bosluk
            // A text-less label that only paints the label-column background for this row.
            // _row_sayisi is not advanced after it.
            _grid.RowDefinitions.Add(new RowDefinition { Height = row0height });

            var label_bosluk = new Label
            {
                InputTransparent = true,
                Margin = label_padding,
                Text = "",
                HorizontalTextAlignment = label_halign,
                VerticalTextAlignment = label_valign,
                FontSize = label_fontsize,
                FontAttributes = label_fontattribute,
            };
            if (flip)
            {
                label_bosluk.TextColor = textColor_right;
                label_bosluk.BackgroundColor = backgroundColor_right;
            }
            else
            {
                label_bosluk.TextColor = textColor_left;
                label_bosluk.BackgroundColor = backgroundColor_left;
            }
            Grid.SetRow(label_bosluk, _row_sayisi);
            Grid.SetColumn(label_bosluk, 0);
            _grid.Children.Add(label_bosluk);
            #endregion         
            

            #region button row
            // The button takes the row at the current _row_sayisi and spans both columns through
            // SetColumnSpan, so it is as wide as the whole grid.
            _grid.RowDefinitions.Add(new RowDefinition { Height = row0height });

            b_ekle = new Button
            {
                Margin = new Thickness(0, 2, 0, 2),
                Text = AppResource.tahsilat_cek_ekle,
                Style = Application.Current.Resources["buttonStyle"] as Style,
            };
            b_ekle.Clicked += B_ekle_Clicked;
            Grid.SetRow(b_ekle, _row_sayisi);
            Grid.SetColumn(b_ekle, 0);
            Grid.SetColumnSpan(b_ekle, 2);
            _grid.Children.Add(b_ekle);

            if (flip)
            {
                flip = false;
            }
            else
            {
                flip = true;
            }
            _row_sayisi++;

            #endregion

            // The account-number row starts hidden to match the picker's initial index 0. Its row
            // definition keeps its fixed 50-unit height, so the space stays in the grid.
            label_hesapno_baslik.IsVisible = false;
            e_hesapno.IsVisible = false;

            _scroll.Content = _grid;

            s_hersey.Children.Add(_scroll);

            double _width = 98;
            double _height = 98;         

            // With AbsoluteLayoutFlags.All every value is proportional. The box is centred at
            // (0.5, 0.5) and sized 98/100 = 0.98 of the popup's width and height.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _width / 100, _height / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            // The popup itself covers the whole parent layout (0, 0, 1, 1 proportional), so it
            // sits over the page content while the form box is centred inside it.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
        }


        /// <summary>
        /// Index 0 hides the account-number label and entry and empties the entry, so a number
        /// typed earlier is not sent by the add button. Any other index shows both again with an
        /// empty entry if it was cleared before. Example: type a number under index 1, switch to 0,
        /// then back to 1, and the entry is blank.
        /// </summary>
        private void P_borclu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (p_borclu.SelectedIndex == 0)
            {
                label_hesapno_baslik.IsVisible = false;
                e_hesapno.Text = "";
                e_hesapno.IsVisible = false;
            }
            else
            {
                label_hesapno_baslik.IsVisible = true;
                e_hesapno.IsVisible = true;
            }
        }

        /// <summary>
        /// Sends the current entry texts without validating them and does not hide the popup. With
        /// no subscriber attached, the null check makes the press do nothing.
        /// </summary>
        void B_ekle_Clicked(object sender, EventArgs e)
        {
            if (OnTahsilatCekDetayGirisi != null)
                OnTahsilatCekDetayGirisi(this, e_cekno.Text,e_hesapno.Text,e_aciklama.Text);
        }

        /// <summary>
        /// Cancelling only hides the popup through the base class. No event is raised, so
        /// subscribers cannot tell a cancel from the user simply leaving the form.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        private void V_navigasyon_OnBaslikClicked()
        {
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
        /// Shows an alert on the page given to the constructor, with a single button whose text
        /// comes from the resources. It does not depend on Show having run.
        /// </summary>
        public void HataGoster(String baslik, String text)
        {
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
    }
}
