/*
 * A password popup for one customer account. Show builds the XAML view, centres a panel sized 80%
 * by 30% over the parent AbsoluteLayout and focuses the password entry. Confirming compares the
 * entry with the password stored for the account and raises OnComplated with the tag "sifre" and
 * the result. An account whose stored password is empty never passes. Cancelling only hides the
 * popup and raises no event.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Fenvelia.Mikro;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.CariHesaplar;

using System.Linq;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class CariSifreGirisi : PopupGorunumBase
    {
        public delegate void CariSifreGirisiHandler(CariSifreGirisi sender, string Tag, bool sonuc);
        public event CariSifreGirisiHandler OnComplated;

        Cari _cari = null;

        /// <summary>
        /// The constructor only stores references; InitializeComponent runs in Show, so the XAML
        /// controls exist only after Show is called.
        /// </summary>
        public CariSifreGirisi(ContentPage parent_page, AbsoluteLayout parent_view, Cari cari)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;

            _cari = cari;
        }

        new public void Show()
        {
            InitializeComponent();

            v_navigasyon._BaslikText = AppResource.giris_sifre;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon._AramaGoster = false;
            v_navigasyon._MultiSelect = false;

            b_onayla.Text = AppResource.genel_tamam;
            b_onayla.Clicked += B_onayla_Clicked;

            double genislik = 80;
            double yukseklik = 30;

            double nokta_x = 0.50;
            double nokta_y = 0.50;

            // With AbsoluteLayoutFlags.All, the bounds are proportional: 80/100 and 30/100 give
            // 80% width and 30% height, and 0.5, 0.5 centres the panel.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(nokta_x, nokta_y, genislik / 100, yukseklik / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);

            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            e_sifre.Focus();
        }

        private void B_onayla_Clicked(object sender, EventArgs e)
        {
            string cari_sifre = CariSqlite.GetCariSifre(_cari.cari_kod);

            bool sifre_uygun_mu = false;

            if (cari_sifre == e_sifre.Text)
            {
                sifre_uygun_mu = true;
            }
            // Checked after the comparison, so an empty stored password overrides a match,
            // including an empty entry.
            if (cari_sifre == "")
            {
                sifre_uygun_mu = false;
            }

            // The popup stays open after confirming; nothing in this handler hides it.
            if (OnComplated != null)
                OnComplated(this, "sifre", sifre_uygun_mu);
        }

        private void V_navigasyon_OnVazgecClicked()
        {
            this._Hide();
        }
    }
}
