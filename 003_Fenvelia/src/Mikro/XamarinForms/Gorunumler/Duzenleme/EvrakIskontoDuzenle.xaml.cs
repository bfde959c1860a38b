/*
 * Shows a popup for editing six discount rows, each made of a picker index (how the discount is
 * applied) and a number (a percentage or an amount). The constructor only stores the starting
 * values; Show builds the XAML controls, fills them, wires the handlers and adds the popup to the
 * parent layout, so Show must follow construction. After that, the picker and entry handlers keep
 * the private fields in step with the screen. The plus and minus taps only rewrite entry text and
 * rely on TextChanged to update the fields. The b_ekle button sends all twelve current field
 * values to OnEvrakIskontoDuzenle subscribers, and EkranGuncelle shows or hides each row from user
 * parameters after every edit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Duzenleme
{
    public partial class EvrakIskontoDuzenle : PopupGorunumBase
    {
        /// <summary>
        /// Carries the six rows in order 1 to 6: each mode is the picker index that was last
        /// handled, and each value is the number last parsed from that row's entry (0 when it was
        /// empty or could not be parsed).
        /// </summary>
        public delegate void EvrakIskontoDuzenleHandler(EvrakIskontoDuzenle sender, int Iskonto_1_UygulamaSekli, double Iskonto_1_YuzdeVeyaMiktar, int Iskonto_2_UygulamaSekli, double Iskonto_2_YuzdeVeyaMiktar, int Iskonto_3_UygulamaSekli, double Iskonto_3_YuzdeVeyaMiktar, int Iskonto_4_UygulamaSekli, double Iskonto_4_YuzdeVeyaMiktar, int Iskonto_5_UygulamaSekli, double Iskonto_5_YuzdeVeyaMiktar, int Iskonto_6_UygulamaSekli, double Iskonto_6_YuzdeVeyaMiktar);
        /// <summary>
        /// Raised only from B_ekle_Clicked. Closing through the navigation cancel does not raise
        /// it, so subscribers then get none of the edited values.
        /// </summary>
        public event EvrakIskontoDuzenleHandler OnEvrakIskontoDuzenle;

        /// <summary>
        /// An empty string makes Show use the default title resource. Any other value, null
        /// included, is shown as given.
        /// </summary>
        private string _Baslik;
        /// <summary>
        /// The twelve row fields below are seeded by the constructor, changed only by the picker
        /// and entry handlers, and read only by B_ekle_Clicked when the event is raised.
        /// </summary>
        private int _Iskonto_1_UygulamaSekli;
        private double _Iskonto_1_YuzdeVeyaMiktar;
        private int _Iskonto_2_UygulamaSekli;
        private double _Iskonto_2_YuzdeVeyaMiktar;
        private int _Iskonto_3_UygulamaSekli;
        private double _Iskonto_3_YuzdeVeyaMiktar;
        private int _Iskonto_4_UygulamaSekli;
        private double _Iskonto_4_YuzdeVeyaMiktar;
        private int _Iskonto_5_UygulamaSekli;
        private double _Iskonto_5_YuzdeVeyaMiktar;
        private int _Iskonto_6_UygulamaSekli;
        private double _Iskonto_6_YuzdeVeyaMiktar;

        /// <summary>
        /// Only copies arguments into fields and builds no UI. The XAML controls do not exist until
        /// Show runs InitializeComponent.
        /// </summary>
        public EvrakIskontoDuzenle
        (
            ContentPage parent_page,
            AbsoluteLayout parent_view,

            string Baslik,
            int Iskonto_1_UygulamaSekli,
            double Iskonto_1_YuzdeVeyaMiktar,
            int Iskonto_2_UygulamaSekli,
            double Iskonto_2_YuzdeVeyaMiktar,
            int Iskonto_3_UygulamaSekli,
            double Iskonto_3_YuzdeVeyaMiktar,
            int Iskonto_4_UygulamaSekli,
            double Iskonto_4_YuzdeVeyaMiktar,
            int Iskonto_5_UygulamaSekli,
            double Iskonto_5_YuzdeVeyaMiktar,
            int Iskonto_6_UygulamaSekli,
            double Iskonto_6_YuzdeVeyaMiktar
        )
        {
            // The parent page is kept for HataGoster's alerts, and the parent layout is where Show
            // adds this popup.
            this._parent_page = parent_page;
            this._parent_view = parent_view;
            this._Baslik = Baslik;
            this._Iskonto_1_UygulamaSekli = Iskonto_1_UygulamaSekli;
            this._Iskonto_1_YuzdeVeyaMiktar = Iskonto_1_YuzdeVeyaMiktar;
            this._Iskonto_2_UygulamaSekli = Iskonto_2_UygulamaSekli;
            this._Iskonto_2_YuzdeVeyaMiktar = Iskonto_2_YuzdeVeyaMiktar;
            this._Iskonto_3_UygulamaSekli = Iskonto_3_UygulamaSekli;
            this._Iskonto_3_YuzdeVeyaMiktar = Iskonto_3_YuzdeVeyaMiktar;
            this._Iskonto_4_UygulamaSekli = Iskonto_4_UygulamaSekli;
            this._Iskonto_4_YuzdeVeyaMiktar = Iskonto_4_YuzdeVeyaMiktar;
            this._Iskonto_5_UygulamaSekli = Iskonto_5_UygulamaSekli;
            this._Iskonto_5_YuzdeVeyaMiktar = Iskonto_5_YuzdeVeyaMiktar;
            this._Iskonto_6_UygulamaSekli = Iskonto_6_UygulamaSekli;
            this._Iskonto_6_YuzdeVeyaMiktar = Iskonto_6_YuzdeVeyaMiktar;
        }

        /// <summary>
        /// Must be called once after construction. It creates the controls, fills them from the
        /// stored fields, attaches the handlers, applies row visibility and finally adds itself to
        /// the parent layout.
        /// </summary>
        public void Show()
        {
            // The named controls used below (v_navigasyon, the pickers, entries, images and row
            // stacks) are null until this call creates them from the XAML.
            this.InitializeComponent();

            // Only an exactly empty title falls back to the resource text. A null title is not
            // equal to "" and is passed through as is.
            if (_Baslik != "")
            {
                v_navigasyon._BaslikText = _Baslik;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.evrakgirisi_iskonto_duzenleme;
            }

            // The shared navigation bar is switched to a plain title bar: no multi-select, no
            // filter and no search. Only its cancel and title events are handled.
            v_navigasyon._MultiSelect = false;
            v_navigasyon._FilitrelemeGoster = false;
            v_navigasyon._AramaGoster = false;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnBaslikClicked += V_navigasyon_OnBaslikClicked;

            // Row labels are built as the discount resource text plus the row number and a colon,
            // for example "<text> 1:".
            l_baslik_iskonto_1.Text = AppResource.genel_iskonto + " 1:";
            l_baslik_iskonto_2.Text = AppResource.genel_iskonto + " 2:";
            l_baslik_iskonto_3.Text = AppResource.genel_iskonto + " 3:";
            l_baslik_iskonto_4.Text = AppResource.genel_iskonto + " 4:";
            l_baslik_iskonto_5.Text = AppResource.genel_iskonto + " 5:";
            l_baslik_iskonto_6.Text = AppResource.genel_iskonto + " 6:";
            b_ekle.Text = AppResource.evrakgirisi_iskonto_duzenle;

            // Holds five application modes. The picker index, not the label, is what gets stored,
            // so the order here defines what modes 0 to 4 mean: gross-total percentage, subtotal
            // percentage, unit amount, then the "2." and "3." unit-amount variants.
            List<string> liste_ApplyDiscountSelection = new List<string>();
            liste_ApplyDiscountSelection.Add(AppResource.evrakgirisi_brut_toplamdan_yuzde);
            liste_ApplyDiscountSelection.Add(AppResource.evrakgirisi_ara_toplamdan_yuzde);
            liste_ApplyDiscountSelection.Add(AppResource.evrakgirisi_birim_tutar);
            liste_ApplyDiscountSelection.Add("2. " + AppResource.evrakgirisi_birim_tutar);
            liste_ApplyDiscountSelection.Add("3. " + AppResource.evrakgirisi_birim_tutar);

            // All six pickers share this one list instance as their ItemsSource.
            this.p_iskonto1_uygulama_sekli.ItemsSource = liste_ApplyDiscountSelection;
            // The stored mode is used directly as the index into the five-item list.
            this.p_iskonto1_uygulama_sekli.SelectedIndex = this._Iskonto_1_UygulamaSekli;
            // ToString uses the current culture, so the comma is swapped for a dot to always show
            // a dot decimal. For example, 7.5 formatted as "7,5" in a comma culture is shown as
            // "7.5".
            this.e_iskonto_1.Text = this._Iskonto_1_YuzdeVeyaMiktar.ToString().Replace(",", ".");

            this.p_iskonto2_uygulama_sekli.ItemsSource = liste_ApplyDiscountSelection;
            this.p_iskonto2_uygulama_sekli.SelectedIndex = this._Iskonto_2_UygulamaSekli;
            this.e_iskonto_2.Text = this._Iskonto_2_YuzdeVeyaMiktar.ToString().Replace(",", ".");

            this.p_iskonto3_uygulama_sekli.ItemsSource = liste_ApplyDiscountSelection;
            this.p_iskonto3_uygulama_sekli.SelectedIndex = this._Iskonto_3_UygulamaSekli;
            this.e_iskonto_3.Text = this._Iskonto_3_YuzdeVeyaMiktar.ToString().Replace(",", ".");

            this.p_iskonto4_uygulama_sekli.ItemsSource = liste_ApplyDiscountSelection;
            this.p_iskonto4_uygulama_sekli.SelectedIndex = this._Iskonto_4_UygulamaSekli;
            this.e_iskonto_4.Text = this._Iskonto_4_YuzdeVeyaMiktar.ToString().Replace(",", ".");

            this.p_iskonto5_uygulama_sekli.ItemsSource = liste_ApplyDiscountSelection;
            this.p_iskonto5_uygulama_sekli.SelectedIndex = this._Iskonto_5_UygulamaSekli;
            this.e_iskonto_5.Text = this._Iskonto_5_YuzdeVeyaMiktar.ToString().Replace(",", ".");

            this.p_iskonto6_uygulama_sekli.ItemsSource = liste_ApplyDiscountSelection;
            this.p_iskonto6_uygulama_sekli.SelectedIndex = this._Iskonto_6_UygulamaSekli;
            this.e_iskonto_6.Text = this._Iskonto_6_YuzdeVeyaMiktar.ToString().Replace(",", ".");

            // Handlers are attached only after every picker and entry has been filled. The initial
            // SelectedIndex and Text assignments above therefore do not run the handlers or
            // re-derive the fields from the formatted text.
            this.b_ekle.Clicked += B_ekle_Clicked;

            this.p_iskonto1_uygulama_sekli.SelectedIndexChanged += P_iskonto1_uygulama_sekli_SelectedIndexChanged;
            this.e_iskonto_1.TextChanged += E_iskonto1_miktar_TextChanged;
            // The tap commands call the handlers with null sender and arguments. The handlers
            // never read either parameter.
            this.i_iskonto_1_eksi.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => I_iskonto1_eksi_GestureRecognizer_Tapped(null, null)) });
            this.i_iskonto_1_arti.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => I_iskonto1_arti_GestureRecognizer_Tapped(null, null)) });

            this.p_iskonto2_uygulama_sekli.SelectedIndexChanged += P_iskonto2_uygulama_sekli_SelectedIndexChanged;
            this.e_iskonto_2.TextChanged += E_iskonto2_miktar_TextChanged;
            this.i_iskonto_2_arti.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => I_iskonto2_arti_GestureRecognizer_Tapped(null, null)) });
            this.i_iskonto_2_eksi.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => I_iskonto2_eksi_GestureRecognizer_Tapped(null, null)) });

            this.p_iskonto3_uygulama_sekli.SelectedIndexChanged += P_iskonto3_uygulama_sekli_SelectedIndexChanged;
            this.e_iskonto_3.TextChanged += E_iskonto3_miktar_TextChanged;
            this.i_iskonto_3_eksi.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => I_iskonto3_eksi_GestureRecognizer_Tapped(null, null)) });
            this.i_iskonto_3_arti.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => I_iskonto3_arti_GestureRecognizer_Tapped(null, null)) });

            this.p_iskonto4_uygulama_sekli.SelectedIndexChanged += P_iskonto4_uygulama_sekli_SelectedIndexChanged;
            this.e_iskonto_4.TextChanged += E_iskonto4_miktar_TextChanged;
            this.i_iskonto_4_eksi.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => I_iskonto4_eksi_GestureRecognizer_Tapped(null, null)) });
            this.i_iskonto_4_arti.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => I_iskonto4_arti_GestureRecognizer_Tapped(null, null)) });

            this.p_iskonto5_uygulama_sekli.SelectedIndexChanged += P_iskonto5_uygulama_sekli_SelectedIndexChanged;
            this.e_iskonto_5.TextChanged += E_iskonto5_miktar_TextChanged;
            this.i_iskonto_5_eksi.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => I_iskonto5_eksi_GestureRecognizer_Tapped(null, null)) });
            this.i_iskonto_5_arti.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => I_iskonto5_arti_GestureRecognizer_Tapped(null, null)) });

            this.p_iskonto6_uygulama_sekli.SelectedIndexChanged += P_iskonto6_uygulama_sekli_SelectedIndexChanged;
            this.e_iskonto_6.TextChanged += E_iskonto6_miktar_TextChanged;
            this.i_iskonto_6_eksi.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => I_iskonto6_eksi_GestureRecognizer_Tapped(null, null)) });
            this.i_iskonto_6_arti.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => I_iskonto6_arti_GestureRecognizer_Tapped(null, null)) });

            // Applies the parameter-driven row visibility before the popup is added to the parent.
            EkranGuncelle();

            // Both values are percentages and are divided by 100 below, giving 0.98 of the
            // parent's width and height.
            double View_width_ratio = 98;
            double View_height_ratio = 98;
            // With AbsoluteLayoutFlags.All, a position of 0.5, 0.5 centres s_hersey, and the size
            // is proportional: 98% of this view's width and height.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, View_width_ratio / 100, View_height_ratio / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);

            // The popup itself is laid over the whole parent layout (proportional 0,0 to 1,1),
            // with s_hersey centred inside it.
            _parent_view.Children.Add(this, new Rectangle(0.0, 0.0, 1.0, 1.0), AbsoluteLayoutFlags.All);
        }

        /// <summary>
        /// Reads only the six user parameters and never the discount fields, so calling it after
        /// each edit simply re-reads those parameters. For each row, 0 hides it, 1 shows it, and
        /// any other value leaves its current visibility unchanged.
        /// </summary>
        public void EkranGuncelle()
        {
            // The parameter name carries the row number. The row-1 stack s_iskonto_1 follows this
            // value, and rows 2 to 6 repeat the pattern with their own parameter.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto1DegistirmeGoster")._GetInt)
            {
                case 0:
                    s_iskonto_1.IsVisible = false;
                    break;
                case 1:
                    s_iskonto_1.IsVisible = true;
                    break;
            }

            // Row 2 visibility: 0 hides s_iskonto_2, 1 shows it, and other values keep its current
            // state.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto2DegistirmeGoster")._GetInt)
            {
                case 0:
                    s_iskonto_2.IsVisible = false;
                    break;
                case 1:
                    s_iskonto_2.IsVisible = true;
                    break;
            }

            // Row 3 visibility follows the same 0 hide, 1 show rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto3DegistirmeGoster")._GetInt)
            {
                case 0:
                    s_iskonto_3.IsVisible = false;
                    break;
                case 1:
                    s_iskonto_3.IsVisible = true;
                    break;
            }

            // Row 4 visibility follows the same 0 hide, 1 show rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto4DegistirmeGoster")._GetInt)
            {
                case 0:
                    s_iskonto_4.IsVisible = false;
                    break;
                case 1:
                    s_iskonto_4.IsVisible = true;
                    break;
            }

            // Row 5 visibility follows the same 0 hide, 1 show rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto5DegistirmeGoster")._GetInt)
            {
                case 0:
                    s_iskonto_5.IsVisible = false;
                    break;
                case 1:
                    s_iskonto_5.IsVisible = true;
                    break;
            }

            // Row 6 visibility follows the same 0 hide, 1 show rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto6DegistirmeGoster")._GetInt)
            {
                case 0:
                    s_iskonto_6.IsVisible = false;
                    break;
                case 1:
                    s_iskonto_6.IsVisible = true;
                    break;
            }
        }

        /// <summary>
        /// Sends the field values as they stand after the last handled picker or text change. It
        /// does not close the popup and does not re-read the controls.
        /// </summary>
        private void B_ekle_Clicked(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (OnEvrakIskontoDuzenle != null)
            {
                OnEvrakIskontoDuzenle(
                     this,
                     _Iskonto_1_UygulamaSekli,
                     _Iskonto_1_YuzdeVeyaMiktar,
                     _Iskonto_2_UygulamaSekli,
                     _Iskonto_2_YuzdeVeyaMiktar,
                     _Iskonto_3_UygulamaSekli,
                     _Iskonto_3_YuzdeVeyaMiktar,
                     _Iskonto_4_UygulamaSekli,
                     _Iskonto_4_YuzdeVeyaMiktar,
                     _Iskonto_5_UygulamaSekli,
                     _Iskonto_5_YuzdeVeyaMiktar,
                     _Iskonto_6_UygulamaSekli,
                     _Iskonto_6_YuzdeVeyaMiktar
                );
            }
        }

        /// <summary>
        /// Copies picker 1's index into the row-1 mode field for indices 0 to 5. Any other index,
        /// such as -1 when nothing is selected, leaves the field holding its previous mode.
        /// </summary>
        private void P_iskonto1_uygulama_sekli_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.p_iskonto1_uygulama_sekli.SelectedIndex)
            {
                case 0:
                    _Iskonto_1_UygulamaSekli = 0;
                    break;
                case 1:
                    _Iskonto_1_UygulamaSekli = 1;
                    break;
                case 2:
                    _Iskonto_1_UygulamaSekli = 2;
                    break;
                case 3:
                    _Iskonto_1_UygulamaSekli = 3;
                    break;
                case 4:
                    _Iskonto_1_UygulamaSekli = 4;
                    break;
                case 5:
                    _Iskonto_1_UygulamaSekli = 5;
                    break;
            }

            // Re-applies row visibility after the change. The visibility does not depend on the
            // mode just stored.
            EkranGuncelle();
        }

        /// <summary>
        /// Row-2 counterpart of the row-1 picker handler: indices 0 to 5 are copied into the mode
        /// field, and any other index keeps the old value.
        /// </summary>
        private void P_iskonto2_uygulama_sekli_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.p_iskonto2_uygulama_sekli.SelectedIndex)
            {
                case 0:
                    _Iskonto_2_UygulamaSekli = 0;
                    break;
                case 1:
                    _Iskonto_2_UygulamaSekli = 1;
                    break;
                case 2:
                    _Iskonto_2_UygulamaSekli = 2;
                    break;
                case 3:
                    _Iskonto_2_UygulamaSekli = 3;
                    break;
                case 4:
                    _Iskonto_2_UygulamaSekli = 4;
                    break;
                case 5:
                    _Iskonto_2_UygulamaSekli = 5;
                    break;
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Row-3 counterpart: copies indices 0 to 5 into _Iskonto_3_UygulamaSekli and ignores any
        /// other index.
        /// </summary>
        private void P_iskonto3_uygulama_sekli_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.p_iskonto3_uygulama_sekli.SelectedIndex)
            {
                case 0:
                    _Iskonto_3_UygulamaSekli = 0;
                    break;
                case 1:
                    _Iskonto_3_UygulamaSekli = 1;
                    break;
                case 2:
                    _Iskonto_3_UygulamaSekli = 2;
                    break;
                case 3:
                    _Iskonto_3_UygulamaSekli = 3;
                    break;
                case 4:
                    _Iskonto_3_UygulamaSekli = 4;
                    break;
                case 5:
                    _Iskonto_3_UygulamaSekli = 5;
                    break;
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Row-4 counterpart: copies indices 0 to 5 into _Iskonto_4_UygulamaSekli and ignores any
        /// other index.
        /// </summary>
        private void P_iskonto4_uygulama_sekli_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.p_iskonto4_uygulama_sekli.SelectedIndex)
            {
                case 0:
                    _Iskonto_4_UygulamaSekli = 0;
                    break;
                case 1:
                    _Iskonto_4_UygulamaSekli = 1;
                    break;
                case 2:
                    _Iskonto_4_UygulamaSekli = 2;
                    break;
                case 3:
                    _Iskonto_4_UygulamaSekli = 3;
                    break;
                case 4:
                    _Iskonto_4_UygulamaSekli = 4;
                    break;
                case 5:
                    _Iskonto_4_UygulamaSekli = 5;
                    break;
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Row-5 counterpart: copies indices 0 to 5 into _Iskonto_5_UygulamaSekli and ignores any
        /// other index.
        /// </summary>
        private void P_iskonto5_uygulama_sekli_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.p_iskonto5_uygulama_sekli.SelectedIndex)
            {
                case 0:
                    _Iskonto_5_UygulamaSekli = 0;
                    break;
                case 1:
                    _Iskonto_5_UygulamaSekli = 1;
                    break;
                case 2:
                    _Iskonto_5_UygulamaSekli = 2;
                    break;
                case 3:
                    _Iskonto_5_UygulamaSekli = 3;
                    break;
                case 4:
                    _Iskonto_5_UygulamaSekli = 4;
                    break;
                case 5:
                    _Iskonto_5_UygulamaSekli = 5;
                    break;
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Row-6 counterpart: copies indices 0 to 5 into _Iskonto_6_UygulamaSekli and ignores any
        /// other index.
        /// </summary>
        private void P_iskonto6_uygulama_sekli_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.p_iskonto6_uygulama_sekli.SelectedIndex)
            {
                case 0:
                    _Iskonto_6_UygulamaSekli = 0;
                    break;
                case 1:
                    _Iskonto_6_UygulamaSekli = 1;
                    break;
                case 2:
                    _Iskonto_6_UygulamaSekli = 2;
                    break;
                case 3:
                    _Iskonto_6_UygulamaSekli = 3;
                    break;
                case 4:
                    _Iskonto_6_UygulamaSekli = 4;
                    break;
                case 5:
                    _Iskonto_6_UygulamaSekli = 5;
                    break;
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Runs on typing and also after each plus or minus tap, because those taps rewrite the
        /// text. The parsed number becomes the row-1 value. The entry text itself is never
        /// corrected.
        /// </summary>
        private void E_iskonto1_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // A null Text is not equal to "", so it reaches Replace, which throws. The catch
                // below then stores 0.
                if (e_iskonto_1.Text != "")
                {
                    // The dot is turned back into the culture's decimal separator before parsing
                    // with the current culture. For example, "7.25" becomes "7,25", which parses
                    // as 7.25 when the culture uses a comma as the decimal separator.
                    _Iskonto_1_YuzdeVeyaMiktar = Double.Parse(e_iskonto_1.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                }
                else
                {
                    // An emptied entry counts as a discount of 0.
                    _Iskonto_1_YuzdeVeyaMiktar = 0;
                }
            }
            catch
            {
                // Any unparsable text, for example "abc" or "1.2.3" in a comma culture, stores 0
                // while the entry keeps showing what was typed.
                _Iskonto_1_YuzdeVeyaMiktar = 0;
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Row-2 text handler. An empty entry or any parse exception stores 0. Otherwise the
        /// dot-decimal text is parsed with the current culture, so "3.5" gives 3.5.
        /// </summary>
        private void E_iskonto2_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (e_iskonto_2.Text != "")
                {
                    _Iskonto_2_YuzdeVeyaMiktar = Double.Parse(e_iskonto_2.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                }
                else
                {
                    _Iskonto_2_YuzdeVeyaMiktar = 0;
                }
            }
            catch
            {
                _Iskonto_2_YuzdeVeyaMiktar = 0;
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Row-3 text handler. Empty or unparsable text gives 0, and the dot is mapped to the
        /// culture's decimal separator before parsing.
        /// </summary>
        private void E_iskonto3_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (e_iskonto_3.Text != "")
                {
                    _Iskonto_3_YuzdeVeyaMiktar = Double.Parse(e_iskonto_3.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                }
                else
                {
                    _Iskonto_3_YuzdeVeyaMiktar = 0;
                }
            }
            catch
            {
                _Iskonto_3_YuzdeVeyaMiktar = 0;
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Row-4 text handler. Empty or unparsable text gives 0, and the dot is mapped to the
        /// culture's decimal separator before parsing.
        /// </summary>
        private void E_iskonto4_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (e_iskonto_4.Text != "")
                {
                    _Iskonto_4_YuzdeVeyaMiktar = Double.Parse(e_iskonto_4.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                }
                else
                {
                    _Iskonto_4_YuzdeVeyaMiktar = 0;
                }
            }
            catch
            {
                _Iskonto_4_YuzdeVeyaMiktar = 0;
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Row-5 text handler. Empty or unparsable text gives 0, and the dot is mapped to the
        /// culture's decimal separator before parsing.
        /// </summary>
        private void E_iskonto5_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (e_iskonto_5.Text != "")
                {
                    _Iskonto_5_YuzdeVeyaMiktar = Double.Parse(e_iskonto_5.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                }
                else
                {
                    _Iskonto_5_YuzdeVeyaMiktar = 0;
                }
            }
            catch
            {
                _Iskonto_5_YuzdeVeyaMiktar = 0;
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Row-6 text handler. Empty or unparsable text gives 0, and the dot is mapped to the
        /// culture's decimal separator before parsing.
        /// </summary>
        private void E_iskonto6_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (e_iskonto_6.Text != "")
                {
                    _Iskonto_6_YuzdeVeyaMiktar = Double.Parse(e_iskonto_6.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                }
                else
                {
                    _Iskonto_6_YuzdeVeyaMiktar = 0;
                }
            }
            catch
            {
                _Iskonto_6_YuzdeVeyaMiktar = 0;
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Lowers the row-1 entry by 1 without going below 0, working on the displayed text rather
        /// than the field. For example, "2.5" becomes "1.5", and "0.4" becomes "0".
        /// </summary>
        private void I_iskonto1_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Degisken = 0;
            if (e_iskonto_1.Text != "")
            {
                // When parsing fails, TryParse sets Degisken to 0, so garbage text becomes 0,
                // drops to -1 and is clamped back to 0.
                Double.TryParse(e_iskonto_1.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Degisken);
            }

            Degisken -= 1;

            // The floor is 0. A fractional value under 1 is not reduced to a smaller fraction but
            // goes straight to 0.
            if (Degisken < 0)
            {
                Degisken = 0;
            }

            // The result is formatted with the current culture and then shown with a dot decimal,
            // the same way Show fills the entry.
            string Miktar = Degisken.ToString().Replace(",", ".");
            // Assigning the text raises TextChanged when the text actually differs, and that
            // handler is what updates the field and visibility. Tapping minus while the entry
            // already shows "0" changes nothing.
            e_iskonto_1.Text = Miktar;
        }

        /// <summary>
        /// Row-2 minus: parses the shown text (0 on failure), subtracts 1, clamps at 0 and writes
        /// it back with a dot decimal, so "1" becomes "0".
        /// </summary>
        private void I_iskonto2_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Degisken = 0;
            if (e_iskonto_2.Text != "")
            {
                Double.TryParse(e_iskonto_2.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Degisken);
            }

            Degisken -= 1;

            if (Degisken < 0)
            {
                Degisken = 0;
            }

            string Miktar = Degisken.ToString().Replace(",", ".");
            e_iskonto_2.Text = Miktar;
        }

        /// <summary>
        /// Row-3 minus: the same subtract-one, clamp-at-zero and write-back steps on e_iskonto_3.
        /// </summary>
        private void I_iskonto3_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Degisken = 0;
            if (e_iskonto_3.Text != "")
            {
                Double.TryParse(e_iskonto_3.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Degisken);
            }

            Degisken -= 1;

            if (Degisken < 0)
            {
                Degisken = 0;
            }

            string Miktar = Degisken.ToString().Replace(",", ".");
            e_iskonto_3.Text = Miktar;
        }

        /// <summary>
        /// Row-4 minus: the same subtract-one, clamp-at-zero and write-back steps on e_iskonto_4.
        /// </summary>
        private void I_iskonto4_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Degisken = 0;
            if (e_iskonto_4.Text != "")
            {
                Double.TryParse(e_iskonto_4.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Degisken);
            }

            Degisken -= 1;

            if (Degisken < 0)
            {
                Degisken = 0;
            }

            string Miktar = Degisken.ToString().Replace(",", ".");
            e_iskonto_4.Text = Miktar;
        }

        /// <summary>
        /// Row-5 minus: the same subtract-one, clamp-at-zero and write-back steps on e_iskonto_5.
        /// </summary>
        private void I_iskonto5_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Degisken = 0;
            if (e_iskonto_5.Text != "")
            {
                Double.TryParse(e_iskonto_5.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Degisken);
            }

            Degisken -= 1;

            if (Degisken < 0)
            {
                Degisken = 0;
            }

            string Miktar = Degisken.ToString().Replace(",", ".");
            e_iskonto_5.Text = Miktar;
        }

        /// <summary>
        /// Row-6 minus: the same subtract-one, clamp-at-zero and write-back steps on e_iskonto_6.
        /// </summary>
        private void I_iskonto6_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Degisken = 0;
            if (e_iskonto_6.Text != "")
            {
                Double.TryParse(e_iskonto_6.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Degisken);
            }

            Degisken -= 1;

            if (Degisken < 0)
            {
                Degisken = 0;
            }

            string Miktar = Degisken.ToString().Replace(",", ".");
            e_iskonto_6.Text = Miktar;
        }

        /// <summary>
        /// Raises the row-1 entry by 1 with no upper limit. For example, "2.5" becomes "3.5", and
        /// an empty or unparsable entry starts from 0 and becomes "1". The new text then drives the
        /// field update through TextChanged.
        /// </summary>
        private void I_iskonto1_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Degisken = 0;
            if (e_iskonto_1.Text != "")
            {
                Double.TryParse(e_iskonto_1.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Degisken);
            }

            Degisken += 1;

            string Miktar = Degisken.ToString().Replace(",", ".");
            e_iskonto_1.Text = Miktar;
        }

        /// <summary>
        /// Row-2 plus: parses the shown text (0 on failure), adds 1 and writes it back with a dot
        /// decimal, so "" becomes "1".
        /// </summary>
        private void I_iskonto2_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Degisken = 0;
            if (e_iskonto_2.Text != "")
            {
                Double.TryParse(e_iskonto_2.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Degisken);
            }

            Degisken += 1;

            string Miktar = Degisken.ToString().Replace(",", ".");
            e_iskonto_2.Text = Miktar;
        }

        /// <summary>
        /// Row-3 plus: adds 1 to the parsed e_iskonto_3 text, with no cap, and relies on
        /// TextChanged to store it.
        /// </summary>
        private void I_iskonto3_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Degisken = 0;
            if (e_iskonto_3.Text != "")
            {
                Double.TryParse(e_iskonto_3.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Degisken);
            }

            Degisken += 1;

            string Miktar = Degisken.ToString().Replace(",", ".");
            e_iskonto_3.Text = Miktar;
        }

        /// <summary>
        /// Row-4 plus: adds 1 to the parsed e_iskonto_4 text, with no cap, and relies on
        /// TextChanged to store it.
        /// </summary>
        private void I_iskonto4_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Degisken = 0;
            if (e_iskonto_4.Text != "")
            {
                Double.TryParse(e_iskonto_4.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Degisken);
            }

            Degisken += 1;

            string Miktar = Degisken.ToString().Replace(",", ".");
            e_iskonto_4.Text = Miktar;
        }

        /// <summary>
        /// Row-5 plus: adds 1 to the parsed e_iskonto_5 text, with no cap, and relies on
        /// TextChanged to store it.
        /// </summary>
        private void I_iskonto5_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Degisken = 0;
            if (e_iskonto_5.Text != "")
            {
                Double.TryParse(e_iskonto_5.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Degisken);
            }

            Degisken += 1;

            string Miktar = Degisken.ToString().Replace(",", ".");
            e_iskonto_5.Text = Miktar;
        }

        /// <summary>
        /// Row-6 plus: adds 1 to the parsed e_iskonto_6 text, with no cap, and relies on
        /// TextChanged to store it.
        /// </summary>
        private void I_iskonto6_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Degisken = 0;
            if (e_iskonto_6.Text != "")
            {
                Double.TryParse(e_iskonto_6.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Degisken);
            }

            Degisken += 1;

            string Miktar = Degisken.ToString().Replace(",", ".");
            e_iskonto_6.Text = Miktar;
        }

        /// <summary>
        /// Cancel from the navigation bar hides the popup through the inherited _Hide without
        /// raising OnEvrakIskontoDuzenle.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            this._Hide();
        }

        private void V_navigasyon_OnBaslikClicked()
        {
        }

        /// <summary>
        /// Disposes the Popup member when one is set, then always clears it and forces a full
        /// garbage collection with GC.Collect.
        /// </summary>
        private void Popup_OnCancel()
        {
            if (this.Popup != null)
            {
                this.Popup.Dispose();
            }
            this.Popup = null;
            GC.Collect();
        }

        /// <summary>
        /// Shows an alert on the parent page with a single button labelled with the OK resource.
        /// The Task returned by DisplayAlert is not awaited, so this method returns before the
        /// alert is dismissed.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
    }
}
