/*
 * Shows a popup where the user sets a package quantity and, when the user parameter
 * "PaketFiyatiDegistirilebilir" allows it, a package price, then reports both through
 * OnPaketMiktarSelected. Show builds the XAML, fills the quantity from the constructor and the
 * price from the first stored record for the package code, and wires plus and minus taps that step
 * each field by 1 with a lower limit of 1. The add button reads both fields back, with the
 * quantity falling back to 1, and raises the event. Search text and sort order chosen in the
 * navigation bar are only stored in the shared settings, since this view shows no list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Extensions;
using Fenvelia.Mikro.Utility;
using FFImageLoading.Config;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class StokPaketMiktarSecimi : Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar.PopupGorunumBase
    {
        #region DELEGATES

        /// <summary>
        /// Reports the settings Tag, the package code, the entered quantity (at least 1) and the
        /// parsed package price.
        /// </summary>
        public delegate void StokPaketMiktarSecimiHandler(StokPaketMiktarSecimi sender, string Tag, string pak_kod, int PaketMiktar, double PaketFiyati);

        #endregion

        public event StokPaketMiktarSecimiHandler OnPaketMiktarSelected;

        #region INIT

        GenelListSecimiSettings _settings;
        string _pak_kod;
        int _paket_miktar;
        /// <summary>
        /// Only stores its arguments; controls exist only after Show calls InitializeComponent.
        /// </summary>
        public StokPaketMiktarSecimi(ContentPage parent_page, AbsoluteLayout parent_view, GenelListSecimiSettings settings, string pak_kod, int paket_miktar)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _settings = settings;
            _pak_kod = pak_kod;
            _paket_miktar = paket_miktar;
        }
        public void Show()
        {
            InitializeComponent();

            if (_settings.BaslikOzel != "")
                this.v_navigasyon._BaslikText = _settings.BaslikOzel;
            else
                this.v_navigasyon._BaslikText = AppResource.genel_aciklama;

            this.v_navigasyon._MultiSelect = _settings.MultiSelect;

            this.v_navigasyon._SearchString = _settings.SearchString;
            this.v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            this.v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            this.v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
            this.v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;


            TapGestureRecognizer _arti = new TapGestureRecognizer();
            _arti.Tapped += i_arti_GestureRecognizer_Tapped;
            i_arti.GestureRecognizers.Add(_arti);

            TapGestureRecognizer _eksi = new TapGestureRecognizer();
            _eksi.Tapped += i_eksi_GestureRecognizer_Tapped;
            i_eksi.GestureRecognizers.Add(_eksi);

            TapGestureRecognizer _paket_fiyati_arti = new TapGestureRecognizer();
            _paket_fiyati_arti.Tapped += i_paket_fiyati_arti_GestureRecognizer_Tapped;
            i_paket_fiyati_arti.GestureRecognizers.Add(_paket_fiyati_arti);

            TapGestureRecognizer _paket_fiyati_eksi = new TapGestureRecognizer();
            _paket_fiyati_eksi.Tapped += i_paket_fiyati_eksi_GestureRecognizer_Tapped;
            i_paket_fiyati_eksi.GestureRecognizers.Add(_paket_fiyati_eksi);

            // Decimal commas are shown as dots, and the parse steps read dots with the invariant
            // culture.
            e_miktar.Text = _paket_miktar.ToString().Replace(",", ".");


            // The starting price comes from the first stored record for this package code, so the
            // lookup must return at least one entry.
            var _stk_pkttanim_list = Stoklar.StokPaketleri.StokPaketSqlite.GetStokPaket(_pak_kod);
            e_paket_fiyati.Text = _stk_pkttanim_list[0].pak_fiyat.ToString().Replace(",", ".");

            //paket fiyati sabitse hiç göstermiyoruz!
            if (!AppBase.KullaniciParametreleri._GetParametre("PaketFiyatiDegistirilebilir")._GetBoolean)
                s_paket_fiyati.IsVisible = false;

            if (!_settings.AramaGoster)
                this.v_navigasyon._AramaGoster = false;


            // The content panel is sized by the settings' width and height percentages divided by
            // 100 as proportional bounds centered at 0.5, 0.5, while the popup covers the whole
            // parent layout.
            AbsoluteLayout.SetLayoutBounds(this.s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100, _settings.YukseklikYuzdesi / 100));
            AbsoluteLayout.SetLayoutFlags(this.s_hersey, AbsoluteLayoutFlags.All);
            this._parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            // The add button is wired last, after the fields have their starting values.
            this.b_ekle.Clicked += B_ekle_Clicked;
        }

        private void B_ekle_Clicked(object sender, EventArgs e)
        {
            // Text that does not parse as a whole number, such as "abc" or "2.5", leaves the
            // default 1, and values below 1 are raised to 1, so "0" is sent as 1.
            int _miktar = 1;
            try
            {
                _miktar = int.Parse(e_miktar.Text);
            }
            catch { }

            if (_miktar < 1)
                _miktar = 1;

            // A price text that does not parse leaves the popup open without selecting anything.
            double _paket_fiyati;
            if (!double.TryParse(e_paket_fiyati.Text?.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _paket_fiyati))
                return;

            if (OnPaketMiktarSelected != null)
                OnPaketMiktarSelected(this, _settings.Tag, _pak_kod, _miktar, _paket_fiyati);
        }

        /// <summary>
        /// Empty text counts as 0, so a tap on an empty field writes "1"; otherwise "3" becomes
        /// "4", and text that cannot be parsed is left unchanged because the exception is
        /// swallowed.
        /// </summary>
        private void i_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            try
            {
                double _miktar = 0;
                if (e_miktar.Text != "")
                    _miktar = double.Parse(e_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);

                _miktar = _miktar + 1;

                string _miktar_s = _miktar.ToString().Replace(",", ".");
                e_miktar.Text = _miktar_s;
            }
            catch { }
        }

        /// <summary>
        /// Steps down by 1 but never below 1, so "1" stays "1" and "1.5" becomes "1".
        /// </summary>
        private void i_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            try
            {
                double _miktar = 0;
                if (e_miktar.Text != "")
                    _miktar = double.Parse(e_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);

                _miktar = _miktar - 1;

                if (_miktar < 1)
                    _miktar = 1;

                string _miktar_s = _miktar.ToString().Replace(",", ".");
                e_miktar.Text = _miktar_s;
            }
            catch { }
        }

        /// <summary>
        /// Same stepping as the quantity plus button, applied to the price field, e.g. "12.5"
        /// becomes "13.5".
        /// </summary>
        private void i_paket_fiyati_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            try
            {
                double _paket_fiyati = 0;
                if (e_paket_fiyati.Text != "")
                    _paket_fiyati = double.Parse(e_paket_fiyati.Text.Replace(",", "."), CultureInfo.InvariantCulture);

                _paket_fiyati = _paket_fiyati + 1;

                string _paket_fiyati_s = _paket_fiyati.ToString().Replace(",", ".");
                e_paket_fiyati.Text = _paket_fiyati_s;
            }
            catch { }
        }

        /// <summary>
        /// Lowers the price by 1 with the same floor of 1, so "1.5" becomes "0.5" and is then
        /// raised to "1".
        /// </summary>
        private void i_paket_fiyati_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            try
            {
                double _paket_fiyati = 0;
                if (e_paket_fiyati.Text != "")
                    _paket_fiyati = double.Parse(e_paket_fiyati.Text.Replace(",", "."), CultureInfo.InvariantCulture);

                _paket_fiyati = _paket_fiyati - 1;

                if (_paket_fiyati < 1)
                    _paket_fiyati = 1;

                string _paket_fiyati_s = _paket_fiyati.ToString().Replace(",", ".");
                e_paket_fiyati.Text = _paket_fiyati_s;
            }
            catch { }
        }
        #endregion


        /// <summary>
        /// Only stores the text; nothing in this view is filtered by it.
        /// </summary>
        private void V_navigasyon_OnAramaTextChanged(string SearchString)
        {

            _settings.SearchString = SearchString;

        }

        /// <summary>
        /// Removes and disposes the sort popup and stores the chosen order in the settings, without
        /// any rebuild here.
        /// </summary>
        void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            this.Popup = null;
            if (_settings.SiralamaSekli != (GenelListSecimiSettings.enum_SiralamaSekli)int.Parse(SelectedItem[0].Kod))
            {
                _settings.SiralamaSekli = (GenelListSecimiSettings.enum_SiralamaSekli)int.Parse(SelectedItem[0].Kod);
            }

            sender.Dispose();
            sender = null;
            GC.Collect();

        }

        private void V_navigasyon_OnVazgecClicked()
        {
            this._Hide();
        }

        /// <summary>
        /// Confirm from the navigation bar raises nothing; the result is reported only by the add
        /// button.
        /// </summary>
        private void V_navigasyon_OnOnaylaClicked()
        {
        }

        /// <summary>
        /// Builds a single-select sort popup with four fixed options whose Kod values "0" to "3"
        /// are cast to enum_SiralamaSekli when one is picked.
        /// </summary>
        private void V_navigasyon_OnSiralamaClicked()
        {
            GenelListSecimiSettings _settings_siralama = new GenelListSecimiSettings();
            _settings_siralama.secili_kodlar = "";
            _settings_siralama.MultiSelect = false;
            _settings_siralama.BaslikOzel = AppResource.genel_listeleme_secenekleri;


            _settings_siralama.liste = new List<GenelList>();

            _settings_siralama.GenislikYuzdesi = 95;
            _settings_siralama.YukseklikYuzdesi = 95;
            _settings_siralama.AramaGoster = false;
            _settings_siralama.KodGoster = false; //HEDEF EKRANDA KOD GÖSTERİLMESİN

            _settings_siralama.liste.Add(new GenelList("0", "Koda göre artan"));
            _settings_siralama.liste.Add(new GenelList("1", "Koda göre azalan"));
            _settings_siralama.liste.Add(new GenelList("2", "İsme göre artan"));
            _settings_siralama.liste.Add(new GenelList("3", "İsme göre azalan"));


            GenelListSecimi v_siralama = new GenelListSecimi(this._parent_page, this.anayapi, _settings_siralama);
            this.Popup = v_siralama;

            v_siralama.OnItemSelected += Siralama_OnItemSelected;
            v_siralama.OnCancel += Popup_OnCancel;
            v_siralama.Show();
        }
        
        /// <summary>
        /// Disposes the open sort popup, if any, and clears the reference so a later sort request
        /// starts fresh.
        /// </summary>
        private void Popup_OnCancel()
        {
            if (this.Popup != null)
                this.Popup.Dispose();

            this.Popup = null;
            GC.Collect();
        }
    }
}
