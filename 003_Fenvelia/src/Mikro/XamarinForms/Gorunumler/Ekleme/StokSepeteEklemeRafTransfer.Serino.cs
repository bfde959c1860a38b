/*
 * Handles serial-number entry and quantity calculation for a popup that adds a stock item to a
 * document. SerinoEkle takes the typed serial and rejects it if it already appears on a line of
 * the current document with the same stock code, or in the list collected in this popup. For some
 * outgoing document types it also rejects the serial when the depot holds less than one unit of
 * it. An accepted serial is added to _stok.ekleme_bilgileri.serino_tanimlari, and
 * et_miktar_ayarla_seri_no then sets the quantity from that list. MiktarCevir and MiktarBul scale
 * a quantity by the selected unit's coefficient in opposite directions.
 */
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    public partial class StokSepeteEklemeRafTransfer : PopupGorunumBase
    {
        private void SerinoEkle()
        {
            var eklenecek_seri = new Stoklar.StokSerino.STOK_SERINO_TANIMLARI();
            // The trimmed text is the value used in every duplicate comparison and in the depot
            // stock lookup below.
            eklenecek_seri.chz_serino = e_serino.Text.Trim();

            var ayni_serino_var = false;

            // The lines searched depend on the document type. Sales, purchase and production
            // orders search order lines, an inter-depot order searches its own lines, and any
            // other type searches stock movements. Only lines whose stock code matches _stok are
            // examined.
            if (_evrak.evraktipi == enum_GenelEvrakTipleri.SatisSiparisi || _evrak.evraktipi == enum_GenelEvrakTipleri.AlisSiparisi || _evrak.evraktipi == enum_GenelEvrakTipleri.UretimEmri)
            {
                var siparisler = _evrak.GetSiparisler();
                foreach (var item in siparisler)
                {
                    if (item.sip_stok_kod == _stok.sto_kod)
                    {
                        foreach (var serino in item.stok_serinolari)
                        {
                            if (serino.chz_serino == eklenecek_seri.chz_serino)
                            {
                                ayni_serino_var = true;
                                break;
                            }
                        }
                    }
                    // The inner break leaves only the serial loop, so this check stops the outer
                    // loop once a match has been found.
                    if (ayni_serino_var) break;
                }
            }
            else if (_evrak.evraktipi == enum_GenelEvrakTipleri.Depolararasi_Siparis)
            {
                var liste = _evrak.GetDepolarArasiSiparisHareketleri();
                foreach (var item in liste)
                {
                    if (item.ssip_stok_kod == _stok.sto_kod)
                    {
                        foreach (var serino in item.stok_serinolari)
                        {
                            if (serino.chz_serino == eklenecek_seri.chz_serino)
                            {
                                ayni_serino_var = true;
                                break;
                            }
                        }
                    }
                    if (ayni_serino_var) break;
                }
            }
            else
            {
                var liste = _evrak.GetStokHareketleri();
                foreach (var item in liste)
                {
                    if (item.sth_stok_kod == _stok.sto_kod)
                    {
                        foreach (var serino in item.stok_serinolari)
                        {
                            if (serino.chz_serino == eklenecek_seri.chz_serino)
                            {
                                ayni_serino_var = true;
                                break;
                            }
                        }
                    }
                    if (ayni_serino_var) break;
                }
            }

            // This also covers serials collected in this popup but not yet written to the
            // document. It runs even when a match was already found above.
            foreach (var item in _stok.ekleme_bilgileri.serino_tanimlari)
            {
                if (item.chz_serino == eklenecek_seri.chz_serino)
                {
                    ayni_serino_var = true;
                    break;
                }
            }

            var eksi_oluyor = false;
            // The stock check applies to only six document types, and only when that type's user
            // parameter is true. DepoCikisFisi and Depolararasi_Sevk read the same parameter.
            if (
                       (_evrak.evraktipi == enum_GenelEvrakTipleri.SatisFaturasi && AppBase.KullaniciParametreleri._GetParametre("SatisFaturasiStokEksiyeDusemez")._GetBoolean) ||
                       (_evrak.evraktipi == enum_GenelEvrakTipleri.SarfCikisFisi && AppBase.KullaniciParametreleri._GetParametre("SarfCikisFisiStokEksiyeDusemez")._GetBoolean) ||
                       (_evrak.evraktipi == enum_GenelEvrakTipleri.DepoCikisFisi && AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkteStokEksiyeDusemez")._GetBoolean) ||
                       (_evrak.evraktipi == enum_GenelEvrakTipleri.StokVirmanFisi && AppBase.KullaniciParametreleri._GetParametre("StokVirmanFisindeStokEksiyeDusemez")._GetBoolean) ||
                       (_evrak.evraktipi == enum_GenelEvrakTipleri.Depolararasi_Sevk && AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkteStokEksiyeDusemez")._GetBoolean) ||
                       (_evrak.evraktipi == enum_GenelEvrakTipleri.SatisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiStokEksiyeDusemez")._GetBoolean)
                       )
            {

                // The lookup depot defaults to the document's source depot. When
                // EvrakIcindeStokDepoFarkliOlsun is true, the configured depot number replaces it.
                int islem_depo_no = _evrak.KaynakDepo.dep_no;
                if (AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoFarkliOlsun")._GetBoolean)
                    islem_depo_no = AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoNo")._GetInt;

                // Stock is checked per serial, so a result of 0 means this serial is not held in
                // that depot, and the entry is rejected.
                if (StokSqlite.GetDepoMiktarWithSeriNo(_stok.sto_kod, islem_depo_no, eklenecek_seri.chz_serino) < 1)
                {
                    eksi_oluyor = true;
                }
            }

            // A serial is accepted only when it is not a duplicate and the stock check did not
            // fail. Adding it then recalculates the quantity field from the list.
            if (!ayni_serino_var && !eksi_oluyor)
            {
                _stok.ekleme_bilgileri.serino_tanimlari.Add(eklenecek_seri);
                et_miktar_ayarla_seri_no();

                player.Load("beep_ok.mp3");
                player.Loop = false;

                player.Play();

            }
            else
            {

                // The two failures are reported independently, so a duplicate serial that is also
                // out of stock shows both toasts and plays the error sound twice.
                if (ayni_serino_var)
                {
                    Acr.UserDialogs.UserDialogs.Instance.Toast("Serino listede var!", null);
                    player.Load("beep_error.mp3");
                    player.Loop = false;
                    player.Play();
                }

                if (eksi_oluyor)
                {
                    Acr.UserDialogs.UserDialogs.Instance.Toast(eklenecek_seri.chz_serino + " " + AppResource.evrakgirisi_stok_seviyesi_yeterli_degil, null);
                    player.Load("beep_error.mp3");
                    player.Loop = false;
                    player.Play();
                }

            }
            // The entry box is cleared and refocused on every outcome, so the next serial can be
            // typed or scanned straight away.
            e_serino.Text = "";
            e_serino.Focus();
        }
        /// <summary>
        /// Converts a quantity by the coefficient of the unit chosen in sth_birim_pntr. A positive
        /// coefficient multiplies and a negative one divides by its absolute value. For example,
        /// with coefficient 12, 3 becomes 36, and with -12, 3 becomes 0.25. A pointer outside 1 to
        /// 4 keeps the coefficient at 1, so the value is unchanged.
        /// </summary>
        private double MiktarCevir(double Miktar)
        {
            double Katsayi = 1;
            switch (_stok.ekleme_bilgileri.sth_birim_pntr)
            {
                case 1: Katsayi = _stok.sto_birim1_katsayi; break;
                case 2: Katsayi = _stok.sto_birim2_katsayi; break;
                case 3: Katsayi = _stok.sto_birim3_katsayi; break;
                case 4: Katsayi = _stok.sto_birim4_katsayi; break;
            }

            var islemsel_miktar = Miktar;
            if (Katsayi > 0)
            {
                islemsel_miktar *= Math.Abs(Katsayi);
            }
            else
            {
                islemsel_miktar /= Math.Abs(Katsayi);
            }

            return islemsel_miktar;
        }
        /// <summary>
        /// Sums the ten per-variant quantity boxes into e_miktar.
        /// </summary>
        private void et_miktar_ayarla()
        {
            double miktar = 0;
            double katsayi = 0;

            // A typed comma is turned into a dot before parsing with the invariant culture. A
            // field that fails to parse sets the value to 0, so blank boxes add nothing to the
            // total.
            double.TryParse(e_miktar_renkbeden1.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out katsayi);
            miktar += katsayi;

            double.TryParse(e_miktar_renkbeden2.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out katsayi);
            miktar += katsayi;

            double.TryParse(e_miktar_renkbeden3.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out katsayi);
            miktar += katsayi;

            double.TryParse(e_miktar_renkbeden4.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out katsayi);
            miktar += katsayi;

            double.TryParse(e_miktar_renkbeden5.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out katsayi);
            miktar += katsayi;

            double.TryParse(e_miktar_renkbeden6.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out katsayi);
            miktar += katsayi;

            double.TryParse(e_miktar_renkbeden7.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out katsayi);
            miktar += katsayi;

            double.TryParse(e_miktar_renkbeden8.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out katsayi);
            miktar += katsayi;

            double.TryParse(e_miktar_renkbeden9.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out katsayi);
            miktar += katsayi;


            double.TryParse(e_miktar_renkbeden10.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out katsayi);
            miktar += katsayi;



            // ToString uses the current culture, which may produce a comma decimal separator. It
            // is replaced with a dot to match the invariant parsing above.
            e_miktar.Text = miktar.ToString().Replace(",", ".");

        }
        /// <summary>
        /// With serial tracking each serial counts as one unit, so both the displayed quantity and
        /// ekleme_bilgileri.Miktar equal the number of collected serials. The label then lists the
        /// serials.
        /// </summary>
        private void et_miktar_ayarla_seri_no()
        {
            e_miktar.Text = _stok.ekleme_bilgileri.serino_tanimlari.Count.ToString().Replace(",", ".");
            _stok.ekleme_bilgileri.Miktar = _stok.ekleme_bilgileri.serino_tanimlari.Count;

            string serino_no = "";
            foreach (var item in _stok.ekleme_bilgileri.serino_tanimlari)
            {
                // The separator is added only before the second and later serials, so three
                // serials display as "A, B, C".
                if (serino_no != "") serino_no += ", ";
                serino_no += item.chz_serino;
            }
            l_serino.Text = "Seri no : " + serino_no;
        }
        /// <summary>
        /// Performs the reverse of MiktarCevir. A positive coefficient divides and a negative one
        /// multiplies by its absolute value. For example, 36 with coefficient 12 gives 3, and 0.25
        /// with -12 gives 3.
        /// </summary>
        private double MiktarBul(double miktar)
        {
            double Miktar = miktar;
            double Katsayi = 1;
            switch (_stok.ekleme_bilgileri.sth_birim_pntr)
            {
                case 1: Katsayi = _stok.sto_birim1_katsayi; break;
                case 2: Katsayi = _stok.sto_birim2_katsayi; break;
                case 3: Katsayi = _stok.sto_birim3_katsayi; break;
                case 4: Katsayi = _stok.sto_birim4_katsayi; break;
            }
            if (Katsayi > 0)
            {
                Miktar /= Math.Abs(Katsayi);
            }
            else
            {
                Miktar *= Math.Abs(Katsayi);
            }

            return Miktar;
        }
        /// <summary>
        /// Disposes the current Popup if one exists and clears the reference, then requests a
        /// garbage collection.
        /// </summary>
        private void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();

            Popup = null;
            GC.Collect();
        }
        /// <summary>
        /// Shows a modal alert on the parent page with the given title and text and a single OK
        /// button from the app resources.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

    }
}
