/*
 * Turns a string tag into the main-menu entry that should appear for it, or into null when the
 * entry must stay hidden. Each tag has its own case that reads one or more user parameters through
 * AppBase.KullaniciParametreleri._GetParametre and builds an AnaMenuItem only when every required
 * flag is true. Titles come from AppResource strings, from AppBase.GetEvrakIsmi for a document
 * type, from fixed literals, or from a parameter string that can override a literal default. Each
 * built item also carries the result of MenuFavorilerdeVarMi for the same tag, so the favorite
 * state is read when the item is constructed. The method keeps no state of its own and calls
 * _GetParametre again on each call.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fenvelia.Mikro.FenveliaMobil;
using Fenvelia.Mikro;
using Fenvelia.Mikro.Evraklar;
using Acr.UserDialogs;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    public partial class AnaSayfa : ContentPage
    {
        /// <summary>
        /// Tags are matched by the string switch with exact, case-sensitive equality, so
        /// "Stok_Detayi" matches no case. There is no default branch, so a null or unknown tag
        /// falls through every case and the result stays null. Callers get null both for an unknown
        /// tag and for a hidden entry, and the return value does not tell them which. The same Tag
        /// is passed to AnaMenuItem and to MenuFavorilerdeVarMi, so the item keeps the exact string
        /// it was requested with.
        /// </summary>
        private AnaMenuItem GetAltMenuItem(string Tag)
        {
            // Starts as null so that a failed gate or an unmatched tag returns null without any
            // further assignment; only a passing gate replaces it.
            AnaMenuItem menu = null;

            // Every case has the same shape: test the gate, then build the item from the menu
            // type, a second string, the title, Tag, default(Color), false and the favorite flag.
            // Only the gate, the title source, the menu type (Liste or Islem) and, in five cases,
            // the second string differ. A new entry is therefore usually added by copying the
            // nearest case of the same kind.
            switch (Tag)
            {
                case "stok_detayi":
                    {
                        // Stock detail is gated by a single visibility flag, unlike the document
                        // cases further down that also need Goster_AnaMenu_EvrakGirisi.
                        // MenuFavorilerdeVarMi is an argument of the constructor call, so it runs
                        // only when the flag is true; a hidden entry never triggers the favorites
                        // lookup.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Stok")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "", AppResource.anamenu_stok_detayi, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "stok_envanter_analizi":
                    {
                        // Single-flag gate like stok_detayi, but the title is a fixed literal
                        // rather than an AppResource entry, so changing the resources does not
                        // change this label.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Stok_Envanter")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "", "Stok Envanter Analizi", Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "stok_fiyat_gor_kamera":
                    {
                        // Gated only by its own visibility flag; the title comes from
                        // AppResource.anamenu_fiyat_gor_barkod.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Stok_Fiyat_Gor_Kamera")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "", AppResource.anamenu_fiyat_gor_barkod, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "cari_yeni_cari_olustur":
                    {
                        // The gate here is the permission-style parameter YeniCariAcabilir rather
                        // than a Goster_AnaMenu_ flag, so that parameter alone decides whether the
                        // entry appears. It is built as MenuTipi.Islem, while the neighbouring
                        // account detail entry is Liste.
                        if (AppBase.KullaniciParametreleri._GetParametre("YeniCariAcabilir")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppResource.anamenu_yeni_cari_olustur, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "cari_detayi":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Cari")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "", AppResource.anamenu_cari_detayi, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "hareket_gormeyen_cariler":
                    {
                        // Single visibility flag and Liste type, the same shape as cari_detayi.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Hareket_Gormeyen_Cariler")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "", AppResource.anamenu_hareket_gormeyen_cariler, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "temsilci_gune_basla":
                    {
                        // The four temsilci day and visit cases each check their own
                        // Goster_AnaMenu_ flag and no group flag, so each can be shown on its own.
                        // Nothing here ties showing a finish entry to showing its start entry.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Gune_Basla")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppResource.anamenu_gune_basla, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "temsilci_gunu_bitir":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Gunu_Bitir")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppResource.anamenu_gunu_bitir, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "temsilci_ziyarete_basla":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Ziyarete_Basla")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppResource.anamenu_ziyarete_basla, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "temsilci_ziyareti_bitir":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Ziyareti_Bitir")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppResource.anamenu_ziyareti_bitir, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "temsilci_raporu":
                    {
                        // The daily report is the only temsilci entry of type Liste; the other
                        // four are Islem.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Temsilci_Gunluk_Raporu")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "", AppResource.anamenu_temsilci_raporu, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "alinan_siparis":
                    {
                        // From here most document cases need two flags: their own Goster_AnaMenu_
                        // flag and the shared Goster_AnaMenu_EvrakGirisi. When EvrakGirisi is
                        // false, every case that checks it returns null whatever its own flag
                        // says. For example, Goster_AnaMenu_Alinan_Siparis = true with EvrakGirisi
                        // = false gives null. The title comes from GetEvrakIsmi for
                        // muhasebe_siparis_fisi with all three booleans false.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Alinan_Siparis")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.muhasebe_siparis_fisi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "alinan_siparis_karsilama":
                    {
                        // Same two-flag gate. Inside it, the title starts as a literal and can be
                        // replaced by a custom-name parameter.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Alinan_Siparis_Karsilama")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                        {
                            // Default title, kept when Alinan_Siparis_Karsilama_Ozel_Isim holds
                            // the empty string.
                            string baslik = "Alınan sipariş karşılama";
                            // The custom-name parameter is read twice, once for the test and once
                            // for the value. Any value other than "" replaces the default: with
                            // "Sevk" the item shows "Sevk", and with "" it shows the literal
                            // above.
                            if (AppBase.KullaniciParametreleri._GetParametre("Alinan_Siparis_Karsilama_Ozel_Isim")._GetString != "")
                                baslik = AppBase.KullaniciParametreleri._GetParametre("Alinan_Siparis_Karsilama_Ozel_Isim")._GetString;

                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", baslik, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        }
                        break;
                    }

                case "verilen_siparis_karsilama":
                    {
                        // Same default-plus-override pattern as alinan_siparis_karsilama, with its
                        // own visibility flag and Verilen_Siparis_Karsilama_Ozel_Isim as the
                        // override.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Verilen_Siparis_Karsilama")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                        {
                            string baslik = "Verilen sipariş karşılama";
                            if (AppBase.KullaniciParametreleri._GetParametre("Verilen_Siparis_Karsilama_Ozel_Isim")._GetString != "")
                                baslik = AppBase.KullaniciParametreleri._GetParametre("Verilen_Siparis_Karsilama_Ozel_Isim")._GetString;

                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", baslik, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        }
                        break;
                    }

                case "verilen_teklif":
                    {
                        // Uses the same document type as alinan_siparis, but passes true as the
                        // first boolean to GetEvrakIsmi. The two entries can therefore get
                        // different titles from one document type.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Verilen_Teklif")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.muhasebe_siparis_fisi, true, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "satis_kontrollu_iade_alis_faturasi":
                    {
                        // Uses alis_faturasi like the alis_faturasi case further down, but with
                        // the second boolean true instead of false. Its title therefore comes from
                        // a different GetEvrakIsmi flag combination for the same type.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Satis_Kontrollu_Iade_Alis_Faturasi")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.alis_faturasi, false, true, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "proforma_siparis":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Proforma_Siparis")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.proforma_siparis, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "satis_faturasi":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Satis_Faturasi")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.satis_faturasi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "alis_iade_talep":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Alis_Iade_Talep")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.muhasebe_iade_talep_fisi_alis, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "satis_iade_talep":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Satis_Iade_Talep")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.muhasebe_iade_talep_fisi_satis, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "siparis_onaylama":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Siparis_Onaylama")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                        {
                            // Unlike the other override cases, the default title comes from
                            // AppResource.siparis_onaylama rather than a literal.
                            // Siparis_Onaylama_Ozel_Isim still replaces it whenever it is not "".
                            string baslik = AppResource.siparis_onaylama;
                            if (AppBase.KullaniciParametreleri._GetParametre("Siparis_Onaylama_Ozel_Isim")._GetString != "")
                                baslik = AppBase.KullaniciParametreleri._GetParametre("Siparis_Onaylama_Ozel_Isim")._GetString;

                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", baslik, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        }
                        break;
                    }

                case "verilen_siparis_onaylama":
                    {
                        // This case and the two proforma approval cases after it repeat the
                        // literal-default plus Ozel_Isim override pattern, each with its own flag
                        // and its own override parameter.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Verilen_Siparis_Onaylama")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                        {
                            string baslik = "Verilen sipariş onaylama";
                            if (AppBase.KullaniciParametreleri._GetParametre("Verilen_Siparis_Onaylama_Ozel_Isim")._GetString != "")
                                baslik = AppBase.KullaniciParametreleri._GetParametre("Verilen_Siparis_Onaylama_Ozel_Isim")._GetString;

                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", baslik, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        }
                        break;
                    }

                case "proforma_siparis_onaylama":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Proforma_Siparis_Onaylama")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                        {
                            string baslik = "Proforma sipariş onaylama";
                            if (AppBase.KullaniciParametreleri._GetParametre("Proforma_Siparis_Onaylama_Ozel_Isim")._GetString != "")
                                baslik = AppBase.KullaniciParametreleri._GetParametre("Proforma_Siparis_Onaylama_Ozel_Isim")._GetString;

                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", baslik, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        }
                        break;
                    }

                case "verilen_proforma_siparis_onaylama":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Verilen_Proforma_Siparis_Onaylama")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                        {
                            string baslik = "Verilen proforma sipariş onaylama";
                            if (AppBase.KullaniciParametreleri._GetParametre("Verilen_Proforma_Siparis_Onaylama_Ozel_Isim")._GetString != "")
                                baslik = AppBase.KullaniciParametreleri._GetParametre("Verilen_Proforma_Siparis_Onaylama_Ozel_Isim")._GetString;

                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", baslik, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        }
                        break;
                    }

                case "satis_analizi":
                    {
                        // Analysis entries check Goster_AnaMenu_Analizler as their group flag in
                        // place of the document group flag. The title is taken directly from
                        // RaporIsimSatisAnalizi with no fallback, so whatever that parameter
                        // holds, including "", becomes the label.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Satis_Analizi")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Analizler")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "", AppBase.KullaniciParametreleri._GetParametre("RaporIsimSatisAnalizi")._GetString, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "siparis_analizi":
                    {
                        // Same Analizler group gate; the title is read directly from
                        // RaporIsimSiparisAnalizi, also with no fallback.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Siparis_Analizi")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Analizler")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "", AppBase.KullaniciParametreleri._GetParametre("RaporIsimSiparisAnalizi")._GetString, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "alis_faturasi":
                    {
                        // Plain purchase invoice: all three GetEvrakIsmi booleans are false,
                        // whereas the return variant earlier sets the second one.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Alis_Faturasi")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.alis_faturasi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "satis_irsaliyesi":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Satis_Irsaliyesi")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.satis_irsaliyesi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "sarf_cikisi_depo_fisi":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Sarf_Cikisi_Depo_Fisi")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.sarf_cikisi_depo_fisi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "alis_irsaliyesi":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Alis_Irsaliyesi")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.alis_irsaliyesi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "stok_etiketi_yazdirma":
                    {
                        // The tag, the parameter name and the document type use different wording
                        // here (stok_etiketi_yazdirma, Goster_AnaMenu_Stok_Fiyat_Etiketi,
                        // stok_fiyat_etiketi). Each must be matched exactly when any of them is
                        // renamed.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Stok_Fiyat_Etiketi")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.stok_fiyat_etiketi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "stok_etiket_basimi":
                    {
                        // A separate entry from stok_etiketi_yazdirma, with its own flag and the
                        // stok_etiket_basimi document type; no check here stops both from being
                        // shown together.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Stok_Etiket_Basimi")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.stok_etiket_basimi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "satin_alma_talebi":
                    {
                        // The tag is satin_alma_talebi and the flag is
                        // Goster_AnaMenu_SatinAlma_Talep, but the title is derived from
                        // enum_GenelEvrakTipleri.firma_fisi.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_SatinAlma_Talep")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.firma_fisi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "verilen_siparis":
                    {
                        // The title for verilen_siparis is derived from satis_siparis_fisi, a
                        // different document type from the muhasebe_siparis_fisi used by
                        // alinan_siparis and verilen_teklif.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Verilen_Siparis")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.satis_siparis_fisi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "alis_iade_talep_faturalastirma":
                    {
                        // Gated by the capability parameter AlisIadeTalepFisiFaturalastirabilir
                        // instead of a Goster_AnaMenu_ flag, still combined with EvrakGirisi. The
                        // title follows the literal-default pattern, overridden by
                        // Alis_Iade_Talep_Faturalastirma_Ozel_Isim.
                        if (AppBase.KullaniciParametreleri._GetParametre("AlisIadeTalepFisiFaturalastirabilir")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                        {
                            string baslik = "Alış iade talep faturalaştırma";
                            if (AppBase.KullaniciParametreleri._GetParametre("Alis_Iade_Talep_Faturalastirma_Ozel_Isim")._GetString != "")
                                baslik = AppBase.KullaniciParametreleri._GetParametre("Alis_Iade_Talep_Faturalastirma_Ozel_Isim")._GetString;

                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", baslik, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        }
                        break;
                    }

                case "muhur_ve_palet_ile_mal_kabulu":
                    {
                        // Only MuhurvePaletIleMalKabuluYapabilir is checked and EvrakGirisi is
                        // not, so this document entry still appears when the document group flag
                        // is false.
                        if (AppBase.KullaniciParametreleri._GetParametre("MuhurvePaletIleMalKabuluYapabilir")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.mal_kabul_fisi_muhur, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;

                    }

                case "depolar_arasi_sevk":
                    {
                        // Its own flag plus EvrakGirisi; the title comes from the
                        // irsaliye_depolararasi_sevk document type.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Depolar_Arasi_Sevk")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.irsaliye_depolararasi_sevk, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "stok_virman_fisi":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Stok_Virman_Fisi")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.virman_depo_fisi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "sayim_girisi_depo_fisi":
                    {
                        // The title for this counting entry comes from depo_acilis_fisi, not from
                        // sayim_sonuclari_giris_fisi, which the separate
                        // sayim_sonuclari_giris_fisi case uses.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Sayim_Girisi_Depo_Fisi")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.depo_acilis_fisi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "raf_transferi":
                    {
                        // All four conditions must hold. Because && short-circuits,
                        // Lisans.LisansSqlite.LisansKontrol runs only when RafTransferiYapabilir,
                        // RafTakibiAktif and EvrakGirisi are all true; if any of them is false,
                        // the license check is skipped. The license checked is Siparis_Karsilama,
                        // and the title is a fixed literal.
                        if (AppBase.KullaniciParametreleri._GetParametre("RafTransferiYapabilir")._GetBoolean &&
                           AppBase.KullaniciParametreleri._GetParametre("RafTakibiAktif")._GetBoolean &&
                           AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean &&
                           Lisans.LisansSqlite.LisansKontrol(Lisans.enum_lisans.Siparis_Karsilama))
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", "Raf Transferi", Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "depolar_arasi_siparis":
                    {
                        // Depolar arası sipariş, nakliye and nakliye onaylama each pass their own
                        // irsaliye_depolararasi_ document type, so their three titles are resolved
                        // separately.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Depolar_Arasi_Siparis")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.irsaliye_depolararasi_siparis, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "depolar_arasi_nakliye":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Depolar_Arasi_Nakliye")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.irsaliye_depolararasi_nakliye, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "depolar_arasi_nakliye_onaylama":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Depolar_Arasi_Nakliye_Onaylama")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.irsaliye_depolararasi_nakliye_onaylama, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "barkod_kontrollu_fatura_onaylama":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Barkod_Kontrollu_Fatura_Onaylama")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.barkod_kontrollu_mal_alim_satim_faturasi_onaylama, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "sayim_sonuclari_giris_fisi":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Sayim_Sonuclari_Giris_Fisi")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.sayim_sonuclari_giris_fisi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "tahsilat_makbuzu":
                    {
                        // The collection and payment receipts use the firma_kasa tahsilat and
                        // ödeme types, and both also require EvrakGirisi.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Tahsilat")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.firma_kasa_tahsilat_makbuzu, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "tediye_makbuzu":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Tediye")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.firma_kasa_odeme_makbuzu, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "masraf_fisi":
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Masraf")._GetBoolean && AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_EvrakGirisi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Islem, "", AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.muhasebe_masraf_fisi, false, false, false), Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "yapilacak_tahsilatlar_analizi":
                    {
                        // Not behind EvrakGirisi or Analizler: one flag decides visibility, and
                        // the title is the raw RaporIsimYapilacakTahsilatlarAnalizi string.
                        if (AppBase.KullaniciParametreleri._GetParametre("Goster_AnaMenu_Yapilacak_Tahsilatlar_Analizi")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "", AppBase.KullaniciParametreleri._GetParametre("RaporIsimYapilacakTahsilatlarAnalizi")._GetString, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "kasa_durum_analizi":
                    {
                        // Gated by the permission-style RaporKasaDurumAlabilir rather than a
                        // Goster_AnaMenu_ flag; the title is read from RaporIsimKasaDurumAnalizi
                        // with no fallback.
                        if (AppBase.KullaniciParametreleri._GetParametre("RaporKasaDurumAlabilir")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "", AppBase.KullaniciParametreleri._GetParametre("RaporIsimKasaDurumAnalizi")._GetString, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "banka_durum_analizi":
                    {
                        // Same shape as the cash report, with RaporBankaDurumAlabilir as the gate
                        // and RaporIsimBankaDurumAnalizi as the title.
                        if (AppBase.KullaniciParametreleri._GetParametre("RaporBankaDurumAlabilir")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "", AppBase.KullaniciParametreleri._GetParametre("RaporIsimBankaDurumAnalizi")._GetString, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "kayit_hikayesi":
                    {
                        // No gate, so this entry is built whenever its tag is requested. It is one
                        // of five cases that pass a non-empty second argument, here
                        // "kayit_hikayesi".
                        menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "kayit_hikayesi", AppResource.anamenu_kayit_hikayesi, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "bilgi_guncelle":
                    {
                        // Also ungated. bilgi_guncelle, stok_fotograf_guncelle and
                        // form_dosyasi_guncelle all pass "guncelle" as the second argument.
                        menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "guncelle", AppResource.anamenu_bilgi_guncelle, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "stok_fotograf_guncelle":
                    {
                        // The photo update entry appears only when
                        // Senkronizasyon_StokFotograflariAyri is true.
                        if (AppBase.KullaniciParametreleri._GetParametre("Senkronizasyon_StokFotograflariAyri")._GetBoolean)
                            menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "guncelle", AppResource.anamenu_stok_fotograf_guncelle, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                        break;
                    }

                case "form_dosyasi_guncelle":
                    {
                        // Ungated, with a literal title; the break after the closing brace behaves
                        // the same as a break inside it.
                        menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "guncelle", "Form Dosyaları Güncelle", Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                    }
                    break;

                case "veritabani_kontrolu":
                    {
                        // Ungated; it passes "veritabani_kontrolu" as the second argument and
                        // takes its title from AppResource.veritabani_kontrolu.
                        menu = new AnaMenuItem(AnaMenuItem.MenuTipi.Liste, "veritabani_kontrolu", AppResource.veritabani_kontrolu, Tag, default(Color), false, MenuFavorilerdeVarMi(Tag));
                    }
                    break;
            }

            // Null here means either an unmatched tag or a failed gate. A non-null item carries
            // the original Tag and the favorite state read during this call.
            return menu;
        }
    }
}
