/*
 * Builds a printable snapshot of the current document and sends it to a dot-matrix printer, and
 * also keeps the totals panel, seal messages, payment button, save-status picker and share menu of
 * the entry screen in step with the document being edited. Printing converts the stored document,
 * computes the customer's balances before and after it, appends promotion target messages, and
 * then prints either to a local device or to a network address. EkranGuncelle refreshes every
 * summary label; each label method skips its work when its control is null. Amount labels read the
 * shared ParaBirimi suffix, so it must be set before they run.
 */
using Acr.UserDialogs;
using CarouselView.FormsPlugin.Abstractions;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Interface;
using Fenvelia.Mikro.Utility;
using FFImageLoading.Forms;
using System;
using System.Collections.Generic;
using System.Globalization;
using Fenvelia.Mikro.XamarinForms.Gorunumler;
using Xamarin.Forms;
using Xamarin.Essentials;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class EvrakGirisiKayit : ContentView
    {
        /// <summary>
        /// Shows a loading dialog, builds the print model from yazdirilacak_evrak, fills in the
        /// balance and promotion fields, renders the text lines with the saved printer settings,
        /// and sends them to the printer. Printer failures appear as a four-second toast with the
        /// printer's own error message.
        /// </summary>
        private async void EvrakYazdirmaMain()
        {
            UserDialogs.Instance.ShowLoading("Yazdırılıyor...");
            List<string> stringData = new List<string>();
            // The printer settings for the current template (sablonadi) supply both the rendering
            // options and the row-grouping option that is read below.
            Yazdirma.YaziciAyarlari yaziciAyarlari = Yazdirma.YaziciAyarlariSqlite.GetYaziciAyarlari(sablonadi);
            GenelEvrak ge = new GenelEvrak();
            Enumler.enum_satir_gruplandirma_secenekleri gruplandirma_secenekleri = (Fenvelia.Mikro.Enumler.enum_satir_gruplandirma_secenekleri)yaziciAyarlari.genelayarlar._GetParametre("StokGruplandirmaSecenegi")._GetInt;
            // The grouping option must be read before conversion, because ConvertEvrak uses it to
            // lay out the stock rows of the print model.
            ge = GenelEvrakSqlite.ConvertEvrak(yazdirilacak_evrak, gruplandirma_secenekleri);

            try
            {
                // Picks the account currency group that matches the document currency: 1 for the
                // customer's first currency, 2 for the second, otherwise 0. If the currency
                // matches both, 2 wins because that check runs last.
                int chagrupno = 0;
                if (ge.doviz_cinsi == ge.cari.cari_doviz_cinsi1)
                {
                    chagrupno = 1;
                }
                if (ge.doviz_cinsi == ge.cari.cari_doviz_cinsi2)
                {
                    chagrupno = 2;
                }
                bool dovizkontrolu;
                // dovizkontrolu simply takes the boolean user parameter and is passed to every
                // GetBakiye call below.
                if (AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_CARI_HESAP_HAREKETLERI_OZET")._GetBoolean)
                {
                    dovizkontrolu = true;
                }
                else
                {
                    dovizkontrolu = false;
                }

                // The stored balance is read five times: for the matching group, then with group
                // -1, then for each of groups 0, 1 and 2. Offline records below then adjust each
                // figure separately.
                double bakiye = CariHesaplar.CariSqlite.GetBakiye(ge.cari.cari_kod, chagrupno, -1, -1, false, "", dovizkontrolu);
                double bakiye_anadoviz = CariHesaplar.CariSqlite.GetBakiye(ge.cari.cari_kod, -1, -1, -1, false, "", dovizkontrolu);
                double bakiye_grup_0 = CariHesaplar.CariSqlite.GetBakiye(ge.cari.cari_kod, 0, -1, -1, false, "", dovizkontrolu);
                double bakiye_grup_1 = CariHesaplar.CariSqlite.GetBakiye(ge.cari.cari_kod, 1, -1, -1, false, "", dovizkontrolu);
                double bakiye_grup_2 = CariHesaplar.CariSqlite.GetBakiye(ge.cari.cari_kod, 2, -1, -1, false, "", dovizkontrolu);
                try
                {
                    // Reads the offline documents from their own SQLite file. The connection is
                    // closed and disposed before the loop, so only the returned list is used
                    // afterwards.
                    var helper = new SqliteHelper();
                    helper.Open(AppBase.GetOfflineKayitlarDbPath());
                    var tempResult = OfflineEvrakSqlite.GetOfflineEvraklarV2(helper.GetConnection());
                    helper.Close();
                    helper.Dispose();

                    foreach (OfflineEvrakV2 item in tempResult)
                    {
                        // Only offline records with a lower offline record number than the printed
                        // document count, so that documents created after it do not change its
                        // balance.
                        if (item.OfflineRECno < yazdirilacak_evrak.offlinerecno)
                        {
                            // Records that are closed, waiting, or stopped by a transfer error are
                            // included. Any other transfer status is left out, so those records
                            // are not added here.
                            if (item.AktarimDurumu == enum_EvrakAktarimDurumu.Kapatildi || item.AktarimDurumu == enum_EvrakAktarimDurumu.Bekliyor || item.AktarimDurumu == enum_EvrakAktarimDurumu.AktariyorHataAlindi)
                            {
                                Evrak _evrak = Evrak.ReadFromByteArray(item.Evrak);
                                // The stored bytes are deserialised for each record, but only
                                // records for the same customer code as the printed document
                                // affect the balances.
                                if (_evrak.cari.cari_kod == ge.cari.cari_kod)
                                {
                                    // Because && binds tighter than ||, the close-type condition
                                    // applies only to purchase invoices. Any purchase return or
                                    // sales dispatch is added whatever its close type.
                                    if (_evrak.evraktipi == enum_GenelEvrakTipleri.AlisFaturasi && _evrak.kapamasekli == enum_KapamaSekli.KapamaIslemiYapilmayacak || _evrak.evraktipi == enum_GenelEvrakTipleri.AlimIade || _evrak.evraktipi == enum_GenelEvrakTipleri.SatisIrsaliyesi)
                                    {
                                        // The main balance changes only when the record's currency
                                        // group matches chagrupno. The main-currency figure always
                                        // changes, using the currency-converted total.
                                        if (chagrupno == _evrak.Getchagrupno())
                                            bakiye += _evrak.GetYekun();
                                        bakiye_anadoviz += _evrak.GetYekunDovizli();

                                        // Each per-group balance receives the record total only
                                        // when the record belongs to that group. So a group-1
                                        // record leaves groups 0 and 2 as they were.
                                        if (_evrak.Getchagrupno() == 0) { bakiye_grup_0 += _evrak.GetYekun(); }
                                        if (_evrak.Getchagrupno() == 1) { bakiye_grup_1 += _evrak.GetYekun(); }
                                        if (_evrak.Getchagrupno() == 2) { bakiye_grup_2 += _evrak.GetYekun(); }
                                    }
                                    // This mirrors the block above with the opposite sign. Sales
                                    // invoices with no close operation, sales returns and purchase
                                    // dispatches are subtracted, and the close type again applies
                                    // only to the invoice case.
                                    if (_evrak.evraktipi == enum_GenelEvrakTipleri.SatisFaturasi && _evrak.kapamasekli == enum_KapamaSekli.KapamaIslemiYapilmayacak || _evrak.evraktipi == enum_GenelEvrakTipleri.SatisIade || _evrak.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi)
                                    {
                                        if (chagrupno == _evrak.Getchagrupno())
                                            bakiye -= _evrak.GetYekun();
                                        bakiye_anadoviz -= _evrak.GetYekunDovizli();

                                        if (_evrak.Getchagrupno() == 0) { bakiye_grup_0 -= _evrak.GetYekun(); }
                                        if (_evrak.Getchagrupno() == 1) { bakiye_grup_1 -= _evrak.GetYekun(); }
                                        if (_evrak.Getchagrupno() == 2) { bakiye_grup_2 -= _evrak.GetYekun(); }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {

                }
                // Both the current and the previous balance start from the same adjusted figures.
                // The branch below then shifts one of them by this document's total.
                ge.simdiki_bakiye = bakiye;
                ge.simdiki_bakiye_anadoviz = bakiye_anadoviz;
                ge.simdiki_bakiye_grup_0 = bakiye_grup_0;
                ge.simdiki_bakiye_grup_1 = bakiye_grup_1;
                ge.simdiki_bakiye_grup_2 = bakiye_grup_2;

                ge.onceki_bakiye = bakiye;
                ge.onceki_bakiye_anadoviz = bakiye_anadoviz;
                ge.onceki_bakiye_grup_0 = bakiye_grup_0;
                ge.onceki_bakiye_grup_1 = bakiye_grup_1;
                ge.onceki_bakiye_grup_2 = bakiye_grup_2;
                // When the document is already marked as transferred as a continuation of an
                // order, the stored balance is taken to include it. The previous balance is
                // therefore worked back from the current one, and otherwise the current balance is
                // worked forward from the stored one.
                if (AktarimDurumu == enum_EvrakAktarimDurumu.SiparisDevamiOlarakAktarildi)
                {
                    if (yazdirilacak_evrak.evraktipi != enum_GenelEvrakTipleri.AlisIrsaliyesi)
                    {
                        // Outside purchase dispatches, only documents with no close operation move
                        // the balance. For other close types, the previous and current balances
                        // stay equal.
                        if (yazdirilacak_evrak.kapamasekli == enum_KapamaSekli.KapamaIslemiYapilmayacak)
                        {
                            // Example: current balance 1000 and document total 250 give a previous
                            // balance of 750. The main-currency figure subtracts 250 multiplied by
                            // the exchange rate instead, and only the group named by chagrupno is
                            // shifted.
                            ge.onceki_bakiye = ge.simdiki_bakiye - ge.yekun;
                            ge.onceki_bakiye_anadoviz = ge.simdiki_bakiye_anadoviz - ge.yekun * ge.kur.dov_fiyat;

                            if (chagrupno == 0) { ge.onceki_bakiye_grup_0 = ge.simdiki_bakiye_grup_0 - ge.yekun; }
                            if (chagrupno == 1) { ge.onceki_bakiye_grup_1 = ge.simdiki_bakiye_grup_1 - ge.yekun; }
                            if (chagrupno == 2) { ge.onceki_bakiye_grup_2 = ge.simdiki_bakiye_grup_2 - ge.yekun; }
                        }
                    }
                    else
                    {
                        // Purchase dispatches move the balance the other way and are not filtered
                        // by close type. With 1000 and 250, the previous balance becomes 1250.
                        ge.onceki_bakiye = ge.simdiki_bakiye + ge.yekun;
                        ge.onceki_bakiye_anadoviz = ge.simdiki_bakiye_anadoviz + ge.yekun * ge.kur.dov_fiyat;

                        if (chagrupno == 0) { ge.onceki_bakiye_grup_0 = ge.simdiki_bakiye_grup_0 + ge.yekun; }
                        if (chagrupno == 1) { ge.onceki_bakiye_grup_1 = ge.simdiki_bakiye_grup_1 + ge.yekun; }
                        if (chagrupno == 2) { ge.onceki_bakiye_grup_2 = ge.simdiki_bakiye_grup_2 + ge.yekun; }
                    }
                }
                else
                {
                    // Same split as above, applied forward. Non-dispatch documents with no close
                    // operation raise the current balance, and purchase dispatches lower it.
                    if (yazdirilacak_evrak.evraktipi != enum_GenelEvrakTipleri.AlisIrsaliyesi)
                    {
                        if (yazdirilacak_evrak.kapamasekli == enum_KapamaSekli.KapamaIslemiYapilmayacak)
                        {
                            // Example: stored balance 1000 plus a total of 250 gives a current
                            // balance of 1250, while the previous balance stays at 1000.
                            ge.simdiki_bakiye = bakiye + ge.yekun;
                            ge.simdiki_bakiye_anadoviz = bakiye_anadoviz + ge.yekun * ge.kur.dov_fiyat;

                            if (chagrupno == 0) { ge.simdiki_bakiye_grup_0 = bakiye_grup_0 + ge.yekun; }
                            if (chagrupno == 1) { ge.simdiki_bakiye_grup_1 = bakiye_grup_1 + ge.yekun; }
                            if (chagrupno == 2) { ge.simdiki_bakiye_grup_2 = bakiye_grup_2 + ge.yekun; }
                        }
                    }
                    else
                    {
                        // For a purchase dispatch, 1000 minus 250 gives a current balance of 750.
                        ge.simdiki_bakiye = bakiye - ge.yekun;
                        ge.simdiki_bakiye_anadoviz = bakiye_anadoviz - ge.yekun * ge.kur.dov_fiyat;

                        if (chagrupno == 0) { ge.simdiki_bakiye_grup_0 = bakiye_grup_0 - ge.yekun; }
                        if (chagrupno == 1) { ge.simdiki_bakiye_grup_1 = bakiye_grup_1 - ge.yekun; }
                        if (chagrupno == 2) { ge.simdiki_bakiye_grup_2 = bakiye_grup_2 - ge.yekun; }
                    }
                }
            }
            catch { }

            // Runs the promotion eligibility check on the printed document, which sets the
            // eligibility flags read in the loop. The description is then rebuilt from empty on
            // each print.
            Promosyon.PromosyonTanimiParametreSqlite.PromosyonUygunlukKontoluYap(yazdirilacak_evrak);
            ge.PromosyonAciklama = "";
            foreach (Promosyon.PromosyonTanimi item in AppBase._PromosyonTanimlari)
            {
                // Only promotions that apply a target and were found eligible add a message.
                if (item.HedefUygula && item.promosyon_hedef_uygun == true)
                {
                    // Both target figures come from customer-level values read with the customer
                    // code of the document open in the entry screen, not of the converted print
                    // model. They are set before GetHedefMesaji is read.
                    item.HedefToplamMinimumMiktarCari=CariHesaplar.CariSqlite.GetHalKomYuzdesi(_evrakgirisi._evrak.cari.cari_kod);
                    item.HedefBedelsizUrunMiktarCari = CariHesaplar.CariSqlite.GetPosOngorulenPesinatYuzdesi(_evrakgirisi._evrak.cari.cari_kod);
                    ge.PromosyonAciklama += item.GetHedefMesaji;
                }
            }
            // Renders the model into text lines using the printer settings, tax definitions and
            // currency definitions. The same lines go to whichever printer path is chosen below.
            stringData = ge.GetDotMatrixText(yaziciAyarlari, AppBase._vergitanimlari, AppBase._doviz_cinsi_tanimlari);
            // The user parameter picks the printer path. When it is false, a local device named by
            // aygitismi is used; otherwise the printer's IP address and port are used.
            if (!AppBase.KullaniciParametreleri._GetParametre("YazdirmaNetworkPrinterKullan")._GetBoolean)
            {
                string YazdirmaBaslangicHexKomutlari = AppBase.KullaniciParametreleri._GetParametre("YazdirmaBaslangicHexKomutlari")._GetString;
                string YazdirmaBitisHexKomutlari = AppBase.KullaniciParametreleri._GetParametre("YazdirmaBitisHexKomutlari")._GetString;
                int YazdirmaTextEncoder = AppBase.KullaniciParametreleri._GetParametre("YazdirmaTextEncoder")._GetInt;
                bool YazdirmaSayfaBasinaGonder = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSayfaBasinaGonder")._GetBoolean;
                int YazdirmaSonunaEklenecekSatirSayisi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSonunaEklenecekSatirSayisi")._GetInt;

                IPrintToDotMatrix iPrint = DependencyService.Get<IPrintToDotMatrix>();
                // Printing happens only after the device opens successfully, using the saved wait
                // time between lines. The start and end hex command strings, encoder, page mode
                // and extra trailing line count are passed through unchanged.
                if (iPrint.InitPrinter(aygitismi, YaziciSatirlarArasiBeklemeSuresi))
                {
                    if (!iPrint.Print(stringData, YazdirmaBaslangicHexKomutlari, YazdirmaBitisHexKomutlari, YazdirmaTextEncoder, YazdirmaSayfaBasinaGonder, YazdirmaSonunaEklenecekSatirSayisi))
                    {
                        UserDialogs.Instance.Toast(iPrint.GetErrorMessage(), TimeSpan.FromMilliseconds(4000));
                    }
                }
                else
                {
                    UserDialogs.Instance.Toast(iPrint.GetErrorMessage(), TimeSpan.FromMilliseconds(4000));
                }
                // The printer service is disposed on both the success and the failure paths before
                // the loading dialog closes.
                iPrint.Dispose();
                iPrint = null;
            }
            else //Network
            {
                // The network path reads the same formatting parameters plus the address and port.
                // It needs no separate init call, because PrintNetwork takes the connection
                // details directly.
                string NetworkPrinterIp = AppBase.KullaniciParametreleri._GetParametre("YazdirmaNetworkPrinterIp")._GetString;
                int NetworkPrinterPort = AppBase.KullaniciParametreleri._GetParametre("YazdirmaNetworkPrinterPort")._GetInt;

                string YazdirmaBaslangicHexKomutlari = AppBase.KullaniciParametreleri._GetParametre("YazdirmaBaslangicHexKomutlari")._GetString;
                string YazdirmaBitisHexKomutlari = AppBase.KullaniciParametreleri._GetParametre("YazdirmaBitisHexKomutlari")._GetString;
                int YazdirmaTextEncoder = AppBase.KullaniciParametreleri._GetParametre("YazdirmaTextEncoder")._GetInt;
                bool YazdirmaSayfaBasinaGonder = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSayfaBasinaGonder")._GetBoolean;
                int YazdirmaSonunaEklenecekSatirSayisi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSonunaEklenecekSatirSayisi")._GetInt;
                IPrintToDotMatrix iPrint = DependencyService.Get<IPrintToDotMatrix>();
                if (!iPrint.PrintNetwork(stringData, YazdirmaBaslangicHexKomutlari, YazdirmaBitisHexKomutlari, YazdirmaTextEncoder, YazdirmaSayfaBasinaGonder, YazdirmaSonunaEklenecekSatirSayisi,
                                        NetworkPrinterIp, NetworkPrinterPort))
                {
                    UserDialogs.Instance.Toast(iPrint.GetErrorMessage(), TimeSpan.FromMilliseconds(4000));
                }
                iPrint.Dispose();
                iPrint = null;
            }

            // Runs after either printer path, including after a failed print that showed a toast.
            UserDialogs.Instance.HideLoading();
        }
        /// <summary>
        /// Price-label printing is handled by the owning entry screen.
        /// </summary>
        private void B_fiyat_etiketi_yazdir_Clicked(object sender, EventArgs e)
        {
            _evrakgirisi.FiyatEtiketiYazdir();
        }

        /// <summary>
        /// The picker's selected index is used as an index into FormDosyalari_Fiyat, so both must
        /// list the form files in the same order. The chosen file name is stored as a user
        /// parameter.
        /// </summary>
        private void P_fiyat_etiketi_form_dosyalari_SelectedIndexChanged(object sender, EventArgs e)
        {
            AppBase.KullaniciParametreleri._GetParametre("StokEtiketiAktifFormDosyaAdi")._SetString = FormDosyalari_Fiyat[p_fiyat_etiketi_form_dosyalari.SelectedIndex];
        }
        /// <summary>
        /// The checkbox state is written straight to the user parameter for automatic label
        /// printing.
        /// </summary>
        private void Cb_fiyat_etiketi_otomatik_yazdir_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            AppBase.KullaniciParametreleri._GetParametre("StokEtiketiOtomatikYazdir")._SetBoolean= e.Value;
        }
        /// <summary>
        /// Refreshes every summary label from the document being edited. It can be called
        /// repeatedly, and labels not present on the screen are skipped inside each method.
        /// </summary>
        public void EkranGuncelle()
        {
            // This must run first, because every amount label below appends ParaBirimi: a leading
            // space followed by the symbol of the document's currency.
            ParaBirimi = " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_evrakgirisi._evrak.dovizcinsi).Kur_sembol;

            Guncelle_satir_adet();
            Guncelle_ortalama_gun();
            Guncelle_ortalama_vade();

            Guncelle_ara_toplam();
            Guncelle_iskonto_tutari();
            Guncelle_masraf_tutari();
            Guncelle_kdv_tutari();
            Guncelle_yekun();
            Guncelle_karlilik();
            Guncelle_kalan_kredisi();
            Guncelle_muhur();

            Guncelle_toplam_kilo();

            Guncelle_giren_tutar();
            Guncelle_cikan_tutar();
            Guncelle_fark_tutar();
            Guncelle_PashaBankButon();
        }

        /// <summary>
        /// Shows which seal or barcode the user should scan next, and echoes the opening and
        /// closing seal values.
        /// </summary>
        private void Guncelle_muhur()
        {
            if (l_muhur_mesaj == null) { return; }

            // The three states follow one another. An empty opening seal asks for the opening
            // seal; otherwise the closing-active flag decides between asking for the closing seal
            // and asking for a pallet barcode.
            if (_evrakgirisi._evrak.MuhurAcilis == "")
            {
                l_muhur_mesaj.Text = "Lütfen açılış mühürünü okutunuz.";
            }
            else
            {
                if (_evrakgirisi._evrak.MuhurKapanisAktif)
                {
                    l_muhur_mesaj.Text = "Lütfen kapanış mühürünü okutunuz.";
                }
                else
                {
                    l_muhur_mesaj.Text = "Lütfen palet barkodu okutunuz.";

                }
            }

            l_muhur_acilis.Text = _evrakgirisi._evrak.MuhurAcilis;
            l_muhur_kapanis.Text = _evrakgirisi._evrak.MuhurKapanis;
        }
        /// <summary>
        /// Shows and enables the payment-request button only when the document's flag is set;
        /// otherwise it is hidden and disabled.
        /// </summary>
        private void Guncelle_PashaBankButon()
        {
            if (b_pashabank_odeme_iste == null) { return; }
            if (_evrakgirisi._evrak.PashaBank)
            {
                b_pashabank_odeme_iste.IsVisible = true;
                b_pashabank_odeme_iste.IsEnabled = true;
            }
            else
            {
                b_pashabank_odeme_iste.IsVisible = false;
                b_pashabank_odeme_iste.IsEnabled = false;
            }
            // A zero order ID selects the request caption. Any other value selects a caption that
            // embeds the ID.
            if (_evrakgirisi._evrak.PashaBankOrderID == 0)
            {
                b_pashabank_odeme_iste.Text = "Ödəniş tələb edin";
            }
            else
            {
                b_pashabank_odeme_iste.Text = " Ödəniş nömrəsini yoxlayın " + _evrakgirisi._evrak.PashaBankOrderID.ToString() + ".";
            }
        }
        private void Guncelle_kalan_kredisi()
        {
            if (l_kalan_kredisi == null) { return; }
            // The remaining credit is formatted with the Turkish culture's "N" format. For
            // example, 1234.5 becomes "1.234,50", followed by the currency suffix and a trailing
            // space.
            l_kalan_kredisi.Text = _evrakgirisi._evrak.Parametreler.CariKalanKredisi.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
        }
        private void Guncelle_ara_toplam()
        {
            // Currency-converted subtotals are shown for sales orders that are not given offers
            // when multi-currency orders are enabled, or for sales proformas when multi-currency
            // proformas are enabled. Every other case shows the plain subtotal.
            if (l_ara_toplam == null) { return; }
            if ((_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SatisSiparisi && _evrakgirisi._evrak.VerilenTeklifMi == false && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisCokluDovizKullan")._GetBoolean == true) ||
                (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SatisProformasi && AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisCokluDovizKullan")._GetBoolean == true))
            {
                l_ara_toplam.Text = _evrakgirisi._evrak.GetAraToplamDovizli().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
            }
            else
            {
                l_ara_toplam.Text = _evrakgirisi._evrak.GetAraToplam().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
            }
        }
        /// <summary>
        /// Uses the same multi-currency rule as the subtotal, so the discount label matches the
        /// subtotal's currency basis.
        /// </summary>
        private void Guncelle_iskonto_tutari()
        {
            if (l_iskonto_tutari == null) { return; }
            if ((_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SatisSiparisi && _evrakgirisi._evrak.VerilenTeklifMi == false && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisCokluDovizKullan")._GetBoolean == true) ||
                (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SatisProformasi && AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisCokluDovizKullan")._GetBoolean == true))
            {
                l_iskonto_tutari.Text = _evrakgirisi._evrak.GetIskontoTutariDovizli().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
            }
            else
            {
                l_iskonto_tutari.Text = _evrakgirisi._evrak.GetIskontoTutari().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
            }
        }
        /// <summary>
        /// The grand total follows the same multi-currency rule, so it stays consistent with the
        /// subtotal, discount, tax and expense labels.
        /// </summary>
        private void Guncelle_yekun()
        {
            if (l_yekun == null) { return; }
            if ((_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SatisSiparisi && _evrakgirisi._evrak.VerilenTeklifMi == false && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisCokluDovizKullan")._GetBoolean == true) ||
                (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SatisProformasi && AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisCokluDovizKullan")._GetBoolean == true))
            {
                l_yekun.Text = _evrakgirisi._evrak.GetYekunDovizli().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
            }
            else
            {
                l_yekun.Text = _evrakgirisi._evrak.GetYekun().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
            }
        }
        /// <summary>
        /// Incoming, outgoing and difference amounts always use the plain document methods, with no
        /// multi-currency switch.
        /// </summary>
        private void Guncelle_giren_tutar()
        {
            if (l_giren_tutar == null) { return; }
            l_giren_tutar.Text = _evrakgirisi._evrak.GetGirenTutar().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
        }
        private void Guncelle_cikan_tutar()
        {
            if (l_cikan_tutar == null) { return; }
            l_cikan_tutar.Text = _evrakgirisi._evrak.GetCikanTutar().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
        }
        private void Guncelle_fark_tutar()
        {
            if (l_fark == null) { return; }
            l_fark.Text = _evrakgirisi._evrak.GetFarkTutar().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
        }
        /// <summary>
        /// Shows a profit percentage that compares the plain subtotal with the summed cost of the
        /// document lines.
        /// </summary>
        private void Guncelle_karlilik()
        {
            if (l_karlilik_yuzdesi == null) { return; }
            double yuzde;
            // The subtotal is always the plain one, even when the amount labels show converted
            // values.
            double araToplam = _evrakgirisi._evrak.GetAraToplam();
            double maliyetToplam = 0;
            switch (_evrakgirisi._evrak.evraktipi)
            {
                case enum_GenelEvrakTipleri.SatisSiparisi:
                    {
                        foreach (var item in _evrakgirisi._evrak.GetSiparisler())
                        {
                            // The unit cost comes from stock data, using the cost method chosen by
                            // a user parameter. Sales orders and proformas read order lines, while
                            // every other document type reads stock movement lines.
                            double maliyet = Fenvelia.Mikro.Stoklar.StokSqlite.GetStokMaliyet(item.sip_stok_kod, AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiKarlilikGostermeSekli")._GetInt);
                            // When no cost is found, the line's unit price (amount divided by
                            // quantity) is used. That line's cost then equals its amount and adds
                            // no profit.
                            if (maliyet == 0)
                            {
                                {
                                    maliyet = item.sip_tutar / item.sip_miktar;
                                }
                            }
                            maliyetToplam += maliyet * item.sip_miktar;
                        }
                        break;
                    }

                case enum_GenelEvrakTipleri.SatisProformasi:
                    {
                        foreach (var item in _evrakgirisi._evrak.GetSiparisler())
                        {
                            double maliyet = Fenvelia.Mikro.Stoklar.StokSqlite.GetStokMaliyet(item.sip_stok_kod, AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiKarlilikGostermeSekli")._GetInt);
                            if (maliyet == 0)
                            {
                                {
                                    maliyet = item.sip_tutar / item.sip_miktar;
                                }
                            }
                            maliyetToplam += maliyet * item.sip_miktar;
                        }
                        break;
                    }

                default:
                    {
                        foreach (var item in _evrakgirisi._evrak.GetStokHareketleri())
                        {
                            double maliyet = Fenvelia.Mikro.Stoklar.StokSqlite.GetStokMaliyet(item.sth_stok_kod, AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiKarlilikGostermeSekli")._GetInt);
                            if (maliyet == 0)
                            {
                                {
                                    maliyet = item.sth_tutar / item.sth_miktar;
                                }
                            }
                            maliyetToplam += maliyet * item.sth_miktar;
                        }
                        break;
                    }
            }

            // When the total cost is zero, the subtotal is used as the cost, which gives a result
            // of 0%.
            if (maliyetToplam == 0)
            {
                maliyetToplam = araToplam;
            }
            // Example: subtotal 120 and cost 100 give ((120 / 100) - 1) * 100 = 20. This is shown
            // as "%" followed by 20 in the current culture's two-decimal format.
            yuzde = ((araToplam / maliyetToplam) - 1) * 100;
            l_karlilik_yuzdesi.Text = "%" + yuzde.ToString("N2");
        }
        /// <summary>
        /// The tax amount follows the same multi-currency rule as the other amount labels.
        /// </summary>
        private void Guncelle_kdv_tutari()
        {
            if (l_kdv_tutari == null) { return; }
            if ((_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SatisSiparisi && _evrakgirisi._evrak.VerilenTeklifMi == false && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisCokluDovizKullan")._GetBoolean == true) ||
                (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SatisProformasi && AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisCokluDovizKullan")._GetBoolean == true))
            {
                l_kdv_tutari.Text = _evrakgirisi._evrak.GetKdvTutariDovizli().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
            }
            else
            {
                l_kdv_tutari.Text = _evrakgirisi._evrak.GetKdvTutari().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
            }
        }
        /// <summary>
        /// The expense amount follows the same multi-currency rule as the other amount labels.
        /// </summary>
        private void Guncelle_masraf_tutari()
        {
            if (l_masraf_tutari == null) { return; }
            if ((_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SatisSiparisi && _evrakgirisi._evrak.VerilenTeklifMi == false && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisCokluDovizKullan")._GetBoolean == true) ||
                (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SatisProformasi && AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisCokluDovizKullan")._GetBoolean == true))
            {
                l_masraf_tutari.Text = _evrakgirisi._evrak.GetMasrafTutariDovizli().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
            }
            else
            {
                l_masraf_tutari.Text = _evrakgirisi._evrak.GetMasrafTutari().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ParaBirimi + " ";
            }
        }
        private void Guncelle_ortalama_vade()
        {
            if (l_ortalama_vade == null) { return; }
            // The average due date is the document date plus the average number of collection
            // days, shown as day.month.year. For example, a document date of 01.03.2024 plus 30
            // days gives 31.03.2024.
            l_ortalama_vade.Text = _evrakgirisi._evrak.EvrakTarihi.AddDays(_evrakgirisi._evrak.GetTahsilatlarOrtalamaGun()).ToString("dd.MM.yyyy") + " ";
        }

        private void Guncelle_toplam_kilo()
        {
            if (l_toplam_kio == null) { return; }
            // The basket weight is formatted with two decimals in the current culture, followed by
            // " Kg ".
            l_toplam_kio.Text = EvrakSqlite.GetSepetToplamAgirlik(_evrakgirisi._evrak).ToString("N2") + " Kg ";
        }
        private void Guncelle_ortalama_gun()
        {
            if (l_ortalama_gun == null) { return; }
            l_ortalama_gun.Text = _evrakgirisi._evrak.GetTahsilatlarOrtalamaGun().ToString() + " " + AppResource.genel_gun + " ";
        }
        /// <summary>
        /// Shows a row count next to the localized "piece" text.
        /// </summary>
        private void Guncelle_satir_adet()
        {
            if (l_satir_adet == null) { return; }
            // For seal-saving documents, only pallet movements marked as scanned are counted.
            // Every other type shows the number of collection movements.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.MuhurleriKaydet)
            {
                int muhurkapanismi = 0;
                foreach (var item in _evrakgirisi._evrak.GetMuhurPaletHareketleri())
                {
                    if (item.Okutuldu)
                    {
                        muhurkapanismi++;
                    }
                }
                l_satir_adet.Text = muhurkapanismi.ToString() + " " + AppResource.genel_adet + " ";
            }
            else
            {
                l_satir_adet.Text = _evrakgirisi._evrak.GetTahsilatHareketleri().Count.ToString() + " " + AppResource.genel_adet + " ";
            }
        }
        /// <summary>
        /// Maps the save-status picker to a transfer status: index 0 means closed, index 1 means
        /// waiting, and any other index falls back to closed.
        /// </summary>
        private void P_kayit_durumu_SelectedIndexChanged(object sender, EventArgs e)
        {
            enum_EvrakAktarimDurumu yeni_aktarim_durumu = enum_EvrakAktarimDurumu.Kapatildi;
            switch (p_kayit_durumu.SelectedIndex)
            {
                case 0: { yeni_aktarim_durumu = enum_EvrakAktarimDurumu.Kapatildi; break; }
                case 1: { yeni_aktarim_durumu = enum_EvrakAktarimDurumu.Bekliyor; break; }
            }
            // The document is written only when the status actually changes.
            if (_evrakgirisi._evrak.aktarimdurumu != yeni_aktarim_durumu)
            {
                _evrakgirisi._evrak.aktarimdurumu = yeni_aktarim_durumu;
            }
        }
        /// <summary>
        /// Opens a single-select popup listing the share formats. Its codes (pdf, xls, jpg, csv)
        /// are what the selection handler receives.
        /// </summary>
        private void B_paylas_Clicked(object sender, EventArgs e)
        {
            //Paylaş Popupını oluştur
            GenelListSecimiSettings _settings = new GenelListSecimiSettings();
            _settings.secili_kodlar = "";
            _settings.MultiSelect = false;
            _settings.BaslikOzel = AppResource.genel_paylas;
            _settings.liste.Add(new GenelList("pdf", AppResource.genel_pdf_paylas));
            _settings.liste.Add(new GenelList("xls", AppResource.genel_xls_paylas));
            _settings.liste.Add(new GenelList("jpg", AppResource.genel_jpg_paylas));
            _settings.liste.Add(new GenelList("csv", AppResource.genel_csv_paylas));
            // The popup takes 95% of the screen width and height, shows the search box, and hides
            // the item codes.
            _settings.GenislikYuzdesi = 95;
            _settings.YukseklikYuzdesi = 95;
            _settings.AramaGoster = true;
            _settings.KodGoster = false;

            var selector = new Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.GenelListSecimi(_evrakgirisi, _anayapi, _settings);
            // The popup is stored on the entry screen before it is shown. The handlers are
            // attached first, so a selection or cancel is never missed.
            _evrakgirisi.Popup = selector;
            selector.OnItemSelected += Paylas_OnItemSelected;
            selector.OnCancel += _evrakgirisi.Popup_OnCancel;
            selector.Show();
        }
    }
}
