/*
 * Runs every pre-save check on the document in _evrakgirisi._evrak. Each check compares the
 * document with a user parameter read from AppBase.KullaniciParametreleri and, only when no check
 * has failed, the method calls EvrakKaydet. The checks never stop early: each failure sets Devam
 * to false and overwrites HataMesaji, so the message the user sees comes from the last failing
 * check in source order. The checks cover order-fulfilment restrictions, locking, required account
 * and closing codes, an empty basket, credit limits (which read overdue collections through
 * CariSqlite), minimum totals, required header and e-dispatch fields, field lengths, minimum sales
 * prices taken from a price list, seal scans and a payment status. On failure, the loading
 * indicator is hidden and the error is shown through _evrakgirisi.HataGoster on the main thread.
 */
using Fenvelia.Mikro.CariHesaplar.CariEkstresi;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Evraklar;
using Acr.UserDialogs;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class EvrakGirisiKayit : ContentView
    {
        /// <summary>
        /// The method has no await, so every check runs in one synchronous pass on the calling
        /// thread before the outcome is decided, including the database reads for overdue
        /// collections and price lists. It returns nothing. The caller sees either the error dialog
        /// or whatever EvrakKaydet does.
        /// </summary>
        public async void EvrakKayitOncesi()
        {
            // Holds the message of the most recent failing check. Every failure overwrites it, so
            // when several checks fail only the last one reaches the user. Example: for a locked
            // document with an empty basket, the lock check writes its message first and the later
            // empty-basket check replaces it.
            string HataMesaji = "";
            // Starts true. Failing checks only ever set it to false, except in the dispatch-order
            // block near the end, which sets it back to true. This flag alone decides whether
            // EvrakKaydet runs.
            Boolean Devam = true;
            // Per-type gate for documents entered outside order fulfilment. Each of the six listed
            // types has its own user parameter. When that parameter is on and sipariskarsilamami
            // is false, the save is refused with one shared message. Types without a case here are
            // never restricted by this switch.
            switch (_evrakgirisi._evrak.evraktipi)
            {
                // Sales invoice, governed by its own parameter.
                case enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_FATURASI:
                    // _GetBoolean on the named parameter decides whether the restriction applies
                    // at all. With it off, every sales invoice passes this step whatever
                    // sipariskarsilamami holds.
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDisindaSatisFaturasiGirilemez")._GetBoolean)
                    {
                        // sipariskarsilamami marks the document as fulfilling an order. Only a
                        // false value fails, and only while the parameter above is on.
                        if (!_evrakgirisi._evrak.sipariskarsilamami)
                        {
                            // Every case of this switch uses this same resource message, so the
                            // user can't tell from the text which document type's parameter
                            // refused the save.
                            HataMesaji = AppResource.evrakgirisi_siparis_karsilama_disi_giris_yapilamaz;
                            Devam = false;
                        }
                    }
                    break;

                // Sales dispatch note: the same rule, driven by its own parameter.
                case enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI:
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDisindaSatisIrsaliyesiGirilemez")._GetBoolean)
                    {
                        if (!_evrakgirisi._evrak.sipariskarsilamami)
                        {
                            HataMesaji = AppResource.evrakgirisi_siparis_karsilama_disi_giris_yapilamaz;
                            Devam = false;
                        }
                    }
                    break;

                // Purchase invoice: the same rule under the purchase invoice parameter.
                case enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_FATURASI:
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDisindaAlisFaturasiGirilemez")._GetBoolean)
                    {
                        if (!_evrakgirisi._evrak.sipariskarsilamami)
                        {
                            HataMesaji = AppResource.evrakgirisi_siparis_karsilama_disi_giris_yapilamaz;
                            Devam = false;
                        }
                    }
                    break;

                // Purchase dispatch note: the same rule with its own parameter name.
                case enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI:
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDisindaAlisIrsaliyesiGirilemez")._GetBoolean)
                    {
                        if (!_evrakgirisi._evrak.sipariskarsilamami)
                        {
                            HataMesaji = AppResource.evrakgirisi_siparis_karsilama_disi_giris_yapilamaz;
                            Devam = false;
                        }
                    }
                    break;

                // Inter-warehouse shipment: the same rule, separately switchable.
                case enum_GenelEvrakTipleri.EVRAK_TIP_DEPOLARARASI_SEVK:
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDisindaDepolarArasiSevkGirilemez")._GetBoolean)
                    {
                        if (!_evrakgirisi._evrak.sipariskarsilamami)
                        {
                            HataMesaji = AppResource.evrakgirisi_siparis_karsilama_disi_giris_yapilamaz;
                            Devam = false;
                        }
                    }
                    break;

                // Inter-warehouse transport: the last case of this switch, with the same rule and
                // its own parameter.
                case enum_GenelEvrakTipleri.EVRAK_TIP_DEPOLARARASI_NAKLIYE:
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDisindaDepolarArasiNakliyeGirilemez")._GetBoolean)
                    {
                        if (!_evrakgirisi._evrak.sipariskarsilamami)
                        {
                            HataMesaji = AppResource.evrakgirisi_siparis_karsilama_disi_giris_yapilamaz;
                            Devam = false;
                        }
                    }
                    break;
            }
            // A locked document can't be saved whatever its type and whatever the parameters say.
            // Any later failing check still replaces this message, but Devam stays false, so the
            // save is refused either way unless the dispatch-order reset near the end applies.
            if (_evrakgirisi._evrak.evrakkilitli)
            {
                HataMesaji = AppResource.evrakgirisi_kilitli_evrak_kayit_edilemez;
                Devam = false;
            }
            // Count-result entry: an account is required only when
            // SayimSonuclariGirisFisiCariKoduYaz is on.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SAYIMSONUCLARIGIRIS)
            {
                // An empty cari_kod string means no account is chosen. With the parameter off, a
                // count document without an account passes this check.
                if (AppBase.KullaniciParametreleri._GetParametre("SayimSonuclariGirisFisiCariKoduYaz")._GetBoolean && _evrakgirisi._evrak.cari.cari_kod == "")
                {
                    HataMesaji = AppResource.genel_cari_secimi_yapmadiniz;
                    Devam = false;
                }
            }
            // For these thirteen types, an account must be selected when the closing type is
            // KS_KapamakWS. Types outside this list never need an account at this point.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALINANSIPARIS || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SIPARISIADE || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_FATURASI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALINANIRSALIYE || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALINANIADEIRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALINANPROFORMASIPARIS || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_FATURASI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_MUSTERIIADE_FATURASI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_MUSTERIIADE_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_TAHSILAT_MAKBUZU || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ODEME_MAKBUZU)
            {
                // Both conditions must hold. With any other closing type an empty account code
                // passes here, and the closing-account check below takes over for the types it
                // lists.
                if (_evrakgirisi._evrak.cari.cari_kod == "" && _evrakgirisi._evrak.kapamasekli == enum_KapamaSekli.KS_KapamakWS)
                {
                    // A resource message: the account must be selected.
                    HataMesaji = AppResource.evrakgirisi_cari_hesap_secilmek_zorunda;
                    Devam = false;
                }
            }
            // All eight types here are also in the list above. For them the two checks split on
            // kapamasekli: KS_KapamakWS demands an account, and any other closing type demands a
            // closing-account code. Example: a sales invoice whose closing type is not
            // KS_KapamakWS, with an empty kapamahesapkodu, fails here even when an account is
            // selected.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_FATURASI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_MUSTERIIADE_FATURASI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_MUSTERIIADE_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_FATURASI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_TAHSILAT_MAKBUZU || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ODEME_MAKBUZU)
            {
                // An empty kapamahesapkodu fails only when the closing type is something other
                // than KS_KapamakWS.
                if (_evrakgirisi._evrak.kapamahesapkodu == "" && _evrakgirisi._evrak.kapamasekli != enum_KapamaSekli.KS_KapamakWS)
                {
                    HataMesaji = AppResource.evrakgirisi_kapama_kodu_secilmek_zorunda;
                    Devam = false;
                }
            }
            // Empty-basket check. The save is refused only if all ten line collections are empty
            // and ZiyaretBitirAktif returns false. A single line in any collection, or an active
            // visit-end state, lets the document through. Because of &&, evaluation stops at the
            // first non-empty collection, so the later Get calls don't run in that case.
            if (_evrakgirisi._evrak.GetDepolarArasiSiparisHareketleri().Count == 0 && _evrakgirisi._evrak.GetGenelCariHesapHareketleri().Count == 0 && _evrakgirisi._evrak.GetHizmetHareketleri().Count == 0 && _evrakgirisi._evrak.GetSiparisler().Count == 0 && _evrakgirisi._evrak.GetStokHareketleri().Count == 0 && _evrakgirisi._evrak.GetTahsilatHareketleri().Count == 0 && _evrakgirisi._evrak.GetSayimSonuclariHareketleri().Count == 0 && _evrakgirisi._evrak.GetEtiketBasHareketleri().Count == 0 && _evrakgirisi._evrak.GetSatinalmaTalepleriHareketleri().Count == 0 && _evrakgirisi._evrak.GetIadeTalepleriHareketleri().Count == 0 && !_evrakgirisi.ZiyaretBitirAktif())
            {
                // This message is often the one shown, because it overwrites any message written
                // by the earlier checks.
                HataMesaji = AppResource.evrakgirisi_sepete_urun_eklemeden_kayit_yapilmaz;
                Devam = false;
            }
            // Credit checks run only for accounts with a non-zero defined credit amount. With
            // zero, no credit limit is checked at all, whatever the credit parameters say.
            if (_evrakgirisi._evrak.Parametreler.CariTanimliKrediTutari != 0)
            {
                // && binds tighter than ||, so this condition has four alternatives: a received
                // order unless AlinanSiparisteKrediKontroluYapma is on; a sales invoice, but only
                // when the closing type is KS_KapamakWS; a proforma received order unless its own
                // opt-out parameter is on; and a sales dispatch note always. Every other type
                // skips all credit checks.
                if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALINANSIPARIS && !AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisteKrediKontroluYapma")._GetBoolean ||
                     _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_FATURASI && _evrakgirisi._evrak.kapamasekli == enum_KapamaSekli.KS_KapamakWS ||
                     _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALINANPROFORMASIPARIS && !AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisteKrediKontroluYapma")._GetBoolean ||
                     _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
                {
                    // EvrakKayitKrediKontroluYap is the master switch for the remaining-credit
                    // comparison just below.
                    if (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitKrediKontroluYap")._GetBoolean)
                    {
                        // GetYekun gives the document total, which is compared with
                        // CariKalanKredisi from Parametreler. The comparison is strict. Example: a
                        // total of 1,200 against remaining credit of 1,000 fails, while a total of
                        // exactly 1,000 passes.
                        if (_evrakgirisi._evrak.GetYekun() > _evrakgirisi._evrak.Parametreler.CariKalanKredisi)
                        {
                            // A resource message: the account's credit is not enough.
                            HataMesaji = AppResource.evrakgirisi_cari_kredisi_yeterli_degil;
                            Devam = false;
                        }
                    }
                    // The same master switch is read again. It gates the two ratio-based checks
                    // that follow, so turning it off disables all three credit comparisons
                    // together.
                    if (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitKrediKontroluYap")._GetBoolean)
                    {
                        // A ratio of exactly 100 skips the overdue-debt check. Any other value,
                        // including 0 or values above 100, runs it.
                        if (AppBase.KullaniciParametreleri._GetParametre("NakiteDonenBorcunKrediLimitineOrani")._GetInt != 100)
                        {
                            // The allowed overdue amount is the defined credit scaled by the ratio
                            // as a percentage. Example: credit 10,000 and ratio 40 give 10,000 /
                            // 100 * 40 = 4,000. A ratio of 0 gives 0, so any positive overdue sum
                            // fails.
                            double nakTutar = _evrakgirisi._evrak.Parametreler.CariTanimliKrediTutari / 100 * AppBase.KullaniciParametreleri._GetParametre("NakiteDonenBorcunKrediLimitineOrani")._GetInt;
                            // Running total of collections already due, starting from zero.
                            double Tutar = 0;
                            // CariSqlite supplies the pending collections for the document's
                            // account, keyed by its cari_kod and the balance held in Parametreler.
                            // The remaining arguments are fixed values for this call.
                            var eks = CariSqlite.GetYapilacakTahsilatlar(_evrakgirisi._evrak.cari.cari_kod, _evrakgirisi._evrak.Parametreler.CariBakiye, -1, -1, -1, false, "", false, "");
                            // Each CariEkstre entry adds to the total only when its due date has
                            // arrived.
                            foreach (CariEkstre item in eks)
                            {
                                // The comparison is with today at 00:00, built from today's year,
                                // month and day. Entries due on earlier days count. An entry dated
                                // today counts only if its time part is midnight. Future entries
                                // are ignored.
                                if (item.VadeTarihi <= new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day))
                                {
                                    // cha_meblag is added as it is, with no sign or currency
                                    // conversion applied here.
                                    Tutar = Tutar + item.cha_meblag;
                                }
                            }
                            // A strictly greater total fails. With an allowance of 4,000, an
                            // overdue total of 4,000 passes and 4,000.01 fails.
                            if (Tutar > nakTutar)
                            {
                                // Both amounts use the "N" format under tr-TR culture, so 4500
                                // becomes 4.500,00, followed by a space and the symbol of the main
                                // currency AppBase._ana_doviz_cinsi rather than the document's own
                                // currency.
                                HataMesaji = string.Format(AppResource.evrakgirisi_carinin_nakite_donen_borcu_var, Tutar.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, nakTutar.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol);
                                Devam = false;
                            }
                        }
                        // The second ratio check tests the balance plus this document. It is again
                        // skipped only when the ratio is exactly 100, and it runs whether or not
                        // the overdue check above failed.
                        if (AppBase.KullaniciParametreleri._GetParametre("CariHesapBakiyesininKrediLimitineOrani")._GetInt != 100)
                        {
                            // The allowed balance is the defined credit scaled by
                            // CariHesapBakiyesininKrediLimitineOrani as a percentage. Example:
                            // credit 10,000 at 80 gives 8,000.
                            double cariKrediTutari = _evrakgirisi._evrak.Parametreler.CariTanimliKrediTutari / 100 * AppBase.KullaniciParametreleri._GetParametre("CariHesapBakiyesininKrediLimitineOrani")._GetInt;
                            // The projected balance after saving is the current CariBakiye plus
                            // this document's total. Example: a balance of 7,000 plus a total of
                            // 1,500 gives 8,500.
                            double cariTutari = _evrakgirisi._evrak.Parametreler.CariBakiye + _evrakgirisi._evrak.GetYekun();
                            // With the numbers above, 8,500 > 8,000, so the save is refused. A
                            // total of 1,000 would give exactly 8,000 and pass.
                            if (cariTutari > cariKrediTutari)
                            {
                                // Formatted the same way as the overdue message: tr-TR "N" format
                                // plus the main currency symbol for both the projected balance and
                                // the allowed limit.
                                HataMesaji = string.Format(AppResource.evrakgirisi_cari_bakiyesi_uygun_degil, cariTutari.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, cariKrediTutari.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol);
                                Devam = false;
                            }
                        }
                    }
                }
            }
            // Minimum-total checks per type. Each one compares GetYekun with a type-specific
            // parameter and fails when the total is strictly below it. A minimum of 0 lets any
            // non-negative total through.
            switch (_evrakgirisi._evrak.evraktipi)
            {
                case enum_GenelEvrakTipleri.EVRAK_TIP_ALINANSIPARIS:
                    // Received orders pick one of two minimums. VerilenTeklifMi selects the
                    // given-offer minimum; otherwise the received-order minimum applies. Example:
                    // with the order minimum at 500, a total of 499.99 fails and 500 passes.
                    if (_evrakgirisi._evrak.GetYekun() < (_evrakgirisi._evrak.VerilenTeklifMi ? AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumVerilenTeklifTutari")._GetDouble : AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumAlinanSiparisTutari")._GetDouble))
                    {
                        // The message argument joins the minimum, as a double, to the document
                        // currency symbol by string concatenation. A minimum of 500 therefore
                        // shows as 500 directly followed by the symbol, with no space and no "N"
                        // formatting, unlike the credit messages. The symbol comes from the
                        // document's own dovizcinsi.
                        HataMesaji = string.Format(AppResource.evrakgirisi_evrak_tutari_uygun_degil, ((_evrakgirisi._evrak.VerilenTeklifMi ? AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumVerilenTeklifTutari")._GetDouble : AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumAlinanSiparisTutari")._GetDouble) + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_evrakgirisi._evrak.dovizcinsi).Kur_sembol).ToString());
                        Devam = false;
                    }
                    break;

                // Proforma received order, checked against its own minimum parameter.
                case enum_GenelEvrakTipleri.EVRAK_TIP_ALINANPROFORMASIPARIS:
                    if (_evrakgirisi._evrak.GetYekun() < AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumProformaSiparisTutari")._GetDouble)
                    {
                        HataMesaji = string.Format(AppResource.evrakgirisi_evrak_tutari_uygun_degil, (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumProformaSiparisTutari")._GetDouble + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_evrakgirisi._evrak.dovizcinsi).Kur_sembol).ToString());
                        Devam = false;
                    }
                    break;

                // Sales invoice, checked against its own minimum.
                case enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_FATURASI:
                    if (_evrakgirisi._evrak.GetYekun() < AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumSatisFaturasiTutari")._GetDouble)
                    {
                        HataMesaji = string.Format(AppResource.evrakgirisi_evrak_tutari_uygun_degil, (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumSatisFaturasiTutari")._GetDouble + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_evrakgirisi._evrak.dovizcinsi).Kur_sembol).ToString());
                        Devam = false;
                    }
                    break;

                // Sales dispatch note, checked against its own minimum.
                case enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI:
                    if (_evrakgirisi._evrak.GetYekun() < AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumSatisIrsaliyesiTutari")._GetDouble)
                    {
                        HataMesaji = string.Format(AppResource.evrakgirisi_evrak_tutari_uygun_degil, (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumSatisIrsaliyesiTutari")._GetDouble + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_evrakgirisi._evrak.dovizcinsi).Kur_sembol).ToString());
                        Devam = false;
                    }
                    break;

                // Collection receipt, checked against EvrakKayitMinimumTahsilatMakbuzuTutari.
                case enum_GenelEvrakTipleri.EVRAK_TIP_TAHSILAT_MAKBUZU:
                    if (_evrakgirisi._evrak.GetYekun() < AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumTahsilatMakbuzuTutari")._GetDouble)
                    {
                        HataMesaji = string.Format(AppResource.evrakgirisi_evrak_tutari_uygun_degil, (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumTahsilatMakbuzuTutari")._GetDouble + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_evrakgirisi._evrak.dovizcinsi).Kur_sembol).ToString());
                        Devam = false;
                    }
                    break;

                case enum_GenelEvrakTipleri.EVRAK_TIP_ODEME_MAKBUZU:
                    // The payment receipt reads the same EvrakKayitMinimumTahsilatMakbuzuTutari
                    // parameter as the collection receipt, so one setting sets the minimum for
                    // both receipt types.
                    if (_evrakgirisi._evrak.GetYekun() < AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumTahsilatMakbuzuTutari")._GetDouble)
                    {
                        HataMesaji = string.Format(AppResource.evrakgirisi_evrak_tutari_uygun_degil, (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumTahsilatMakbuzuTutari")._GetDouble + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_evrakgirisi._evrak.dovizcinsi).Kur_sembol).ToString());
                        Devam = false;
                    }
                    break;

                // Inter-warehouse order, checked against its own minimum.
                case enum_GenelEvrakTipleri.EVRAK_TIP_DEPOLARARASI_SIPARIS:
                    if (_evrakgirisi._evrak.GetYekun() < AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumDepolarArasiSiparisTutari")._GetDouble)
                    {
                        HataMesaji = string.Format(AppResource.evrakgirisi_evrak_tutari_uygun_degil, (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitMinimumDepolarArasiSiparisTutari")._GetDouble + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_evrakgirisi._evrak.dovizcinsi).Kur_sembol).ToString());
                        Devam = false;
                    }
                    break;

                // This case and the three after it (purchase dispatch note, count entry and
                // inter-warehouse shipment) do nothing. They have no minimum total, exactly like
                // any type with no case in this switch.
                case enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_FATURASI:
                    break;

                case enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI:
                    break;

                case enum_GenelEvrakTipleri.EVRAK_TIP_SAYIMSONUCLARIGIRIS:
                    break;

                case enum_GenelEvrakTipleri.EVRAK_TIP_DEPOLARARASI_SEVK:
                    break;
            }

            // Received orders and proforma received orders need a delivery type when
            // ZorunluSiparisTeslimTuru is on.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALINANSIPARIS || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALINANPROFORMASIPARIS)
            {
                // An empty sip_teslimturu fails only while the parameter is on. Other document
                // types never reach this test.
                if (_evrakgirisi._evrak.sip_teslimturu == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluSiparisTeslimTuru")._GetBoolean)
                {
                    HataMesaji = AppResource.evrakgirisi_teslim_turu_girilmek_zorunda;
                    Devam = false;
                }
            }
            // The required-series flag starts from the global ZorunluEvrakSeri parameter. The two
            // blocks below can replace it for particular document types.
            Boolean ZorunluEvrakSeri = AppBase.KullaniciParametreleri._GetParametre("ZorunluEvrakSeri")._GetBoolean;
            // For purchase dispatch notes, once AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan is
            // on, the type's own setting replaces the global one outright. It can therefore turn
            // the requirement off as well as on. Example: global on and type-level off means no
            // series is required.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluEvrakSeri = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakSeriZorunlu")._GetBoolean;
                }
            }
            // Purchase requests follow the same override pattern, with their own document-based
            // switch and setting.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluEvrakSeri = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakSeriZorunlu")._GetBoolean;
                }
            }
            // Fails on an empty EvrakNoSeri when a series is required, except for count-result
            // entry, which is exempt. The & evaluates both sides, but both are plain comparisons,
            // so the result is the same as with &&.
            if (_evrakgirisi._evrak.EvrakNoSeri == "" & ZorunluEvrakSeri && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_SAYIMSONUCLARIGIRIS)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_evrak_seri;
                Devam = false;
            }
            // Required sequence number, using the same global-then-per-type override as the series
            // flag.
            Boolean ZorunluEvrakSira = AppBase.KullaniciParametreleri._GetParametre("ZorunluEvrakSira")._GetBoolean;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluEvrakSira = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakSiraZorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluEvrakSira = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakSiraZorunlu")._GetBoolean;
                }
            }
            // A sequence number of 0 counts as missing. Unlike the series check, no document type
            // is exempt here.
            if (_evrakgirisi._evrak.EvrakNoSira == 0 & ZorunluEvrakSira)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_evrak_sira;
                Devam = false;
            }
            // A representative is required under ZorunluTemsilci for every type except the nine
            // excluded in this condition. An empty TemsilciKodu on any other type fails.
            if (_evrakgirisi._evrak.TemsilciKodu == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluTemsilci")._GetBoolean && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_DEPOLARARASI_NAKLIYE && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_YOLDAKIURUNLERGIRIS && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_DEPOLARARASI_SEVK && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_IADESIZSATIS && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_IADESIZALIS && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_DEPOLARARASI_SIPARIS && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_SAYIMSONUCLARIGIRIS && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_DEPOLARARASITALEP && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_YOLDAKIURUNLER)
            {
                // This message is a literal string rather than an AppResource entry, so its
                // wording is changed here.
                HataMesaji = "Temsilci girilmek zorunda!";
                Devam = false;
            }
            // Required document number (BelgeNo), using the same override pattern as the series
            // and sequence flags.
            Boolean ZorunluBelgeNo = AppBase.KullaniciParametreleri._GetParametre("ZorunluBelgeNo")._GetBoolean;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluBelgeNo = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiBelgeNoZorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluBelgeNo = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepBelgeNoZorunlu")._GetBoolean;
                }
            }
            // An empty BelgeNo fails when required. No type is exempt.
            if (_evrakgirisi._evrak.BelgeNo == "" & ZorunluBelgeNo)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_belge_no;
                Devam = false;
            }
            // A project is required under ZorunluProje except for four types: DEPOLARARASITALEP,
            // SAYIMSONUCLARIGIRIS, DEPOLARARASI_VIRMAN and YOLDAKIURUNLERGIRIS. The empty pro_kodu
            // test comes after the type tests, so && reaches it only for types that aren't exempt.
            if (_evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_DEPOLARARASITALEP && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_SAYIMSONUCLARIGIRIS && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_DEPOLARARASI_VIRMAN && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_YOLDAKIURUNLERGIRIS && _evrakgirisi._evrak.proje.pro_kodu == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluProje")._GetBoolean)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_proje;
                Devam = false;
            }
            // The responsibility-centre requirement uses the same four exemptions and tests
            // sorumlulukmerkezi.som_kod, under ZorunluSorumlulukMerkezi.
            if (_evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_DEPOLARARASITALEP && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_SAYIMSONUCLARIGIRIS && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_DEPOLARARASI_VIRMAN && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EVRAK_TIP_YOLDAKIURUNLERGIRIS && _evrakgirisi._evrak.sorumlulukmerkezi.som_kod == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluSorumlulukMerkezi")._GetBoolean)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_sorumluluk_merkezi;
                Devam = false;
            }
            // The ten description fields all follow one pattern. A global ZorunluAciklamaN flag is
            // overridden for purchase dispatch notes and purchase requests when their
            // document-based switch is on, and aciklamaN is then tested against an empty string.
            Boolean ZorunluAciklama1 = AppBase.KullaniciParametreleri._GetParametre("ZorunluAciklama1")._GetBoolean;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama1 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama1Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama1 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama1Zorunlu")._GetBoolean;
                }
            }
            // Description 1 fails when empty and required. A value of only spaces counts as
            // filled, because only "" is tested.
            if (_evrakgirisi._evrak.aciklama1 == "" & ZorunluAciklama1)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_aciklama1;
                Devam = false;
            }
            // Description 2 follows the same global-then-override steps.
            Boolean ZorunluAciklama2 = AppBase.KullaniciParametreleri._GetParametre("ZorunluAciklama2")._GetBoolean;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama2 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama2Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama2 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama2Zorunlu")._GetBoolean;
                }
            }
            // Fails on an empty aciklama2 while the resolved flag is true.
            if (_evrakgirisi._evrak.aciklama2 == "" & ZorunluAciklama2)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_aciklama2;
                Devam = false;
            }
            // Description 3, same pattern. Each flag is read fresh from the parameters; nothing is
            // cached between blocks.
            Boolean ZorunluAciklama3 = AppBase.KullaniciParametreleri._GetParametre("ZorunluAciklama3")._GetBoolean;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama3 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama3Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama3 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama3Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.aciklama3 == "" & ZorunluAciklama3)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_aciklama3;
                Devam = false;
            }
            // Description 4, same pattern.
            Boolean ZorunluAciklama4 = AppBase.KullaniciParametreleri._GetParametre("ZorunluAciklama4")._GetBoolean;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama4 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama4Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama4 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama4Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.aciklama4 == "" & ZorunluAciklama4)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_aciklama4;
                Devam = false;
            }
            // Description 5, same pattern.
            Boolean ZorunluAciklama5 = AppBase.KullaniciParametreleri._GetParametre("ZorunluAciklama5")._GetBoolean;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama5 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama5Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama5 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama5Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.aciklama5 == "" & ZorunluAciklama5)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_aciklama5;
                Devam = false;
            }
            // Description 6, same pattern.
            Boolean ZorunluAciklama6 = AppBase.KullaniciParametreleri._GetParametre("ZorunluAciklama6")._GetBoolean;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama6 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama6Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama6 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama6Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.aciklama6 == "" & ZorunluAciklama6)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_aciklama6;
                Devam = false;
            }
            // Description 7, same pattern.
            Boolean ZorunluAciklama7 = AppBase.KullaniciParametreleri._GetParametre("ZorunluAciklama7")._GetBoolean;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama7 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama7Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama7 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama7Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.aciklama7 == "" & ZorunluAciklama7)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_aciklama7;
                Devam = false;
            }
            // Description 8, same pattern.
            Boolean ZorunluAciklama8 = AppBase.KullaniciParametreleri._GetParametre("ZorunluAciklama8")._GetBoolean;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama8 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama8Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama8 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama8Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.aciklama8 == "" & ZorunluAciklama8)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_aciklama8;
                Devam = false;
            }
            // Description 9, same pattern.
            Boolean ZorunluAciklama9 = AppBase.KullaniciParametreleri._GetParametre("ZorunluAciklama9")._GetBoolean;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama9 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama9Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama9 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama9Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.aciklama9 == "" & ZorunluAciklama9)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_aciklama9;
                Devam = false;
            }
            // Description 10, the last of the required-description flags.
            Boolean ZorunluAciklama10 = AppBase.KullaniciParametreleri._GetParametre("ZorunluAciklama10")._GetBoolean;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama10 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama10Zorunlu")._GetBoolean;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    ZorunluAciklama10 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama10Zorunlu")._GetBoolean;
                }
            }
            // The last description check. The e-dispatch field checks come next.
            if (_evrakgirisi._evrak.aciklama10 == "" & ZorunluAciklama10)
            {
                HataMesaji = AppResource.evrakgirisi_zorunlu_aciklama10;
                Devam = false;
            }
            // The e-dispatch checks apply only to sales dispatch notes. Each pairs one field of
            // GetEIrsaliyeDetaylari with its own Zorunlu parameter and uses a literal message. The
            // authorizer is tested against Guid.Empty rather than an empty string because
            // sth_yetkili_uid is a Guid.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().sth_yetkili_uid == System.Guid.Empty && AppBase.KullaniciParametreleri._GetParametre("ZorunluSevkYetkilisi")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Sevk yetkilisi girilmek zorunda!";
                Devam = false;
            }
            // Carrier company code. GetEIrsaliyeDetaylari is called again for each of these
            // checks, and the document-type test comes last in every condition.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasiyici_firma_kodu == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluTasiyiciFirmaKodu")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Taşıyıcı firma girilmek zorunda!";
                Devam = false;
            }
            // Cargo number, required under ZorunluKargoNumarasi.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_kargo_no == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluKargoNumarasi")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Kargo numarası girilmek zorunda!";
                Devam = false;
            }
            // Chain wholesaler code, required under ZorunluZincirToptanci.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_toptanci_firma_kodu == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluZincirToptanci")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Zincir toptancı girilmek zorunda!";
                Devam = false;
            }
            // Chain dealer code, required under ZorunluZincirBayi.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_bayi_firma_kodu == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluZincirBayi")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Zincir bayi girilmek zorunda!";
                Devam = false;
            }
            // Stage number, required under ZorunluAsamaBilgisiNumarasi.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_asama_no == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluAsamaBilgisiNumarasi")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Aşama bilgisi girilmek zorunda!";
                Devam = false;
            }
            // Transport method, required under ZorunluTasimaYontemi.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasima_yontemi == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluTasimaYontemi")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Taşıma yöntemi girilmek zorunda!";
                Devam = false;
            }
            // Vehicle type, required under ZorunluAracTipi.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_arac_tipi == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluAracTipi")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Araç tipi girilmek zorunda!";
                Devam = false;
            }
            // Route code, required under ZorunluGuzergahKodu.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_guzergah_kodu == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluGuzergahKodu")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Güzergah kodu girilmek zorunda!";
                Devam = false;
            }
            // Detail information, required under ZorunluDetayBilgi.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_detay_bilgi == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluDetayBilgi")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Detay bilgi girilmek zorunda!";
                Devam = false;
            }
            // The six driver checks cover name, surname and TCKN for two drivers. Each has its own
            // parameter, so the second driver's fields can be required independently of the first
            // driver's.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor_adi == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluSofor1Adi")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Şöför 1 adı girilmek zorunda!";
                Devam = false;
            }
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor_soyadi == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluSofor1Soyadi")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Şöför 1 soyadı girilmek zorunda!";
                Devam = false;
            }
            // Only emptiness of the first driver's TCKN is checked here. Its length and content
            // are not validated.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor_tckn == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluSofor1TCKN")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Şöför 1 TCKN girilmek zorunda!";
                Devam = false;
            }
            // The second driver's name, required under ZorunluSofor2Adi.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor2_adi == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluSofor2Adi")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Şöför 2 adı girilmek zorunda!";
                Devam = false;
            }
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor2_soyadi == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluSofor2Soyadi")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Şöför 2 soyadi girilmek zorunda!";
                Devam = false;
            }
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor2_tckn == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluSofor2TCKN")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Şöför 2 TCKN girilmek zorunda!";
                Devam = false;
            }
            // Vehicle plate, required under ZorunluAracPlakasi.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasiyici_arac_plaka == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluAracPlakasi")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Araç plakası girilmek zorunda!";
                Devam = false;
            }
            // The two trailer plates are separate fields with separate parameters.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasiyici_dorse_plaka1 == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluDorsePlakasi1")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Dorse plakası 1 girilmek zorunda!";
                Devam = false;
            }
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasiyici_dorse_plaka2 == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluDorsePlakasi2")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Dorse plakası 2 girilmek zorunda!";
                Devam = false;
            }
            // Printed document number, the last e-dispatch check.
            if (_evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_matbu_belgeno == "" && AppBase.KullaniciParametreleri._GetParametre("ZorunluMatbuBelgeNo")._GetBoolean && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                HataMesaji = "Matbu belge no girilmek zorunda!";
                Devam = false;
            }
            // Length limits. Each of the twenty-four limits starts at 0 and is set only for
            // purchase dispatch notes or purchase requests whose document-based switch is on, so
            // for every other type these checks are skipped. The variables keep the AlisIrsaliyesi
            // prefix even when they hold the purchase-request value.
            int AlisIrsaliyesiEvrakSeriMinimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    // For purchase dispatch notes, this reads the series minimum length.
                    AlisIrsaliyesiEvrakSeriMinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakSeriMinimumUzunluk")._GetInt;
                }
            }
            
            // Purchase requests read their own minimum. The two type tests can't both be true, so
            // at most one assignment happens.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakSeriMinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakSeriMinimumUzunluk")._GetInt;
                }
            }
            // A limit of 0 or below means no limit. Example: a minimum of 3 with series "AB" gives
            // 2 < 3 and fails, while "ABC" passes.
            if (_evrakgirisi._evrak.EvrakNoSeri.Length < AlisIrsaliyesiEvrakSeriMinimumUzunluk & AlisIrsaliyesiEvrakSeriMinimumUzunluk > 0)
            {
                // The literal message embeds the limit by string concatenation.
                HataMesaji = "Evrak seri minimum " + AlisIrsaliyesiEvrakSeriMinimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // The series maximum is resolved with the same steps.
            int AlisIrsaliyesiEvrakSeriMaksimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakSeriMaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakSeriMaksimumUzunluk")._GetInt;
                }
            }
            
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakSeriMaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakSeriMaksimumUzunluk")._GetInt;
                }
            }
            // Example: a maximum of 5 with "ABCDEF" gives 6 > 5 and fails. Minimum and maximum are
            // checked separately, so a minimum above the maximum makes every series value fail one
            // or the other.
            if (_evrakgirisi._evrak.EvrakNoSeri.Length > AlisIrsaliyesiEvrakSeriMaksimumUzunluk & AlisIrsaliyesiEvrakSeriMaksimumUzunluk > 0)
            {
                HataMesaji = "Evrak seri maksimum " + AlisIrsaliyesiEvrakSeriMaksimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Document-number minimum length, using the same pattern on BelgeNo.
            int AlisIrsaliyesiEvrakBelgeNoMinimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakBelgeNoMinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiBelgeNoMinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakBelgeNoMinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepBelgeNoMinimumUzunluk")._GetInt;
                }
            }
            // An empty BelgeNo also fails a positive minimum here, since 0 is less than it, even
            // when BelgeNo isn't marked as required above.
            if (_evrakgirisi._evrak.BelgeNo.Length < AlisIrsaliyesiEvrakBelgeNoMinimumUzunluk & AlisIrsaliyesiEvrakBelgeNoMinimumUzunluk > 0)
            {
                HataMesaji = "Belge no minimum " + AlisIrsaliyesiEvrakBelgeNoMinimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Document-number maximum length.
            int AlisIrsaliyesiEvrakBelgeNoMaksimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakBelgeNoMaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiBelgeNoMaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakBelgeNoMaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepBelgeNoMaksimumUzunluk")._GetInt;
                }
            }
            // Example: a maximum of 8 and a BelgeNo of 10 characters fails.
            if (_evrakgirisi._evrak.BelgeNo.Length > AlisIrsaliyesiEvrakBelgeNoMaksimumUzunluk & AlisIrsaliyesiEvrakBelgeNoMaksimumUzunluk > 0)
            {
                HataMesaji = "Belge no maksimum " + AlisIrsaliyesiEvrakBelgeNoMaksimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Description length limits follow, minimum then maximum, for each of the ten
            // descriptions, with the same resolution as the series and document-number limits.
            int AlisIrsaliyesiEvrakAciklama1MinimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama1MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama1MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama1MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama1MinimumUzunluk")._GetInt;
                }
            }
            // Example: a minimum of 10 with a 4-character aciklama1 fails. An empty description
            // also fails a positive minimum, even if it isn't required.
            if (_evrakgirisi._evrak.aciklama1.Length < AlisIrsaliyesiEvrakAciklama1MinimumUzunluk & AlisIrsaliyesiEvrakAciklama1MinimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 1 minimum " + AlisIrsaliyesiEvrakAciklama1MinimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Description 1 maximum.
            int AlisIrsaliyesiEvrakAciklama1MaksimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama1MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama1MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama1MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama1MaksimumUzunluk")._GetInt;
                }
            }
            // The maximum failure message replaces any earlier one, including a minimum failure on
            // the same field.
            if (_evrakgirisi._evrak.aciklama1.Length > AlisIrsaliyesiEvrakAciklama1MaksimumUzunluk & AlisIrsaliyesiEvrakAciklama1MaksimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 1 maksimum " + AlisIrsaliyesiEvrakAciklama1MaksimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Description 2 minimum.
            int AlisIrsaliyesiEvrakAciklama2MinimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama2MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama2MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama2MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama2MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama2.Length < AlisIrsaliyesiEvrakAciklama2MinimumUzunluk & AlisIrsaliyesiEvrakAciklama2MinimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 2 minimum " + AlisIrsaliyesiEvrakAciklama2MinimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            int AlisIrsaliyesiEvrakAciklama2MaksimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama2MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama2MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama2MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama2MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama2.Length > AlisIrsaliyesiEvrakAciklama2MaksimumUzunluk & AlisIrsaliyesiEvrakAciklama2MaksimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 2 maksimum " + AlisIrsaliyesiEvrakAciklama2MaksimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Description 3 limits.
            int AlisIrsaliyesiEvrakAciklama3MinimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama3MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama3MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama3MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama3MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama3.Length < AlisIrsaliyesiEvrakAciklama3MinimumUzunluk & AlisIrsaliyesiEvrakAciklama3MinimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 3 minimum " + AlisIrsaliyesiEvrakAciklama3MinimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            int AlisIrsaliyesiEvrakAciklama3MaksimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama3MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama3MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama3MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama3MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama3.Length > AlisIrsaliyesiEvrakAciklama3MaksimumUzunluk & AlisIrsaliyesiEvrakAciklama3MaksimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 3 maksimum " + AlisIrsaliyesiEvrakAciklama3MaksimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Description 4 limits.
            int AlisIrsaliyesiEvrakAciklama4MinimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama4MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama4MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama4MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama4MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama4.Length < AlisIrsaliyesiEvrakAciklama4MinimumUzunluk & AlisIrsaliyesiEvrakAciklama4MinimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 4 minimum " + AlisIrsaliyesiEvrakAciklama4MinimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            int AlisIrsaliyesiEvrakAciklama4MaksimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama4MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama4MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama4MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama4MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama4.Length > AlisIrsaliyesiEvrakAciklama4MaksimumUzunluk & AlisIrsaliyesiEvrakAciklama4MaksimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 4 maksimum " + AlisIrsaliyesiEvrakAciklama4MaksimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Description 5 limits.
            int AlisIrsaliyesiEvrakAciklama5MinimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama5MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama5MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama5MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama5MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama5.Length < AlisIrsaliyesiEvrakAciklama5MinimumUzunluk & AlisIrsaliyesiEvrakAciklama5MinimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 5 minimum " + AlisIrsaliyesiEvrakAciklama5MinimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            int AlisIrsaliyesiEvrakAciklama5MaksimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama5MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama5MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama5MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama5MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama5.Length > AlisIrsaliyesiEvrakAciklama5MaksimumUzunluk & AlisIrsaliyesiEvrakAciklama5MaksimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 5 maksimum " + AlisIrsaliyesiEvrakAciklama5MaksimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Description 6 limits.
            int AlisIrsaliyesiEvrakAciklama6MinimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama6MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama6MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama6MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama6MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama6.Length < AlisIrsaliyesiEvrakAciklama6MinimumUzunluk & AlisIrsaliyesiEvrakAciklama6MinimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 6 minimum " + AlisIrsaliyesiEvrakAciklama6MinimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            int AlisIrsaliyesiEvrakAciklama6MaksimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama6MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama6MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama6MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama6MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama6.Length > AlisIrsaliyesiEvrakAciklama6MaksimumUzunluk & AlisIrsaliyesiEvrakAciklama6MaksimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 6 maksimum " + AlisIrsaliyesiEvrakAciklama6MaksimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Description 7 limits.
            int AlisIrsaliyesiEvrakAciklama7MinimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama7MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama7MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama7MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama7MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama7.Length < AlisIrsaliyesiEvrakAciklama7MinimumUzunluk & AlisIrsaliyesiEvrakAciklama7MinimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 7 minimum " + AlisIrsaliyesiEvrakAciklama7MinimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            int AlisIrsaliyesiEvrakAciklama7MaksimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama7MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama7MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama7MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama7MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama7.Length > AlisIrsaliyesiEvrakAciklama7MaksimumUzunluk & AlisIrsaliyesiEvrakAciklama7MaksimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 7 maksimum " + AlisIrsaliyesiEvrakAciklama7MaksimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Description 8 limits.
            int AlisIrsaliyesiEvrakAciklama8MinimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama8MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama8MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama8MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama8MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama8.Length < AlisIrsaliyesiEvrakAciklama8MinimumUzunluk & AlisIrsaliyesiEvrakAciklama8MinimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 8 minimum " + AlisIrsaliyesiEvrakAciklama8MinimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            int AlisIrsaliyesiEvrakAciklama8MaksimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama8MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama8MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama8MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama8MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama8.Length > AlisIrsaliyesiEvrakAciklama8MaksimumUzunluk & AlisIrsaliyesiEvrakAciklama8MaksimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 8 maksimum " + AlisIrsaliyesiEvrakAciklama8MaksimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Description 9 limits.
            int AlisIrsaliyesiEvrakAciklama9MinimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama9MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama9MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama9MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama9MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama9.Length < AlisIrsaliyesiEvrakAciklama9MinimumUzunluk & AlisIrsaliyesiEvrakAciklama9MinimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 9 minimum " + AlisIrsaliyesiEvrakAciklama9MinimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            int AlisIrsaliyesiEvrakAciklama9MaksimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama9MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama9MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama9MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama9MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama9.Length > AlisIrsaliyesiEvrakAciklama9MaksimumUzunluk & AlisIrsaliyesiEvrakAciklama9MaksimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 9 maksimum " + AlisIrsaliyesiEvrakAciklama9MaksimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Description 10 limits, the last of the length checks.
            int AlisIrsaliyesiEvrakAciklama10MinimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama10MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama10MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama10MinimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama10MinimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.aciklama10.Length < AlisIrsaliyesiEvrakAciklama10MinimumUzunluk & AlisIrsaliyesiEvrakAciklama10MinimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 10 minimum " + AlisIrsaliyesiEvrakAciklama10MinimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            int AlisIrsaliyesiEvrakAciklama10MaksimumUzunluk = 0;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALIS_IRSALIYESI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama10MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama10MaksimumUzunluk")._GetInt;
                }
            }
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATINALMA_TALEBI)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                {
                    AlisIrsaliyesiEvrakAciklama10MaksimumUzunluk = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama10MaksimumUzunluk")._GetInt;
                }
            }
            // After this come the minimum-price, seal and payment checks.
            if (_evrakgirisi._evrak.aciklama10.Length > AlisIrsaliyesiEvrakAciklama10MaksimumUzunluk & AlisIrsaliyesiEvrakAciklama10MaksimumUzunluk > 0)
            {
                HataMesaji = "Açıklama 10 maksimum " + AlisIrsaliyesiEvrakAciklama10MaksimumUzunluk + " karakter uzunluğunda olmalı!";
                Devam = false;
            }
            // Minimum sales price check, applied to received orders, sales invoices, proforma
            // received orders and sales dispatch notes.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALINANSIPARIS || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_FATURASI || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_ALINANPROFORMASIPARIS || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_SATIS_IRSALIYESI)
            {
                // A price-list number of 0 turns the whole check off.
                if (AppBase.KullaniciParametreleri._GetParametre("StokSatisMinimumFiyatFiyatListesiNo")._GetInt != 0)
                {
                    // Walks the basket lines from GetSepetListItems. The first line priced below
                    // its reference price stops the loop.
                    foreach (SepetListItem item in _evrakgirisi._evrak.GetSepetListItems())
                    {
                        // Defaults for lines that are neither order lines nor stock movements.
                        // StokKodu stays empty, so such lines are skipped below.
                        double NetFiyat = 0;
                        string StokKodu = "";
                        int VergiPntr = 0;
                        // The unit pointer defaults to 1, but the value is used only when one of
                        // the cases below overwrites it.
                        int BirimPntr = 1;
                        // Order lines and stock movement lines carry the same four values under
                        // different field prefixes.
                        switch (item.Type)
                        {
                            case enum_SepetListItemType.SiparisHareketi:
                                // The net unit price excluding VAT is the value compared with the
                                // reference price.
                                NetFiyat = item.Siparis.KdvHaricNetFiyatBirim;
                                StokKodu = item.Siparis.sip_stok_kod;
                                VergiPntr = item.Siparis.sip_vergi_pntr;
                                BirimPntr = item.Siparis.sip_birim_pntr;
                                break;
                            case enum_SepetListItemType.StokHareketi:
                                NetFiyat = item.StokHareketi.KdvHaricNetFiyatBirim;
                                StokKodu = item.StokHareketi.sth_stok_kod;
                                VergiPntr = item.StokHareketi.sth_vergi_pntr;
                                BirimPntr = item.StokHareketi.sth_birim_pntr;
                                break;
                        }
                        // Lines without a stock code are never checked.
                        if (StokKodu != "")
                        {
                            // The price list is fetched by the configured number once for each
                            // qualifying line. The number is the same on every pass.
                            Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatListesi fiyatlistesi = Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatListesiSqlite.GetFiyatListesi(AppBase.KullaniciParametreleri._GetParametre("StokSatisMinimumFiyatFiyatListesiNo")._GetInt);
                            // Reference price: GetFiyatFromFiyatListesi receives the stock record
                            // fetched with the wholesale movement type, the line's tax and unit
                            // pointers, the list's sfl_sirano and sfl_kdvdahil, the account's
                            // sales discount code, the source warehouse number, the payment plan
                            // and the tax definitions.
                            Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatTanimlamasi _FiyatTanimi = Fenvelia.Mikro.Stoklar.StokSqlite.GetFiyatFromFiyatListesi(Fenvelia.Mikro.Stoklar.StokSqlite.GetStok(StokKodu, enum_toptan_perakende.hareket_tipi_toptan), VergiPntr, fiyatlistesi.sfl_sirano, fiyatlistesi.sfl_kdvdahil, BirimPntr, _evrakgirisi._evrak.cari.cari_satis_isk_kod, _evrakgirisi._evrak.KaynakDepo.dep_no, _evrakgirisi._evrak.odemeplani, AppBase._vergitanimlari);
                            // Three conditions must hold: the line price is below
                            // FiyatNetMasrafli, the reference is non-zero (so stock with no price
                            // in the list passes), and the line price is above 0.0001 (so
                            // zero-priced lines are never flagged). Example: a reference of 100
                            // and a line price of 95 fail, while a line price of 0 passes.
                            if (NetFiyat < _FiyatTanimi.FiyatNetMasrafli && _FiyatTanimi.FiyatNetMasrafli != 0 && NetFiyat > 0.0001)
                            {
                                // StokSatisMinimumFiyatBilgisiniGoster decides whether the message
                                // reveals the reference price.
                                if (AppBase.KullaniciParametreleri._GetParametre("StokSatisMinimumFiyatBilgisiniGoster")._GetBoolean)
                                {
                                    double Fiyat = _FiyatTanimi.FiyatNetMasrafli;
                                    // Optionally shows the price with VAT added, using the tax
                                    // definition at the line's tax pointer.
                                    if (AppBase.KullaniciParametreleri._GetParametre("StokSatisMinimumFiyatBilgisiniKdvDahilGoster")._GetBoolean)
                                    {
                                        Fenvelia.Mikro.Vergiler.VergiTanimi vtan = AppBase._vergitanimlari[VergiPntr];
                                        // Adds Yuzde percent. Example: 200 with 20 gives 200 + 200
                                        // / 100 * 20 = 240.
                                        Fiyat = Fiyat + ((Fiyat / 100) * vtan.Yuzde);
                                    }
                                    // The message is formatted with the stock code and the
                                    // reference price.
                                    HataMesaji = string.Format(AppResource.evrakgirisi_urunun_minimum_fiyati_uygun_degil, StokKodu, Fiyat);
                                }
                                else
                                {
                                    // The version without the price carries only the stock code.
                                    HataMesaji = string.Format(AppResource.evrakgirisi_urunun_minimum_fiyati_uygun_degil_fiyatsiz, StokKodu);
                                }
                                Devam = false;
                                // The break leaves only the foreach loop. The later checks still
                                // run.
                                break;
                            }
                        }
                    }
                }
            }
            // For a dispatch order, Devam is set back to true first. Any failure recorded by the
            // earlier checks is dropped for this type, so only the three seal checks here and the
            // payment check below can stop the save.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EVRAK_TIP_IRSALIEMRI)
            {
                Devam = true;
                // The three checks run in this order. When all of them fail, the opening-seal
                // message, set last, is the one shown.
                if (_evrakgirisi._evrak.MuhurKapanis == "")
                {
                    HataMesaji = "Kapanış mühürü okutulmamış!";
                    Devam = false;
                }
                // Fails when no pallet lines have been scanned.
                if (_evrakgirisi._evrak.GetMuhurPaletHareketleri().Count == 0)
                {
                    HataMesaji = "Paletler okutulmamış!";
                    Devam = false;
                }
                // An empty opening-seal value fails.
                if (_evrakgirisi._evrak.MuhurAcilis == "")
                {
                    HataMesaji = "Açılış mühürü okutulmamış!";
                    Devam = false;
                }
            }
            // Documents with the payment flag set can't be saved until the order status equals
            // exactly "SUCCESS". The != is an ordinal, case-sensitive comparison, so any other
            // value, including empty, fails.
            if(_evrakgirisi._evrak.PashaBank && _evrakgirisi._evrak.PashaBankOrderStatus != "SUCCESS")
            {
                // A fixed literal, not taken from AppResource.
                HataMesaji = "Ödəniş təsdiqini almadan qeydiyyatdan keçə bilməzsiniz.";
                Devam = false;
            }

            // Decision point after every check has run. A false from any check, unless cleared by
            // the dispatch-order reset, means no save.
            if (Devam == false)
            {
                // BeginInvokeOnMainThread queues the UI work and returns at once. The method then
                // ends without saving.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Hides the Acr.UserDialogs loading indicator before the error dialog appears.
                    UserDialogs.Instance.HideLoading();
                    // Shows the generic error title with the single message recorded last.
                    _evrakgirisi.HataGoster(AppResource.genel_hata, HataMesaji);
                });
            }
            else
            {
                // Reached only when no check left Devam false. The actual save happens in
                // EvrakKaydet.
                EvrakKaydet();
            }
        }
    }
}
