/*
 * Shows a popup form for sending an e-mail, prefilled with the recipients, subject, message and
 * file format given to the constructor. The constructor only stores these values. Show builds the
 * controls, fills them, wires the buttons and adds the popup over the whole parent layout.
 * Confirming raises OnEPostaGondermeSelected with the edited texts and the chosen format, and
 * cancelling hides the popup.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class EPostaGonderme : PopupGorunumBase
    {
        //EVENT
        public event EPostaGondermeHandler OnEPostaGondermeSelected;
        /// <summary>
        /// Subscribers receive the popup itself plus the recipients, subject, message and format as
        /// they stand when the user confirms.
        /// </summary>
        public delegate void EPostaGondermeHandler(EPostaGonderme sender, string alicilar, string konu, string mesaj, string format);

        //DEGISKENLER
        string _Baslik;
        string _alicilar;
        string _konu;
        string _mesaj;
        string _format;

        public EPostaGonderme(ContentPage parent_page, AbsoluteLayout parent_view, string Baslik, string alicilar, string konu, string mesaj, string format)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _Baslik = Baslik;
            _alicilar = alicilar;
            _konu = konu;
            _mesaj = mesaj;
            _format = format;
        }
        public void Show()
        {
            // InitializeComponent runs here rather than in the constructor. Each call to Show also
            // adds the event handlers again and inserts the popup into the parent again.
            InitializeComponent();

            //BASLIK
            if (_Baslik != "")
            {
                // Only an empty title string falls back to the localized e-mail sending title; any
                // other value, null included, is shown as given.
                v_navigasyon._BaslikText = _Baslik;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.genel_eposta_gonderme;
            }
            
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon._AramaGoster = false;
            v_navigasyon._MultiSelect = false;

            l_baslik_alici.Text = AppResource.genel_alici + " : ";
            l_baslik_konu.Text = AppResource.genel_konu + " : ";
            l_baslik_mesaj.Text = AppResource.genel_mesaj + " : ";
            l_baslik_format.Text = AppResource.genel_format + " : ";
            b_onayla.Text = AppResource.genel_gonder;

            // The order of this list fixes the indices used by the switch below, so adding or
            // reordering formats means changing both.
            List<string> t = new List<string>();
            t.Add("csv");
            t.Add("jpg");
            t.Add("rtf");
            t.Add("pdf");
            t.Add("xls");
            t.Add("txt");
            p_format.ItemsSource = t;

            // A format that matches none of the six cases, such as "docx", leaves the picker with
            // no selection.
            switch (_format)
            {
                case "csv":
                    p_format.SelectedIndex = 0;
                    break;
                case "jpg":
                    p_format.SelectedIndex = 1;
                    break;
                case "rtf":
                    p_format.SelectedIndex = 2;
                    break;
                case "pdf":
                    p_format.SelectedIndex = 3;
                    break;
                case "xls":
                    p_format.SelectedIndex = 4;
                    break;
                case "txt":
                    p_format.SelectedIndex = 5;
                    break;
            }

            e_alicilar.Text = _alicilar;
            e_konu.Text = _konu;
            e_mesaj.Text = _mesaj;

            //BUTON EVENT
            b_onayla.Clicked += B_onayla_Clicked;

            //AYARLAR
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, 0.98, 0.98));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);

            // The popup fills the whole parent layout (0, 0, 1, 1 proportional), while s_hersey
            // sits centred at 98% of its width and height.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
        }

        private void B_onayla_Clicked(object sender, EventArgs e)
        {
            // With no format selected, the format given to the constructor is passed on; the
            // handler is also invoked without a null check, so a subscriber must be attached
            // before Show.
            OnEPostaGondermeSelected(this, e_alicilar.Text, e_konu.Text, e_mesaj.Text, p_format.SelectedItem?.ToString() ?? _format );
        } 
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }
    }
}
