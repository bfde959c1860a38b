/*
 * Fills a list cell's labels from a SiparisEvrakListItem each time its binding context changes. It
 * colours a delivery-status box by how much of the ordered quantity has been delivered. A flag
 * passed to the constructor decides, per cell, whether the customer title is looked up and shown.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Fenvelia.Mikro.Evraklar;

namespace Fenvelia.Mikro.XamarinForms.CustomCells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SiparisEvrakCell : ViewCell
    {
        /// <summary>
        /// Set once at construction. When true, every rebinding also runs a customer lookup through
        /// CariSqlite.
        /// </summary>
        private bool _CariUnvanGoster;
        public SiparisEvrakCell(bool CariUnvanGoster)
        {
            this._CariUnvanGoster = CariUnvanGoster;
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Any other context type, including null, leaves the labels unchanged.
            var item = this.BindingContext as SiparisEvrakListItem;
            if (item != null)
            {
                // Red means nothing delivered. Yellow means delivered differs from ordered, either
                // partial or over. Green means they are equal. For example, 10 ordered and 4
                // delivered gives yellow.
                if (item.sip_teslim_miktar == 0)
                {
                    this.s_teslimdurumu.BackgroundColor = Color.Red;
                }
                else if (item.sip_miktar != item.sip_teslim_miktar)
                {
                    this.s_teslimdurumu.BackgroundColor = Color.Yellow;
                }
                else
                {
                    this.s_teslimdurumu.BackgroundColor = Color.Green;
                }

                this.l_serisira.Text = $"{item.sip_evrakno_seri}-{item.sip_evrakno_sira}";
                this.l_tarih.Text = $"{AppResource.genel_tarih} : {item.sip_tarih.ToString("dd.MM.yyyy")}";
                this.l_teslimtarihi.Text = $"{AppResource.evrakgirisi_teslim_tarihi} : {item.sip_teslim_tarih.ToString("dd.MM.yyyy")}";
                this.l_toplam_miktar.Text = $"{AppResource.evrakgirisi_toplam_miktar} : {item.sip_miktar.ToString()}";
                this.l_teslim_miktar.Text = $"{AppResource.siparis_teslim_edilen_miktar} : {item.sip_teslim_miktar.ToString()}";
                // Remaining is ordered minus delivered, so 10 and 4 shows 6. Over-delivery gives a
                // negative number.
                this.l_kalan_miktar.Text = $"{AppResource.siparis_kalan_miktar} : {(item.sip_miktar - item.sip_teslim_miktar).ToString()}";

                // An empty note hides the label entirely rather than showing a bare caption.
                if(item.satir_aciklama != "")
                {
                    this.l_satir_aciklama.Text = $"{AppResource.genel_aciklama} : {item.satir_aciklama}";
                    this.l_satir_aciklama.IsVisible = true;
                }
                else
                {
                    this.l_satir_aciklama.IsVisible = false;
                }

                if(this._CariUnvanGoster)
                {
                    this.l_cariunvan.IsVisible = true;
                    // The lookup runs on each bind. The shown title joins both title fields with a
                    // space.
                    CariHesaplar.Cari cari = CariHesaplar.CariSqlite.GetCariByCariKod(item.sip_musteri_kod, false, "");
                    this.l_cariunvan.Text = $"{cari.cari_unvan1} {cari.cari_unvan2}";
                }
                else
                {
                    this.l_cariunvan.IsVisible = false;
                }

                // The selection marker only reflects Selected as it was when the item was bound.
                if (item.Selected)
                {
                    this.b_selected.IsVisible = true;
                }
                else
                {
                    this.b_selected.IsVisible = false;
                }
            }
        }
    }
}
