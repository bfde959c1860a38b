/*
 * Shows a popup with one text entry prefilled with a number. On the edit button it parses the
 * entry and raises OnEvrakDipIskontoDuzenle with the result, and cancel hides the popup. The
 * constructor only stores the parent page, parent layout, title and starting value, so Show must
 * be called before any control exists.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Duzenleme
{
    public partial class EvrakDipIskontoDuzenle : Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar.PopupGorunumBase
    {
        string _Baslik = "";
        double _Yekun = 0;
        public EvrakDipIskontoDuzenle(ContentPage parent_page, AbsoluteLayout parent_view, string Baslik, double Yekun)
        {
            this._parent_page = parent_page;
            this._parent_view = parent_view;
            this._Baslik = Baslik;
            this._Yekun = Yekun;
        }

        public delegate void EvrakIskontoDuzenleHandler(EvrakDipIskontoDuzenle sender, double Yekun);
        public event EvrakIskontoDuzenleHandler OnEvrakDipIskontoDuzenle;
        public void Show()
        {
            InitializeComponent();
            // An empty title falls back to the localized resource text.
            if (_Baslik != "")
            {
                v_navigasyon._BaslikText = _Baslik;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.evrakgirisi_iskonto_duzenleme;
            }
            v_navigasyon._MultiSelect = false;
            v_navigasyon._FilitrelemeGoster = false;
            v_navigasyon._AramaGoster = false;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnBaslikClicked += V_navigasyon_OnBaslikClicked;
            b_duzenle.Text = AppResource.genel_duzenle;
            this.b_duzenle.Clicked += B_duzenle_Clicked;
            // Commas become dots so the entry matches the invariant parsing done on edit; in a
            // comma-decimal culture 12.5 shows as "12.5" instead of "12,5".
            e_yekun.Text = this._Yekun.ToString().Replace(",", ".");
            this.EkranGuncelle();
            double w = 98;
            double h = 98;
            // Centers the content at 98% of the parent's width and height, in proportional units.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, w / 100.0, h / 100.0));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            // Fills the whole parent layout, so the popup covers the page until hidden.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
        }

        public void EkranGuncelle()
        {
        }

        private void B_duzenle_Clicked(object sender, EventArgs e)
        {
            double yekun = this._Yekun;
            // With no subscriber the click does nothing.
            if (this.OnEvrakDipIskontoDuzenle != null)
            {
                try
                {
                    // Empty text, or text that fails to parse such as "abc", yields the starting
                    // value, while "3,75" parses as 3.75.
                    if (e_yekun.Text != "")
                    {
                        yekun = Convert.ToDouble(e_yekun.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        yekun = this._Yekun;
                    }
                }
                catch (Exception)
                {
                    yekun = this._Yekun;
                }
                this.OnEvrakDipIskontoDuzenle.Invoke(this, yekun);
            }
        }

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
        /// Shows an alert on the parent page with a localized OK button.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
    }
}
