/*
 * Event handlers and helpers for the popup that adds a stock item to a document's basket. They
 * cover the shelf, project, responsibility centre, expense code, parti and lot pickers, the
 * quantity options menu, unit and price display, profitability, and a grid of recent movements.
 * Each picker tap handler fills a GenelListSecimiSettings, builds a GenelListSecimi, stores it in
 * Popup, routes OnItemSelected and OnCancel, then calls Show. Each matching selection handler
 * removes the view from anayapi, clears Popup, and writes the chosen Kod into
 * _stok.ekleme_bilgileri or into an entry. Most choices depend on _evrak's document type and on
 * user parameters read through AppBase.KullaniciParametreleri.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.Utility;
using Acr.UserDialogs;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Masraflar;
using Fenvelia.Mikro.Projeler;
using Fenvelia.Mikro.SorumlulukMerkezleri;
using ZXing;
using ZXing.Client.Result;
using Plugin.SimpleAudioPlayer;
using System.Runtime.CompilerServices;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    public partial class StokSepeteEkleme : PopupGorunumBase
    {
        void P_giris_cikis_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The picker's index is stored as the value itself, so the order of the picker items
            // decides what GirisCikis means.
            _stok.ekleme_bilgileri.GirisCikis = p_giris_cikis.SelectedIndex;
        }

        /// <summary>
        /// Checks a scanned shelf code against the shelves allowed for this stock and document. A
        /// match sets Raf and the header label; a miss shows a toast. Each outcome plays its own
        /// beep, and the entry is emptied either way so the next scan starts blank.
        /// </summary>
        void E_raf_barkodu_Completed(object sender, System.EventArgs e)
        {
            String RafKodu = e_raf_barkodu.Text;
            List<GenelList> RafListe = new List<GenelList>();
            bool DepoRafiAyristir = true;

            // For invoice, dispatch note, order and quote documents, the allowed shelves come from
            // this stock's quantities per shelf in the source warehouse. Every other document type
            // uses the comma-separated "Raflar" parameter. i_raf_GestureRecognizer_Tapped repeats
            // this rule, so the two must be changed together.
            if (_evrak.evraktipi == enum_GenelEvrakTipleri.FATURA ||
                _evrak.evraktipi == enum_GenelEvrakTipleri.IRSALIYE ||
                _evrak.evraktipi == enum_GenelEvrakTipleri.SIPARIS ||
                _evrak.evraktipi == enum_GenelEvrakTipleri.TEKLIF
                )
            {
                DepoRafiAyristir = false;
            }

            if (DepoRafiAyristir)
            {
                // Entries are kept exactly as Split returns them, spaces included, and the scanned
                // text must equal one of them character for character.
                foreach (string Raf in AppBase.KullaniciParametreleri._GetParametre("Raflar")._GetString.Split(',')) {
                    RafListe.Add(new GenelList(Raf, Raf));
                }
            }
            else
            {
                foreach (GenelListDouble Raf in StokSqlite.GetDepoMiktarRafli(_stok.sto_kod, _evrak.KaynakDepo.dep_no))
                {
                    // Warehouse rows with an empty shelf code are stock without a shelf, so they
                    // are left out of the list.
                    if (Raf.Kod != "")
                    {
                        // Only Kod takes part in matching. The text adds the quantity in the first
                        // unit for display, e.g. "A1( 12 ADET )".
                        RafListe.Add(new GenelList(Raf.Kod, Raf.Kod + "( " + Raf.Miktar.ToString() + " " + _stok.sto_birim1_ad + " )"));
                    }
                }
            }

            bool RafVar = false;
            foreach (GenelList gl in RafListe)
            {
                // Plain string equality, so the match is case-sensitive and the first equal entry
                // ends the search.
                if (gl.Kod == RafKodu)
                {
                    RafVar = true;
                    break;
                }
            }
            if (RafVar)
            {
                _stok.ekleme_bilgileri.Raf = RafKodu;
                l_baslik_raf.Text = "Raf : "+_stok.ekleme_bilgileri.Raf;

                // The shared player is reloaded with a different sound on each scan, so Load must
                // come before Play.
                player.Load("beep_ok.mp3");
                player.Loop = false;
                player.Play();
            }
            else
            {
                UserDialogs.Instance.Toast("Raf bulunamadı veya miktarı uygun değil!", null);

                player.Load("beep_error.mp3");
                player.Loop = false;
                player.Play();
            }

            e_raf_barkodu.Text = "";
        }

        /// <summary>
        /// Builds the same shelf list as the barcode handler, under the same document-type rule,
        /// and lets the user pick from it instead of scanning.
        /// </summary>
        void i_raf_GestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            GenelListSecimiSettings _settings = new GenelListSecimiSettings();
            _settings.secili_kodlar = "";
            _settings.MultiSelect = false;
            _settings.BaslikOzel = "Raf seçimi";
            _settings.liste = new List<GenelList>();
            
            bool DepoRafiAyristir = true;
            if (_evrak.evraktipi == enum_GenelEvrakTipleri.FATURA ||
                _evrak.evraktipi == enum_GenelEvrakTipleri.IRSALIYE ||
                _evrak.evraktipi == enum_GenelEvrakTipleri.SIPARIS ||
                _evrak.evraktipi == enum_GenelEvrakTipleri.TEKLIF
                )
            {
                DepoRafiAyristir = false;
            }

            if (DepoRafiAyristir)
            {
                foreach (string Raf in AppBase.KullaniciParametreleri._GetParametre("Raflar")._GetString.Split(',')) {
                    _settings.liste.Add(new GenelList(Raf, Raf));
                }
            }
            else
            {
                foreach(GenelListDouble Raf in StokSqlite.GetDepoMiktarRafli(_stok.sto_kod, _evrak.KaynakDepo.dep_no))
                {
                    if (Raf.Kod != "")
                    {
                        _settings.liste.Add(new GenelList(Raf.Kod, Raf.Kod + "( " + Raf.Miktar.ToString() + " " + _stok.sto_birim1_ad + " )"));
                    }
                }
            }

            _settings.GenislikYuzdesi = 95;
            _settings.YukseklikYuzdesi = 95;
            _settings.AramaGoster = true;
            _settings.KodGoster = true;
            
            // Popup holds the open picker so the rest of the class can tell one is showing;
            // cancelling goes to Popup_OnCancel.
            GenelListSecimi _secimview = new GenelListSecimi(_parent_page, anayapi, _settings);
            Popup = _secimview;
            _secimview.OnItemSelected += Raf_OnItemSelected;
            _secimview.OnCancel += Popup_OnCancel;
            _secimview.Show();
        }

        /// <summary>
        /// MultiSelect is off, so only SelectedItem[0] is read. The view is taken off anayapi and
        /// Popup cleared before the choice is applied, then the picker is disposed.
        /// </summary>
        void Raf_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            _stok.ekleme_bilgileri.Raf = SelectedItem[0].Kod;
            l_baslik_raf.Text = "Raf : " + _stok.ekleme_bilgileri.Raf;

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        void i_proje_ayarlar_GestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            // Without the HakDegistirebilmeProje permission a warning is shown and nothing is
            // built or opened.
            if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeProje")._GetBoolean)
            {
                HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            GenelListSecimiSettings _settings = new GenelListSecimiSettings();
            _settings.secili_kodlar = "";
            _settings.MultiSelect = false;
            _settings.BaslikOzel = AppResource.evrakgirisi_proje_secimi;
            // The current account code and the ProjelerCariKodaGoreListelensin flag are passed
            // along, so the offered projects can depend on the document's account.
            _settings.liste = ProjeSqlite.GetProjeGenelList("", _evrak.cari.cari_kod, AppBase.KullaniciParametreleri._GetParametre("ProjelerCariKodaGoreListelensin")._GetBoolean);
            // Codes listed in GosterilmeyecekProjeKodlari are removed. "P1,P2" removes both; an
            // empty parameter splits to one empty code and removes entries with an empty Kod.
            string[] GosterilmeyecekSorumlulukMerkeziKodlari = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekProjeKodlari")._GetString.Split(',');
            for (int i = 0; i < GosterilmeyecekSorumlulukMerkeziKodlari.Length; i++)
            {
                string Kod = GosterilmeyecekSorumlulukMerkeziKodlari[i];
                _settings.liste.RemoveAll(s => s.Kod == Kod);
            }

            // The "none" entry is inserted after filtering, at index 0, so the hide list can never
            // remove it. Picking it sets proje_kodu to "", which clears the project.
            GenelList _genellist = new GenelList();
            _genellist.Text = AppResource.genel_yok;
            _genellist.Kod = "";
            _settings.liste.Insert(0, _genellist);
            _settings.GenislikYuzdesi = 95;
            _settings.YukseklikYuzdesi = 95;
            _settings.AramaGoster = true;
            _settings.KodGoster = true;

            GenelListSecimi _secimview = new GenelListSecimi(_parent_page, anayapi, _settings);
            Popup = _secimview;
            _secimview.OnItemSelected += proje_OnItemSelected;
            _secimview.OnCancel += Popup_OnCancel;
            _secimview.Show();
        }

        void proje_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            // The label shows the raw code, so choosing "none" leaves it empty.
            _stok.ekleme_bilgileri.proje_kodu = SelectedItem[0].Kod;
            l_proje.Text = _stok.ekleme_bilgileri.proje_kodu;

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        void i_sorumluluk_ayarlar_GestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            // Same gate as projects, but it checks the responsibility-centre permission parameter.
            if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeSorumlulukMerkezi")._GetBoolean)
            {
                HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            GenelListSecimiSettings _settings = new GenelListSecimiSettings();
            _settings.secili_kodlar = "";
            _settings.MultiSelect = false;
            _settings.BaslikOzel = AppResource.evrakgirisi_sorumluluk_merkezi_secimi;
            _settings.liste = SorumlulukMerkeziSqlite.GetSorumlulukMerkeziGenelList("");
            // Same hide-then-prepend-"none" sequence as the project picker, using its own
            // parameter of hidden codes.
            string[] GosterilmeyecekSorumlulukMerkeziKodlari = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekSorumlulukMerkeziKodlari")._GetString.Split(',');
            for (int i = 0; i < GosterilmeyecekSorumlulukMerkeziKodlari.Length; i++)
            {
                string Kod = GosterilmeyecekSorumlulukMerkeziKodlari[i];
                _settings.liste.RemoveAll(s => s.Kod == Kod);
            }

            GenelList _genellist = new GenelList();
            _genellist.Text = AppResource.genel_yok;
            _genellist.Kod = "";
            _settings.liste.Insert(0, _genellist);
            _settings.GenislikYuzdesi = 95;
            _settings.YukseklikYuzdesi = 95;
            _settings.AramaGoster = true;
            _settings.KodGoster = true;

            GenelListSecimi _secimview = new GenelListSecimi(_parent_page, anayapi, _settings);
            Popup = _secimview;
            _secimview.OnItemSelected += sorumlulukmerkezi_OnItemSelected;
            _secimview.OnCancel += Popup_OnCancel;
            _secimview.Show();
        }

        void sorumlulukmerkezi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            // An empty code here, from the "none" row, clears the responsibility centre on the
            // line.
            _stok.ekleme_bilgileri.sorumluluk_merkezi_kodu = SelectedItem[0].Kod;
            l_sorumluluk.Text = _stok.ekleme_bilgileri.sorumluluk_merkezi_kodu;

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Shows profit as a percentage of cost only when EvrakGirisiKarlilikGostermeSekli is not
        /// 0. That same value is passed to GetStokMaliyet as the costing mode. The customer price
        /// is gross minus total discount: 120 − 20 = 100 against a cost of 80 gives (100/80 − 1) ×
        /// 100 = 25.00.
        /// </summary>
        void KarlilikYuzdesiHesapla()
        {
            if(AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiKarlilikGostermeSekli")._GetInt != 0)
            {
                double Karlilik = 0;
                double MusteriFiyati = _stok.ekleme_bilgileri.BirimFiyat.FiyatBrut - _stok.ekleme_bilgileri.BirimFiyat.IskontoTutariToplam;
                double Maliyet = StokSqlite.GetStokMaliyet(_stok.sto_kod, (AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiKarlilikGostermeSekli")._GetInt));
                // A zero cost is replaced by the customer price, so the label shows 0.00% instead
                // of dividing by zero.
                if(Maliyet==0)
                {
                    Maliyet = MusteriFiyati;
                }
                Karlilik = ((MusteriFiyati / Maliyet) - 1) * 100;
                l_karlilik_yuzdesi.Text = "Karlılık : %" + Karlilik.ToString("N2");
            }

        }

        /// <summary>
        /// Maps the picked unit name to pointer 1–4 by comparing it with each unit name in turn. A
        /// later match overrides an earlier one, so if two units share a name the higher number
        /// wins; an empty or unknown name gives 1.
        /// </summary>
        void P_fiyat_birim_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int eskibirim = _stok.ekleme_bilgileri.BirimFiyat.BirimPntr;
            string SeciliBirim = p_fiyat_birim.SelectedItem.ToString();
            int YeniBirim = 1;
            
            if (SeciliBirim == "")
            {
                YeniBirim = 1;
            }
            else
            {
                if (SeciliBirim == _stok.sto_birim1_ad)
                {
                    YeniBirim = 1;
                }
                if (SeciliBirim == _stok.sto_birim2_ad)
                {
                    YeniBirim = 2;
                }
                if (SeciliBirim == _stok.sto_birim3_ad)
                {
                    YeniBirim = 3;
                }
                if (SeciliBirim == _stok.sto_birim4_ad)
                {
                    YeniBirim = 4;
                }
            }
            

            // The price entry is rewritten only when the unit really changes, so picking the same
            // unit keeps any price the user typed.
            if (eskibirim != YeniBirim)
            {
                _stok.ekleme_bilgileri.BirimFiyat.BirimPntr = YeniBirim;
                BirimFiyatEditTextAyarla();
            }
        }

        /// <summary>
        /// Writes FiyatBrut into e_birim_fiyat converted to the selected unit, then runs
        /// BirimFiyatTextChanged itself so dependent values refresh. It does nothing while the
        /// entry does not exist yet.
        /// </summary>
        public void BirimFiyatEditTextAyarla()
        {
            if (e_birim_fiyat != null)
            {
                double _birimFiyat = _stok.ekleme_bilgileri.BirimFiyat.FiyatBrut;
                double _katsayi = 1;
                // A pointer outside 1–4 keeps the coefficient at 1, so the price passes through
                // unchanged.
                switch (_stok.ekleme_bilgileri.BirimFiyat.BirimPntr)
                {
                    case 1:
                        _katsayi = _stok.sto_birim1_katsayi;
                        break;
                    case 2:
                        _katsayi = _stok.sto_birim2_katsayi;
                        break;
                    case 3:
                        _katsayi = _stok.sto_birim3_katsayi;
                        break;
                    case 4:
                        _katsayi = _stok.sto_birim4_katsayi;
                        break;
                }

                double KdvTutari = 0;
                // When StokEklemeBirimFiyatDegistirmeKdvDahil is set, the gross unit VAT amount is
                // added before the unit conversion, so the entry shows a VAT-inclusive price.
                if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimFiyatDegistirmeKdvDahil")._GetBoolean) {
                    KdvTutari = _stok.KdvTutariBirimBrut();
                }

                // A positive coefficient divides and any other value multiplies by its absolute
                // value. With a price of 10, a coefficient of 12 gives 0.8333… and −12 gives 120;
                // a coefficient of 0 gives 0.
                if (_katsayi > 0)
                {
                    _birimFiyat = (_birimFiyat + KdvTutari) / Math.Abs(_katsayi);
                }
                else
                {
                    _birimFiyat = (_birimFiyat + KdvTutari) * Math.Abs(_katsayi);
                }
                // Commas become dots, so the entry always uses a dot as the decimal separator
                // whatever the device culture.
                e_birim_fiyat.Text = _birimFiyat.ToString().Replace(",", ".");
                BirimFiyatTextChanged();
            }
        }

        /// <summary>
        /// Appends to eklenecek_yer a three-column grid, in 1:2:2 width ratio, with one 25-unit row
        /// per movement returned for this stock, sale/purchase direction, account and record count.
        /// Each call adds a new grid, and an empty result still adds a grid with no rows.
        /// </summary>
        private void SonHareketleriAyarla(StackLayout eklenecek_yer, enum_SatisAlis SatisAlis, string cari_kodu, int KayitSayisi)
        {
            List<StokSonHareketBilgileri> HareketListesi = StokSqlite.GetStokSonHareketleri(_stok.sto_kod, SatisAlis, cari_kodu, KayitSayisi);

            Grid _grid = new Grid();
            _grid.ColumnSpacing = 0;
            _grid.RowSpacing = 1;
            _grid.Margin = new Thickness(0);
            _grid.RowDefinitions = new RowDefinitionCollection();
            _grid.ColumnDefinitions = new ColumnDefinitionCollection();

            _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });

            int satirsay = 0;
            bool arkaplansayisi = false;
            GridLength _gridheight = new GridLength(25);
            foreach (StokSonHareketBilgileri HareketBilgisi in HareketListesi)
            {
                _grid.RowDefinitions.Add(new RowDefinition { Height = _gridheight});
                

                Label lbl_tarih = new Label();
                lbl_tarih.FontSize = 12;
                lbl_tarih.TextColor = Color.FromHex("225522");
                lbl_tarih.HorizontalOptions = new LayoutOptions(LayoutAlignment.Center, true);
                lbl_tarih.HorizontalTextAlignment = TextAlignment.Center;
                lbl_tarih.Text = HareketBilgisi.tarih.ToString("dd.MM.yyyy");

                Grid.SetRow(lbl_tarih, satirsay);
                Grid.SetColumn(lbl_tarih, 0);
                _grid.Children.Add(lbl_tarih);

                Label lbl_miktar = new Label();
                lbl_miktar.FontSize = 12;
                lbl_miktar.TextColor = Color.FromHex("225522");
                lbl_miktar.HorizontalOptions = new LayoutOptions(LayoutAlignment.Center, true);
                lbl_miktar.HorizontalTextAlignment = TextAlignment.Center;
                // Quantities are formatted with Turkish culture and always labelled with the first
                // unit's name.
                lbl_miktar.Text = HareketBilgisi.miktar.ToString("N2", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _stok.sto_birim1_ad;

                Grid.SetRow(lbl_miktar, satirsay);
                Grid.SetColumn(lbl_miktar, 1);
                _grid.Children.Add(lbl_miktar);

                Label lbl_fiyat = new Label();
                lbl_fiyat.FontSize = 12;
                lbl_fiyat.TextColor = Color.FromHex("555555");
                lbl_fiyat.HorizontalOptions = new LayoutOptions(LayoutAlignment.Center, true);
                lbl_fiyat.HorizontalTextAlignment = TextAlignment.Center;
                // The tax rate comes from the line being added (vergi_pntr), not from the past
                // movement. A past net of 100 at 18% shows as 118.
                if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimFiyatDegistirmeKdvDahil")._GetBoolean)
                {
                    //KDV'li Gösterme seçeneği aktif ise
                    double fiyat = HareketBilgisi.fiyat_bilgisi.FiyatBrut;
                    double vergiyuzdesi = AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].Yuzde;
                    fiyat = fiyat + (fiyat * (vergiyuzdesi / 100));
                    // KurusHaneSayisi sets the number of decimals, and the currency symbol comes
                    // from the movement's own currency.
                    lbl_fiyat.Text = fiyat.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(HareketBilgisi.fiyat_bilgisi.DovizCinsi).Kur_sembol + " (" + AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].KisaAdi + " " + AppResource.genel_kdv_dahil + ") " + AppResource.genel_net;
                }
                else
                {
                    // Without the VAT-inclusive option the net price is shown with a "+ VAT" note
                    // and the tax's short name.
                    lbl_fiyat.Text = HareketBilgisi.fiyat_bilgisi.FiyatBrut.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(HareketBilgisi.fiyat_bilgisi.DovizCinsi).Kur_sembol + " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].KisaAdi + ") " + AppResource.genel_net;
                }
                Grid.SetRow(lbl_fiyat, satirsay);
                Grid.SetColumn(lbl_fiyat, 2);
                _grid.Children.Add(lbl_fiyat);
                if(arkaplansayisi)
                {
                    arkaplansayisi = false;
                }
                else
                {
                    arkaplansayisi = true;
                }
                // satirsay keeps each label in the row that was just defined for it.
                satirsay = satirsay + 1;
            }
            eklenecek_yer.Children.Add(_grid);
        }

        void E_miktar_Completed(object sender, System.EventArgs e)
        {
            // Finishing the quantity entry adds the line straight away through Ekle.
            Ekle();
        }

        /// <summary>
        /// The expense list is narrowed by three parameters listing the allowed expense type, class
        /// and group codes.
        /// </summary>
        void B_gider_kodu_Clicked(object sender, System.EventArgs e)
        {
            GenelListSecimiSettings _settings = new GenelListSecimiSettings();
            _settings.secili_kodlar = "";
            _settings.MultiSelect = false;
            _settings.BaslikOzel = AppResource.evrakgirisi_masraf_secimi;
            _settings.liste = MasrafSqlite.GetMasrafGenelList(
                AppBase.KullaniciParametreleri._GetParametre("ListelemeGosterilecekMasrafTipKodlari")._GetString,
                AppBase.KullaniciParametreleri._GetParametre("ListelemeGosterilecekMasrafSinifKodlari")._GetString,
                AppBase.KullaniciParametreleri._GetParametre("ListelemeGosterilecekMasrafGrupKodlari")._GetString
            );
            _settings.GenislikYuzdesi = 95;
            _settings.YukseklikYuzdesi = 95;
            _settings.AramaGoster = true;
            _settings.KodGoster = true;


            GenelListSecimi _secimview = new GenelListSecimi(_parent_page, anayapi, _settings);
            Popup = _secimview;
            _secimview.OnItemSelected += Secimview_OnItemSelected;
            _secimview.OnCancel += Popup_OnCancel;
            _secimview.Show();
        }


        void Secimview_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            // The chosen code is stored as the work-order expense code and shown in its label.
            _stok.ekleme_bilgileri.sth_isemri_gider_kodu = SelectedItem[0].Kod;
            l_gider_kodu.Text = _stok.ekleme_bilgileri.sth_isemri_gider_kodu;

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        protected void e_miktar_Focussed(object sender, FocusEventArgs e)
        {
            // Selecting the whole text on focus lets a new quantity replace the old one instead of
            // being appended.
            e_miktar.CursorPosition = 0;
            e_miktar.SelectionLength = e_miktar.Text.Length;            
        }

        /// <summary>
        /// Builds the quantity options menu. Each option appears only when its parameter enables
        /// it: the integer parameter must equal 1 and the formula option needs a true flag. The Kod
        /// values are what Miktarayarlarsecimi_OnItemSelected receives. With both options off, an
        /// empty menu is still shown.
        /// </summary>
        void i_miktar_ayarlar_GestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            GenelListSecimiSettings _settings = new GenelListSecimiSettings();
            _settings.secili_kodlar = "";
            _settings.MultiSelect = false;
            _settings.BaslikOzel = AppResource.genel_ayarlar;
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeToplamFiyataGoreMiktarAyarlama")._GetInt == 1)
            {
                _settings.liste.Add(new GenelList("toplamfiyatagoreayarla", "Toplam fiyata göre ayarla"));
            }
            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarAktif")._GetBoolean)
            {
                _settings.liste.Add(new GenelList("formullemiktarayarla", "Formülle miktar ayarla"));
            }
            _settings.GenislikYuzdesi = 90;
            _settings.YukseklikYuzdesi = 50;
            _settings.AramaGoster = false;
            _settings.KodGoster = false;
            _settings.TextSize = 18;

            GenelListSecimi _secimview = new GenelListSecimi(_parent_page, anayapi, _settings);
            Popup = _secimview;
            _secimview.OnItemSelected += Miktarayarlarsecimi_OnItemSelected;
            _secimview.OnCancel += Popup_OnCancel;
            _secimview.Show();
        }
        void i_parti_ayarlar_GestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            GenelListSecimiSettings _settings = new GenelListSecimiSettings();
            _settings.secili_kodlar = "";
            _settings.MultiSelect = false;
            _settings.BaslikOzel = "Parti seçimi";

            bool DepoPartisiAyristir = true;
            // This set is wider than the shelf rule: both free-form types also list parti codes
            // from warehouse quantities, while every other type lists all parti codes of the
            // stock.
            if (_evrak.evraktipi == enum_GenelEvrakTipleri.FATURA ||
                _evrak.evraktipi == enum_GenelEvrakTipleri.IRSALIYE ||
                _evrak.evraktipi == enum_GenelEvrakTipleri.SERBEST_MEAL ||
                _evrak.evraktipi == enum_GenelEvrakTipleri.SERBEST_MAL ||
                _evrak.evraktipi == enum_GenelEvrakTipleri.SIPARIS ||
                _evrak.evraktipi == enum_GenelEvrakTipleri.TEKLIF
                )
            {
                DepoPartisiAyristir = false;
            }
            if (DepoPartisiAyristir)
            {
                _settings.liste.AddRange(StokSqlite.GetStokPartiKodlari(_stok.sto_kod));
            }
            else
            {
                foreach (GenelListDouble Parti in StokSqlite.GetDepoMiktarPartili(_stok.sto_kod, _evrak.KaynakDepo.dep_no))
                {
                    // Rows with an empty parti code are skipped, and the quantity is added to the
                    // text only for display.
                    if (Parti.Kod != "")
                    {
                        _settings.liste.Add(new GenelList(Parti.Kod, Parti.Kod + "( " + Parti.Miktar.ToString() + " " + _stok.sto_birim1_ad + " )"));
                    }
                }
            }
            _settings.GenislikYuzdesi = 90;
            _settings.YukseklikYuzdesi = 50;
            _settings.AramaGoster = true;
            _settings.KodGoster = false;
            _settings.TextSize = 18;

            GenelListSecimi _secimview = new GenelListSecimi(_parent_page, anayapi, _settings);
            Popup = _secimview;
            _secimview.OnItemSelected += Partisecimi_OnItemSelected;
            _secimview.OnCancel += Popup_OnCancel;
            _secimview.Show();
        }

        void Partisecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            // The choice goes into the e_parti entry, not straight into ekleme_bilgileri.
            e_parti.Text = SelectedItem[0].Kod;

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        void i_lot_ayarlar_GestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            GenelListSecimiSettings _settings = new GenelListSecimiSettings();
            _settings.secili_kodlar = "";
            _settings.MultiSelect = false;
            _settings.BaslikOzel = "Lot seçimi";
            // Lots are filtered by the parti_kodu already held in ekleme_bilgileri, so the lot
            // list follows whatever parti value the line has at tap time.
            _settings.liste.AddRange(StokSqlite.GetStokLotNolari(_stok.sto_kod, _stok.ekleme_bilgileri.parti_kodu));
            _settings.GenislikYuzdesi = 90;
            _settings.YukseklikYuzdesi = 50;
            _settings.AramaGoster = true;
            _settings.KodGoster = false;
            _settings.TextSize = 18;

            GenelListSecimi _secimview = new GenelListSecimi(_parent_page, anayapi, _settings);
            Popup = _secimview;
            _secimview.OnItemSelected += Lotsecimi_OnItemSelected;
            _secimview.OnCancel += Popup_OnCancel;
            _secimview.Show();
        }
        void Lotsecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            // Like parti, the lot choice is written into its entry as text.
            e_lot.Text = SelectedItem[0].Kod;

            sender.Dispose();
            sender = null;
            GC.Collect();
        }
    }
}
