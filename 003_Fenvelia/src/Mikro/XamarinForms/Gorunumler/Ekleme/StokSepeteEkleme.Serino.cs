/*
 * Adds scanned serial numbers to a stock item that is being put into a document's cart, and keeps
 * the quantity fields in step with them. SerinoEkle checks the typed serial against the document's
 * lines for the same stock code and against the item's pending serial list. For some document
 * types it also checks warehouse stock for that serial. It then either appends the serial and
 * refreshes the quantity through et_miktar_ayarla_seri_no, or shows a toast, and it plays a sound
 * in each case. The other methods sum the color/size quantities, convert quantities with the
 * selected unit's coefficient, close the popup and show alerts, all through the state shared by
 * the partial class (_evrak, _stok, player and the entry controls).
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.StokHareket;
using Fenvelia.Mikro.DepolarArasiSiparisler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;

using Plugin.SimpleAudioPlayer;
using Acr.UserDialogs;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    public partial class StokSepeteEkleme : PopupGorunumBase
    {
        void SerinoEkle()
        {
            // The serial is trimmed but not checked for emptiness, so a blank entry is compared
            // and can be added like any other value.
            Stoklar.StokSerino.STOK_SERINO_TANIMLARI _serino = new Stoklar.StokSerino.STOK_SERINO_TANIMLARI()
            {
                chz_serino = e_serino.Text.Trim()
            };

            bool varMi = false;

            #region Firma da Var

            // The document type decides which line list is searched: order, purchase order and
            // quote documents use order lines, consignment orders use inter-warehouse order lines,
            // and every other type uses stock movements. Only lines with the same stock code as
            // _stok are examined.
            if (_evrak.evraktipi == enum_GenelEvrakTipleri.SIPARIS || _evrak.evraktipi == enum_GenelEvrakTipleri.SATIN_ALMA_SIPARISI || _evrak.evraktipi == enum_GenelEvrakTipleri.TEKLIF)
            {
                foreach (var item in _evrak.GetSiparisler())
                {
                    if (item.sip_stok_kod == _stok.sto_kod)
                    {
                        foreach (var sitem in item.stok_serinolari)
                        {
                            if (sitem.chz_serino == _serino.chz_serino)
                            {
                                varMi = true;
                                break;
                            }
                        }
                    }

                    // The inner break only leaves the serial loop, so this check stops the scan
                    // over the remaining lines once a match is found.
                    if (varMi) break;
                }
            }
            else if (_evrak.evraktipi == enum_GenelEvrakTipleri.KONSINYE_SIPARIS)
            {
                foreach (var item in _evrak.GetDepolarArasiSiparisHareketleri())
                {
                    if (item.ssip_stok_kod == _stok.sto_kod)
                    {
                        foreach (var sitem in item.stok_serinolari)
                        {
                            if (sitem.chz_serino == _serino.chz_serino)
                            {
                                varMi = true;
                                break;
                            }
                        }
                    }

                    if (varMi) break;
                }
            }
            else
            {
                foreach (var item in _evrak.GetStokHareketleri())
                {
                    if (item.sth_stok_kod == _stok.sto_kod)
                    {
                        foreach (var sitem in item.stok_serinolari)
                        {
                            if (sitem.chz_serino == _serino.chz_serino)
                            {
                                varMi = true;
                                break;
                            }
                        }
                    }

                    if (varMi) break;
                }
            }
            #endregion
            #region Hareket de var

            // The item's own pending serial list is also searched, because serials added in this
            // popup are not yet on the document. This loop runs even when a document match was
            // already found.
            foreach (var item in _stok.ekleme_bilgileri.serino_tanimlari)
            {
                if (item.chz_serino == _serino.chz_serino)
                {
                    varMi = true;
                    break;
                }
            }
            #endregion eklenmiyecek
            #region Stok Seviyesi
            // This flag is kept apart from varMi so that each failure gets its own message below.
            bool eklenmezCunku_stok_Seviyesi_yetersiz = false;

            // The stock check runs only for these document types, and only when the matching user
            // parameter forbids stock going negative. Consignment issue slips reuse the
            // inter-warehouse transfer parameter.
            if (((_evrak.evraktipi == enum_GenelEvrakTipleri.SATIS && AppBase.KullaniciParametreleri._GetParametre("SatisFaturasiStokEksiyeDusemez")._GetBoolean) ||
            (_evrak.evraktipi == enum_GenelEvrakTipleri.SARF_CIKIS_FISI && AppBase.KullaniciParametreleri._GetParametre("SarfCikisFisiStokEksiyeDusemez")._GetBoolean) ||
            (_evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLAR_ARASI_TRANSFER_FISI && AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkteStokEksiyeDusemez")._GetBoolean) ||
            (_evrak.evraktipi == enum_GenelEvrakTipleri.STOK_VIRMAN_FISI && AppBase.KullaniciParametreleri._GetParametre("StokVirmanFisindeStokEksiyeDusemez")._GetBoolean) ||
            (_evrak.evraktipi == enum_GenelEvrakTipleri.KONSINYE_CIKIS_FISI && AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkteStokEksiyeDusemez")._GetBoolean) ||
            (_evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IRSALIYESI && AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiStokEksiyeDusemez")._GetBoolean)))
            {
                int Depono = _evrak.KaynakDepo.dep_no;

                // The document's source warehouse is used unless the user parameter pins stock
                // lookups to a fixed warehouse number.
                if (AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoFarkliOlsun")._GetBoolean)
                {
                    Depono = AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoNo")._GetInt;
                }

                double Miktar = StokSqlite.GetDepoMiktarWithSeriNo(_stok.sto_kod, Depono, _serino.chz_serino);

                // Each serial stands for one unit, so a quantity below 1 means this serial is not
                // available in that warehouse.
                if (Miktar < 1)
                {
                    eklenmezCunku_stok_Seviyesi_yetersiz = true;
                }
            }
            #endregion
            #region EKLEME
            // Both checks are evaluated before this decision, so when a serial is both a duplicate
            // and out of stock the user gets two toasts and two error beeps.
            if (!varMi && !eklenmezCunku_stok_Seviyesi_yetersiz)
            {
                _stok.ekleme_bilgileri.serino_tanimlari.Add(_serino);
                this.et_miktar_ayarla_seri_no();
                player.Load("beep_ok.mp3");
                player.Loop = false;
                player.Play();
            }
            else
            {
                if (varMi)
                {
                    UserDialogs.Instance.Toast("Serino listede var!");

                    player.Load("beep_error.mp3");
                    player.Loop = false;
                    player.Play();
                }

                if (eklenmezCunku_stok_Seviyesi_yetersiz)
                {
                    UserDialogs.Instance.Toast(_serino.chz_serino + " " + AppResource.evrakgirisi_stok_seviyesi_yeterli_degil);

                    player.Load("beep_error.mp3");
                    player.Loop = false;
                    player.Play();
                }
            }
            #endregion
            // The field is cleared and refocused in every outcome, so the next scan goes into an
            // empty entry.
            e_serino.Text = "";
            e_serino.Focus();
        }

        /// <summary>
        /// Converts a quantity with the coefficient of the unit picked by sth_birim_pntr. A
        /// positive coefficient multiplies and a negative one divides by its absolute value: with
        /// 12, 2 becomes 24; with -12, 24 becomes 2. A pointer outside 1–4 keeps the coefficient at
        /// 1 and leaves the quantity unchanged. A zero coefficient takes the division branch, which
        /// gives infinity or NaN for a double.
        /// </summary>
        double MiktarCevir(double Miktar)
        {
            double breim_katsayi = 1;

            switch (_stok.ekleme_bilgileri.sth_birim_pntr)
            {
                case 1:
                    breim_katsayi = _stok.sto_birim1_katsayi;
                    string birim_ADI = _stok.sto_birim1_ad;
                    break;

                case 2:
                    breim_katsayi = _stok.sto_birim2_katsayi;
                    string birim_ADI2 = _stok.sto_birim2_ad;
                    break;

                case 3:
                    string birim_ADI3 = _stok.sto_birim3_ad;
                    breim_katsayi = _stok.sto_birim3_katsayi;
                    break;

                case 4:
                    string birim_ADI4 = _stok.sto_birim4_ad;
                    breim_katsayi = _stok.sto_birim4_katsayi;
                    break;
            }

            double ANA_MIKTAR = Miktar;

            if (breim_katsayi > 0)
            {
                ANA_MIKTAR = ANA_MIKTAR * Math.Abs(breim_katsayi);
            }
            else
            {
                ANA_MIKTAR = ANA_MIKTAR / Math.Abs(breim_katsayi);
            }

            return ANA_MIKTAR;
        }

        //renk bedenler toplam miktari ana formda
        void et_miktar_ayarla()
        {
            // Empty or non-numeric color/size fields add nothing, so the total is the sum of only
            // the fields that parse.
            double renk_bedenler_toplam = 0;
            double miktar = 0;

            // Commas are turned into dots and parsed with the invariant culture. A field that does
            // not parse adds 0, because TryParse sets the out value to 0 on failure.
            double.TryParse(e_miktar_renkbeden1.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out miktar);
            renk_bedenler_toplam += miktar;

            double.TryParse(e_miktar_renkbeden2.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out miktar);
            renk_bedenler_toplam += miktar;

            double.TryParse(e_miktar_renkbeden3.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out miktar);
            renk_bedenler_toplam += miktar;

            double.TryParse(e_miktar_renkbeden4.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out miktar);
            renk_bedenler_toplam += miktar;

            double.TryParse(e_miktar_renkbeden5.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out miktar);
            renk_bedenler_toplam += miktar;

            double.TryParse(e_miktar_renkbeden6.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out miktar);
            renk_bedenler_toplam += miktar;

            double.TryParse(e_miktar_renkbeden7.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out miktar);
            renk_bedenler_toplam += miktar;

            double.TryParse(e_miktar_renkbeden8.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out miktar);
            renk_bedenler_toplam += miktar;

            double.TryParse(e_miktar_renkbeden9.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out miktar);
            renk_bedenler_toplam += miktar;

            double.TryParse(e_miktar_renkbeden10.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out miktar);
            renk_bedenler_toplam += miktar;

            // ToString uses the current culture, so any decimal comma is turned into a dot to
            // match the format the fields are parsed with.
            e_miktar.Text = renk_bedenler_toplam.ToString().Replace(",", ".");
        }

        /// <summary>
        /// Called after each serial is added. It makes the quantity equal to the number of serials,
        /// since every serial counts as one unit.
        /// </summary>
        void et_miktar_ayarla_seri_no()
        {
            e_miktar.Text = _stok.ekleme_bilgileri.serino_tanimlari.Count.ToString().Replace(",", ".");

            // The count is stored in ekleme_bilgileri as well as shown, so the item's saved
            // quantity follows the serial list.
            _stok.ekleme_bilgileri.Miktar = _stok.ekleme_bilgileri.serino_tanimlari.Count;

            // Builds a comma-separated list; the separator is added only before the second and
            // later entries, so three serials show as "A, B, C".
            string seri = "";
            foreach (var item in _stok.ekleme_bilgileri.serino_tanimlari)
            {
                if (seri != "")
                    seri += ", ";

                seri += item.chz_serino;
            }

            l_serino.Text = "Seri no : " + seri;
        }

        /// <summary>
        /// Does the reverse of MiktarCevir: a positive coefficient divides and a negative one
        /// multiplies by its absolute value. With 12, 24 becomes 2; with -12, 2 becomes 24. A
        /// pointer outside 1–4 leaves the quantity unchanged, and a zero coefficient multiplies to
        /// 0.
        /// </summary>
        double MiktarBul(double miktar)
        {
            double ANA_MIKTAR = miktar;
            double breim_katsayi = 1;

            switch (_stok.ekleme_bilgileri.sth_birim_pntr)
            {
                case 1:
                    breim_katsayi = _stok.sto_birim1_katsayi;
                    break;

                case 2:
                    breim_katsayi = _stok.sto_birim2_katsayi;
                    break;

                case 3:
                    breim_katsayi = _stok.sto_birim3_katsayi;
                    break;

                case 4:
                    breim_katsayi = _stok.sto_birim4_katsayi;
                    break;
            }

            if (breim_katsayi > 0)
            {
                ANA_MIKTAR = ANA_MIKTAR / Math.Abs(breim_katsayi);
            }
            else
            {
                ANA_MIKTAR = ANA_MIKTAR * Math.Abs(breim_katsayi);
            }

            return ANA_MIKTAR;
        }

        void Popup_OnCancel()
        {
            // The null-conditional call lets this run when no popup is open, and setting the field
            // to null makes later calls do nothing.
            Popup?.Dispose();
            Popup = null;
            // A full garbage collection is forced right after the popup is released.
            GC.Collect();
        }

        public void HataGoster(string baslik, string text)
        {
            // The alert is shown on the parent page with the localized OK text. Its task is not
            // awaited, so this method returns before the user dismisses the dialog.
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
    }
}
