/*
 * Looks up a stock by a scanned barcode and shows its code, its name and its gross unit price,
 * formatted with Turkish number formatting and the currency's symbol. A scan starts on the first
 * appearance and again on each press of the button. A read barcode is handled on the main thread.
 * An unknown barcode clears the labels and shows a message instead.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using ZXing.Mobile;
using Fenvelia.Mikro.Barkodlar;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    /// <summary>
    /// The menu's price-by-barcode entry (AnaSayfa.MenuTiklama "stok_fiyat_gor_kamera"): the camera reads a barcode, the page
    /// shows that stock and its sale price from the user's default price list and price sources.
    /// </summary>
    public partial class StokFiyatGorKamera : ContentPage
    {
        /// <summary>
        /// Limits the automatic scan to the first OnAppearing, so coming back to the page does not
        /// start another scan.
        /// </summary>
        bool IlkGiris = true;

        public StokFiyatGorKamera()
        {
            InitializeComponent();
            Title = AppResource.anamenu_fiyat_gor_barkod;
            b_tara.Text = AppResource.anamenu_fiyat_gor_barkod;
            b_tara.Clicked += (sender, e) => Tara();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (IlkGiris)
            {
                IlkGiris = false;
                Tara();
            }
        }

        async void Tara()
        {
            var sonuc = await new MobileBarcodeScanner().Scan();
            // A null result means nothing was read, and the screen is left as it was.
            if (sonuc != null)
                Device.BeginInvokeOnMainThread(() => Goster(sonuc.Text));
        }

        void Goster(string barkod)
        {
            string sto_kod = BarkodSqlite.GetStokKodu(barkod);
            // An empty code from the barcode lookup means no match: the labels are cleared and the
            // message names the barcode that was read.
            if (sto_kod == "")
            {
                l_stok_kod.Text = "";
                l_stok_ismi.Text = "";
                l_fiyat.Text = "";
                l_mesaj.Text = string.Format(AppResource.stok_barkod_bulunamadi, barkod);
                return;
            }

            Stok stok = StokSqlite.GetStok(sto_kod, enum_toptan_perakende.Perakende);
            FiyatListesi fiyatlistesi = FiyatListesiSqlite.GetFiyatListesi(AppBase.KullaniciParametreleri._GetParametre("DefaultFiyatListeNo")._GetInt);
            // The price is looked up from the sale price sources in the user's parameters. It uses
            // the stock's tax and unit, the default list's row number and its VAT-included flag,
            // the listing warehouse, the payment plan and the current time. The three empty
            // strings leave those arguments blank.
            stok.ekleme_bilgileri.BirimFiyat = StokSqlite.GetFiyatFromMultiSource(stok,
                stok.ekleme_bilgileri.vergi_pntr,
                fiyatlistesi.sfl_sirano,
                fiyatlistesi.sfl_kdvdahil,
                "",
                stok.ekleme_bilgileri.sth_birim_pntr,
                "",
                "",
                AppBase.KullaniciParametreleri._GetParametre("StokListelemeDepoNo")._GetInt,
                DateTime.Now,
                FiyatUtility.GetFiyatKaynaklariList(AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString),
                AppBase._vergitanimlari,
                AppBase.KullaniciParametreleri._GetParametre("StokListelemeOdemePlani")._GetInt);

            l_stok_kod.Text = stok.sto_kod;
            l_stok_ismi.Text = stok.sto_isim;
            // Only the gross price is shown, followed by the symbol of the currency the price came
            // back in.
            l_fiyat.Text = AppResource.genel_brut_fiyat + " : " + stok.ekleme_bilgileri.BirimFiyat.FiyatBrut.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " +
                AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;
            l_mesaj.Text = "";
        }
    }
}
