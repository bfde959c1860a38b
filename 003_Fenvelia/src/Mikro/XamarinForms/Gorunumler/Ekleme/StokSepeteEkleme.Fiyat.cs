/*
 * Drives the price-related choice lists of the stock-to-cart popup: a label barcode pick, and a
 * settings menu that leads on to a VAT rate pick or a price list pick. Each tap handler fills a
 * GenelListSecimiSettings, builds a GenelListSecimi on anayapi, stores it in Popup, wires
 * OnItemSelected and OnCancel, then shows it. Each selection handler removes its list from
 * anayapi, clears Popup, writes the chosen Kod into _stok or the price, then disposes the list.
 * The settings menu handler opens its follow-up list from inside its own selection handler.
 */
using Fenvelia.Mikro.Barkodlar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    public partial class StokSepeteEkleme : PopupGorunumBase
    {
        /// <summary>
        /// Lists only the barcodes of the current stock, looked up by _stok.sto_kod, as a
        /// single-select list with no search box and no code column.
        /// </summary>
        private void i_etiket_barkod_ayarla_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings genelListSecimiSettings = new GenelListSecimiSettings();
            genelListSecimiSettings.secili_kodlar = "";
            genelListSecimiSettings.MultiSelect = false;
            genelListSecimiSettings.BaslikOzel = AppResource.genel_barkod;
            genelListSecimiSettings.liste = Barkodlar.BarkodSqlite.GetBarkodList(_stok.sto_kod);
            genelListSecimiSettings.GenislikYuzdesi = 90;
            genelListSecimiSettings.YukseklikYuzdesi = 50;
            genelListSecimiSettings.AramaGoster = false;
            genelListSecimiSettings.KodGoster = false;
            genelListSecimiSettings.TextSize = 18;
            GenelListSecimi genelListSecimi = new GenelListSecimi(_parent_page, anayapi, genelListSecimiSettings);
            Popup = genelListSecimi;
            genelListSecimi.OnItemSelected += EtiketBarkodsecimi_OnItemSelected;
            genelListSecimi.OnCancel += Popup_OnCancel;
            genelListSecimi.Show();
        }
        /// <summary>
        /// Only SelectedItem[0] is read because the list was opened with MultiSelect off; the
        /// barcode is saved for label printing and echoed in l_etiket_barkod.
        /// </summary>
        private void EtiketBarkodsecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            // Taking the list out of anayapi is what closes it, and clearing Popup marks that no
            // list is open.
            anayapi.Children.Remove(sender);
            Popup = null;
            _stok.ekleme_bilgileri.etiket_basimi_barkod = SelectedItem[0].Kod;
            l_etiket_barkod.Text = _stok.ekleme_bilgileri.etiket_basimi_barkod;
            // Dispose runs only after the selected Kod has been copied, and GC.Collect then forces
            // a collection.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        /// <summary>
        /// Menu entries depend on user parameters: "kdvsecimi" is added only when
        /// StokEklemeKdvSecimiGoster is 1, and "fiyatlistesidegistir" only when
        /// HakDegistirebilmeFiyatListesi is true.
        /// </summary>
        private void i_fiyat_ayarlar_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings genelListSecimiSettings = new GenelListSecimiSettings();
            genelListSecimiSettings.secili_kodlar = "";
            genelListSecimiSettings.MultiSelect = false;
            genelListSecimiSettings.BaslikOzel = AppResource.genel_ayarlar;
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeKdvSecimiGoster")._GetInt == 1)
            {
                genelListSecimiSettings.liste.Add(new GenelList("kdvsecimi", "Kdv seçimi"));
            }
            if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeFiyatListesi")._GetBoolean == true)
            {
                genelListSecimiSettings.liste.Add(new GenelList("fiyatlistesidegistir", AppResource.evrakgirisi_fiyat_listesi_secimi));
            }
            genelListSecimiSettings.GenislikYuzdesi = 90;
            genelListSecimiSettings.YukseklikYuzdesi = 50;
            genelListSecimiSettings.AramaGoster = false;
            genelListSecimiSettings.KodGoster = false;
            genelListSecimiSettings.TextSize = 18;
            GenelListSecimi genelListSecimi = new GenelListSecimi(_parent_page, anayapi, genelListSecimiSettings);
            Popup = genelListSecimi;
            genelListSecimi.OnItemSelected += Fiyatayarlarsecimi_OnItemSelected;
            genelListSecimi.OnCancel += Popup_OnCancel;
            genelListSecimi.Show();
        }
        /// <summary>
        /// The menu list is removed and Popup cleared before a case assigns the follow-up list to
        /// Popup, and the menu is disposed after the switch, once the new list is shown; a code
        /// matching no case opens nothing.
        /// </summary>
        private void Fiyatayarlarsecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            switch (SelectedItem[0].Kod)
            {
                case "kdvsecimi":
                    {
                        GenelListSecimiSettings genelListSecimiSettings = new GenelListSecimiSettings();
                        genelListSecimiSettings.secili_kodlar = "";
                        genelListSecimiSettings.MultiSelect = false;
                        genelListSecimiSettings.BaslikOzel = AppResource.genel_kdv_orani;
                        genelListSecimiSettings.liste = new List<GenelList>();
                        // Sira is the entry's position in AppBase._vergitanimlari and becomes its
                        // Kod, so the third entry gets Kod "2", which Kdvsecimview_OnItemSelected
                        // turns back into vergi_pntr.
                        int Sira = 0;
                        foreach (Vergiler.VergiTanimi item in AppBase._vergitanimlari)
                        {
                            // The loop stops at the first entry with an empty KisaAdi, so no entry
                            // after it is listed even if it has a name.
                            if (item.KisaAdi == "")
                                break;
                            genelListSecimiSettings.liste.Add(new GenelList(Sira.ToString(), item.UzunAdi));
                            Sira++;
                        }
                        genelListSecimiSettings.GenislikYuzdesi = 95;
                        genelListSecimiSettings.YukseklikYuzdesi = 95;
                        genelListSecimiSettings.AramaGoster = true;
                        genelListSecimiSettings.KodGoster = true;
                        GenelListSecimi kdvsecimview = new GenelListSecimi(_parent_page, anayapi, genelListSecimiSettings);
                        Popup = kdvsecimview;
                        kdvsecimview.OnItemSelected += Kdvsecimview_OnItemSelected;
                        kdvsecimview.OnCancel += Popup_OnCancel;
                        kdvsecimview.Show();
                    }
                    break;
                case "fiyatlistesidegistir":
                    {
                        GenelListSecimiSettings genelListSecimiSettings = new GenelListSecimiSettings();
                        genelListSecimiSettings.secili_kodlar = "";
                        genelListSecimiSettings.MultiSelect = false;
                        genelListSecimiSettings.BaslikOzel = AppResource.evrakgirisi_fiyat_listesi_secimi;
                        genelListSecimiSettings.liste = FiyatListesiSqlite.GetFiyatListesiGenelList();
                        // The parameter is a comma-separated list of price list numbers to hide,
                        // and each piece removes items whose Kod equals it exactly: "3,7" hides
                        // lists 3 and 7, while "3, 7" leaves " 7" unmatched.
                        string[] FiyatListesiNolariArr = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekFiyatListesiNolari")._GetString.Split(',');
                        for (int i = 0; i < FiyatListesiNolariArr.Length; i++)
                        {
                            string Kod = FiyatListesiNolariArr[i];
                            genelListSecimiSettings.liste.RemoveAll(s => s.Kod == Kod);
                        }
                        genelListSecimiSettings.GenislikYuzdesi = 95;
                        genelListSecimiSettings.YukseklikYuzdesi = 95;
                        genelListSecimiSettings.AramaGoster = true;
                        genelListSecimiSettings.KodGoster = true;
                        GenelListSecimi fiyatlistesisecimi = new GenelListSecimi(_parent_page, anayapi, genelListSecimiSettings);
                        Popup = fiyatlistesisecimi;
                        fiyatlistesisecimi.OnItemSelected += fiyatlistesi_OnItemSelected;
                        fiyatlistesisecimi.OnCancel += Popup_OnCancel;
                        fiyatlistesisecimi.Show();
                    }
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();

        }
        /// <summary>
        /// Kod is the position given in the VAT loop above, so parsing it yields the index stored
        /// as vergi_pntr; EkranGuncelle then redraws the popup with the new rate.
        /// </summary>
        private void Kdvsecimview_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            _stok.ekleme_bilgileri.vergi_pntr = int.Parse(SelectedItem[0].Kod);
            EkranGuncelle();
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        private void fiyatlistesi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            // The chosen Kod is the price list number, used to load that list from SQLite;
            // StokFiyatiBul recomputes the stock price from it before EkranGuncelle refreshes the
            // display.
            Stoklar.FiyatListeleri.FiyatListesi yenifiyatlistesi = FiyatListesiSqlite.GetFiyatListesi(int.Parse(SelectedItem[0].Kod));
            StokFiyatiBul(yenifiyatlistesi);
            EkranGuncelle();
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
    }
}
