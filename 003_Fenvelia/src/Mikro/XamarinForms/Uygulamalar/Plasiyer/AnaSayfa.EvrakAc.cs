/*
 * Builds a new document of the chosen type, fills in defaults from the user parameters and, when a
 * customer code is given, checks the customer and binds it to the document. It then looks for an
 * autosaved XML draft for the same company, user and document type. If the user accepts the draft,
 * it replaces the freshly built document, and for drafts that fulfil orders the order quantities
 * are reloaded from the local SQLite SIPARISLER table. If the user declines, the draft file is
 * deleted. Every path ends in the one-argument overload, which pushes an EvrakGirisi page.
 */
using System;
using System.Data;
using System.IO;

using Mono.Data.Sqlite;

using Xamarin.Forms;

using Acr.UserDialogs;
using FFImageLoading;
using FFImageLoading.Forms;
using Xamarin.Essentials;

using CarouselView.FormsPlugin.Abstractions;

using Fenvelia.Mikro;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Kurlar;
// using Fenvelia.Mikro.Reports; (names no namespace of the tree)
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.Stoklar;

// using Fenvelia.Mikro.Stoklar.BarKodlar; (names no namespace of the tree)
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
// using Fenvelia.Mikro.XamarinForms.Controller; (names no namespace of the tree)
using Fenvelia.Mikro.XamarinForms.Sayfalar;
// using Fenvelia.Mikro.XamarinForms.Utilities; (names no namespace of the tree)
// using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer.AktarimZamanlariSayfalari; (names no namespace of the tree)
// using Fenvelia.Mikro.Configuration; (names no namespace of the tree)
using Fenvelia.Mikro.Database;
// using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer.DokumanSayfalari; (names no namespace of the tree)
// using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer.EvrakSecimSayfalari; (names no namespace of the tree)
// using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer.RaporSayfalari; (names no namespace of the tree)

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    public partial class AnaSayfa : ContentPage
    {
        /// <summary>
        /// Inside EvrakDetayAc, the parameters with these same names hide these fields, so that
        /// method neither reads nor sets them.
        /// </summary>
        bool SatisKontrolluIadeAlisFaturasiMi;
        bool RafTransferiMi;

        

        /// <summary>
        /// An empty cari_kodu skips customer binding, and an ozel_adres_no of -1 keeps the
        /// customer's own shipping address. Being async void, callers cannot await it or catch its
        /// exceptions.
        /// </summary>
        async void EvrakDetayAc(enum_GenelEvrakTipleri Secenek, string cari_kodu, int ozel_adres_no, bool VerilenTeklifMi, bool SatisKontrolluIadeAlisFaturasiMi, bool RafTransferiMi)
        {
            Evrak evrak = YeniGenelEvrakOlustur(Secenek,0,0,0, VerilenTeklifMi, SatisKontrolluIadeAlisFaturasiMi, RafTransferiMi);

            if (evrak.VerilenTeklifMi)
            {
                // For offers, these two offer-specific parameters take the place of the order
                // settings the document got when it was created.
                evrak.Parametreler.SiparisCagrilabilir_fl = AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiVerilenTeklifCagrilabilir")._GetBoolean;
                evrak.Parametreler.CariKilitliIseSiparisAlma = AppBase.KullaniciParametreleri._GetParametre("CariKilitliIseTeklifVerme")._GetBoolean;
            }

            // Only SAFAKTANSATIS documents take the TacirKart and PashaBank defaults, each from
            // its own user parameter.
            if (evrak.evraktipi == enum_GenelEvrakTipleri.SAFAKTANSATIS)
            {
                evrak.TacirKart = AppBase.KullaniciParametreleri._GetParametre("TacirKartVarsayilanAktif")._GetBoolean;
            }
            if (evrak.evraktipi == enum_GenelEvrakTipleri.SAFAKTANSATIS)
            {
                evrak.PashaBank = AppBase.KullaniciParametreleri._GetParametre("PashaBankVarsayilanAktif")._GetBoolean;
            }

            // Only the empty string skips this block; a null code is not equal to "" and still
            // enters it.
            if (cari_kodu != "")
            {
                bool personelKodu = false;
                // The lookup gets true together with the CariPersonelKodu parameter only when
                // TemsilciCariKartMiAdresMi equals exactly 1.
                if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1)
                    personelKodu = true;
                Cari _cari = CariSqlite.GetCariByCariKod(cari_kodu, personelKodu, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
                enum_evrak_cari_secilebilir_sonuc secilebilir = evrak.IsCariSecilebilir(_cari);
                // The e-invoice series is set before the blocking check, so a customer that is
                // then rejected still leaves the document on that series.
                if (evrak.evraktipi == enum_GenelEvrakTipleri.SAFAKTANSATIS && AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean && CariSqlite.GetEFaturaCarisiMi(_cari.cari_kod))
                {
                    evrak.SetEvrakNoSeri(AppBase.KullaniciParametreleri._GetParametre("EFaturaEvrakSeri")._GetString);
                    if (AppBase.KullaniciParametreleri._GetParametre("EFaturaCarilerineFaturaKesilemez")._GetBoolean)
                    {
                        // Overriding the result sends this customer down the error path below,
                        // even when IsCariSecilebilir allowed it.
                        secilebilir = enum_evrak_cari_secilebilir_sonuc.PARAMETRELER_GEREGI_SECILEMIYOR;
                    }
                }
                // SATIS documents for e-waybill customers switch to the e-waybill series, and
                // there is no matching blocking rule.
                if (evrak.evraktipi == enum_GenelEvrakTipleri.SATIS && AppBase.KullaniciParametreleri._GetParametre("EIrsaliyeAktif")._GetBoolean && CariSqlite.GetEIrsaliyeCarisiMi(_cari.cari_kod))
                {
                    evrak.SetEvrakNoSeri(AppBase.KullaniciParametreleri._GetParametre("EIrsaliyeEvrakSeri")._GetString);
                }
                // A customer that is not selectable is never bound. The error is shown, but the
                // document still opens later without a customer.
                if (secilebilir == enum_evrak_cari_secilebilir_sonuc.SECILEBILIR)
                {
                    int cha_odemeplan_no = _cari.cari_odemeplan_no;
                    string temsilci_kodu = evrak.TemsilciKodu;
                    // By default the representative already on the document is kept; this
                    // parameter replaces it with the one on the customer card.
                    if (AppBase.KullaniciParametreleri._GetParametre("EvrakGirisindeTemsilciKodunuCariKarttanOku")._GetBoolean)
                    {
                        temsilci_kodu = _cari.cari_temsilci_kodu;
                    }
                    FiyatListesi fiyatListesi = FiyatListesiSqlite.GetFiyatListesi(_cari.cari_satis_fk);
                    //Cari calistigi kur
                    int kurId = _cari.cari_doviz_cinsi;
                    Kur kur = new Kur();
                    // A currency id of 0 keeps the empty Kur. Any other id loads the rate using
                    // the DovizFiyatNo price number.
                    if (kurId != 0)
                    {
                        kur = KurSqlite.GetKur(kurId, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
                    }
                    evrak.SetCari(_cari, _cari.cari_sevk_adres_no, cha_odemeplan_no, temsilci_kodu, fiyatListesi, kurId, kur);
                }
                else
                {
                    HataGoster(AppResource.genel_hata, EnumUtility.EnumToLocalizedString(secilebilir));
                }
                // The address override is applied whether or not the customer was bound above.
                if (ozel_adres_no != -1)
                {
                    evrak.SetSevkAdresNo(ozel_adres_no);
                }
            }

            string i = ((int)Secenek).ToString();

            // For example, company F, user U and a type whose enum value is 3 give "F_U_3.xml",
            // which the next line turns into a full platform path.
            string autosavefilename = AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + i + ".xml";

            autosavefilename = AppBase.FenveliaPlatformTools.GetFileNameWithPath(autosavefilename);


            if (File.Exists(autosavefilename))
            {
                var evetSecenegi = await DisplayAlert(AppResource.genel_uyari, AppResource.genel_kayit_edilmemis_evrak_bulundu, AppResource.genel_evet, AppResource.genel_vazgec);
                if (evetSecenegi)
                {
                    try
                    {
                        // Reading the draft replaces the document built above, so the defaults and
                        // customer binding set earlier are discarded for the saved state.
                        FileStream fileStream = new FileStream(autosavefilename, FileMode.Open);
                        evrak = Evrak.ReadFromStream(fileStream);
                        fileStream.Close();
                        fileStream.Dispose();
                        fileStream = null;
                        if (evrak.sipariskarsilamami)
                        {
                            //Kalan Miktarı Güncelle
                            SqliteCommand cmd;
                            // Data versions above 15 find order rows by sip_Guid, older ones by
                            // sip_RECno. Each branch reuses one command and only changes its
                            // parameter value per order.
                            if (AppBase.MikroVersiyonu > 15)
                            {
                                cmd = new SqliteCommand("SELECT sip_miktar FROM SIPARISLER WHERE sip_Guid=@sip_Guid", AppBase.GetDbConnectionSync());
                                cmd.Parameters.Add("@sip_Guid", DbType.Guid);
                                foreach (SIPARISLER siparis in evrak.GetSiparisler())
                                {
                                    cmd.Parameters[0].Value = siparis.sip_Guid;
                                    // If no row matches, ExecuteScalar gives null and the cast
                                    // throws. The empty catch then absorbs it, and the document
                                    // opens with the quantities updated so far.
                                    siparis.sip_miktar = (double)cmd.ExecuteScalar();
                                }
                                cmd.Dispose();
                                cmd = null;
                            }
                            else
                            {
                                cmd = new SqliteCommand("SELECT sip_miktar FROM SIPARISLER WHERE sip_RECno=@sip_RECno", AppBase.GetDbConnectionSync());
                                cmd.Parameters.Add("@sip_RECno", DbType.Int32);
                                foreach (SIPARISLER siparis in evrak.GetSiparisler())
                                {
                                    cmd.Parameters[0].Value = siparis.sip_RECno;
                                    siparis.sip_miktar = (double)cmd.ExecuteScalar();
                                }
                                cmd.Dispose();
                                cmd = null;
                            }
                        }
                    }
                    catch
                    {

                    }
                    // This opens the loaded draft, or the fresh document if reading failed before
                    // the assignment.
                    EvrakDetayAc(evrak);
                }
                else
                {
                    // Declining throws the draft away; any error while deleting is ignored and the
                    // fresh document opens.
                    try
                    {
                        if (File.Exists(autosavefilename))
                        {
                            File.Delete(autosavefilename);
                        }
                    }
                    catch
                    {

                    }

                    EvrakDetayAc(evrak);
                }
            }
            else
            {
                EvrakDetayAc(evrak);
            }
        }
        /// <summary>
        /// The page is pushed without animation, and the push is not awaited, so this returns
        /// before navigation completes.
        /// </summary>
        void EvrakDetayAc(Evrak evrak)
        {
            EvrakGirisi detayEvrak = new EvrakGirisi(evrak);
            Navigation.PushAsync(detayEvrak, false);
        }
    }
}
