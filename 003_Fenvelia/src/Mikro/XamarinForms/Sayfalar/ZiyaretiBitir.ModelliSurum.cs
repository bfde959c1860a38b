/*
 * Lets the user finish a customer visit. Ver copies a visit object into _ziyaret and into the
 * read-only labels. OnAppearing then reads that record to show stored offline photos and to switch
 * the photo-dependent sections, so Ver has to run with a visit object before the page appears. The
 * location button recomputes the distance to the customer on a pool thread. The confirm button
 * validates the description and the 100 switch/picker groups, refuses to finish when the current
 * position is beyond a configured tolerance, writes every control's state into _ziyaret,
 * broadcasts a refresh message and pops the page.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Acr.UserDialogs;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Servisler.Paylasilanlar;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZiyaretiBitir : ContentPage
    {
        /// <summary>
        /// Visit record assigned in Ver. It is read by StackGorunurlukDegistir, FotografVarmi and
        /// the location handler, and written field by field in b_onay_Clicked. Those methods
        /// dereference it without a null check, so Ver must have stored a visit object first.
        /// </summary>
        Temsilciler.Ziyaret _ziyaret;
        /// <summary>
        /// Popup host used by PopupGoster. That method calls it without a null check, so it must be
        /// assigned before PopupGoster runs.
        /// </summary>
        public PopupGorunumBase Popup;

        /// <summary>
        /// Read-only labels filled once by Ver from the visit's customer code, title, address,
        /// project, responsibility centre, date and time.
        /// </summary>
        Label l_cari_kod;
        Label l_cari_unvan;
        Label l_cari_adres;
        Label l_proje;
        Label l_sorumlulukmerkezi;
        Label l_tarih;
        Label l_saat;
        /// <summary>
        /// Latitude and longitude labels. Ver writes "0" for a zero coordinate and otherwise the
        /// value formatted through _statik.cSayi().
        /// </summary>
        Label l_enlem;
        Label l_boylam;
        /// <summary>
        /// Distance label. Ver sets it from the visit's address data, and b_lokasyon_bul_Clicked
        /// overwrites it with a freshly computed distance.
        /// </summary>
        Label l_adreseuzaklik;
        /// <summary>
        /// Disabled while the distance is being computed and re-enabled after the result or one
        /// second, whichever comes first.
        /// </summary>
        Button b_lokasyon_bul;
        /// <summary>
        /// Confirm button. Its handler disables it and re-enables it in a finally block, so every
        /// early return from validation leaves it usable again.
        /// </summary>
        Button b_onay;
        /// <summary>
        /// Ten yes/no outcome switches. b_onay_Clicked stores each as 1 when toggled and 0
        /// otherwise into the same-named visit field.
        /// </summary>
        Switch sw_satis_yapildi;
        Switch sw_siparis_alindi;
        Switch sw_urun_teslim_edildi;
        Switch sw_tahsilat_yapildi;
        Switch sw_katalog_birakildi;
        Switch sw_fiyat_listesi_birakildi;
        Switch sw_numune_urun_birakildi;
        Switch sw_konsinye_urun_birakildi;
        Switch sw_promosyon_birakildi;
        Switch sw_rakip_firma_var;
        /// <summary>
        /// Status pickers. b_onay_Clicked stores the selected item's ToString() text, or an empty
        /// string when nothing is selected.
        /// </summary>
        Picker p_firma_durumu;
        Picker p_rakip_firma_durumu;
        Picker p_urun_yerlesim_durumu;
        Picker p_rakip_urun_yerlesim_durumu;
        /// <summary>
        /// Free-text description. It is validated by SanelTextVarmi only while it is visible, and
        /// copied to temsilci_aciklama as typed.
        /// </summary>
        Entry e_temsilci_aciklama;
        /// <summary>
        /// First of 100 numbered groups of four controls: a presence switch, a yes/no switch, a
        /// degree picker and a text entry. For each group N, b_onay_Clicked checks the presence
        /// switch against the picker with DegerVarmi. It then stores ozel_N from the two switches
        /// and temsilci_ozel_N from the picker.
        /// </summary>
        Switch sw_temsilci_ozel_var_yok_1;
        Switch sw_temsilci_ozel_evet_hayir_1;
        Picker p_temsilci_ozel_derece_1;
        Entry e_temsilci_ozel_metin_1;
        Switch sw_temsilci_ozel_var_yok_2;
        Switch sw_temsilci_ozel_evet_hayir_2;
        Picker p_temsilci_ozel_derece_2;
        Entry e_temsilci_ozel_metin_2;
        Switch sw_temsilci_ozel_var_yok_3;
        Switch sw_temsilci_ozel_evet_hayir_3;
        Picker p_temsilci_ozel_derece_3;
        Entry e_temsilci_ozel_metin_3;
        Switch sw_temsilci_ozel_var_yok_4;
        Switch sw_temsilci_ozel_evet_hayir_4;
        Picker p_temsilci_ozel_derece_4;
        Entry e_temsilci_ozel_metin_4;
        Switch sw_temsilci_ozel_var_yok_5;
        Switch sw_temsilci_ozel_evet_hayir_5;
        Picker p_temsilci_ozel_derece_5;
        Entry e_temsilci_ozel_metin_5;
        Switch sw_temsilci_ozel_var_yok_6;
        Switch sw_temsilci_ozel_evet_hayir_6;
        Picker p_temsilci_ozel_derece_6;
        Entry e_temsilci_ozel_metin_6;
        Switch sw_temsilci_ozel_var_yok_7;
        Switch sw_temsilci_ozel_evet_hayir_7;
        Picker p_temsilci_ozel_derece_7;
        Entry e_temsilci_ozel_metin_7;
        Switch sw_temsilci_ozel_var_yok_8;
        Switch sw_temsilci_ozel_evet_hayir_8;
        Picker p_temsilci_ozel_derece_8;
        Entry e_temsilci_ozel_metin_8;
        Switch sw_temsilci_ozel_var_yok_9;
        Switch sw_temsilci_ozel_evet_hayir_9;
        Picker p_temsilci_ozel_derece_9;
        Entry e_temsilci_ozel_metin_9;
        Switch sw_temsilci_ozel_var_yok_10;
        Switch sw_temsilci_ozel_evet_hayir_10;
        Picker p_temsilci_ozel_derece_10;
        Entry e_temsilci_ozel_metin_10;
        Switch sw_temsilci_ozel_var_yok_11;
        Switch sw_temsilci_ozel_evet_hayir_11;
        Picker p_temsilci_ozel_derece_11;
        Entry e_temsilci_ozel_metin_11;
        Switch sw_temsilci_ozel_var_yok_12;
        Switch sw_temsilci_ozel_evet_hayir_12;
        Picker p_temsilci_ozel_derece_12;
        Entry e_temsilci_ozel_metin_12;
        Switch sw_temsilci_ozel_var_yok_13;
        Switch sw_temsilci_ozel_evet_hayir_13;
        Picker p_temsilci_ozel_derece_13;
        Entry e_temsilci_ozel_metin_13;
        Switch sw_temsilci_ozel_var_yok_14;
        Switch sw_temsilci_ozel_evet_hayir_14;
        Picker p_temsilci_ozel_derece_14;
        Entry e_temsilci_ozel_metin_14;
        Switch sw_temsilci_ozel_var_yok_15;
        Switch sw_temsilci_ozel_evet_hayir_15;
        Picker p_temsilci_ozel_derece_15;
        Entry e_temsilci_ozel_metin_15;
        Switch sw_temsilci_ozel_var_yok_16;
        Switch sw_temsilci_ozel_evet_hayir_16;
        Picker p_temsilci_ozel_derece_16;
        Entry e_temsilci_ozel_metin_16;
        Switch sw_temsilci_ozel_var_yok_17;
        Switch sw_temsilci_ozel_evet_hayir_17;
        Picker p_temsilci_ozel_derece_17;
        Entry e_temsilci_ozel_metin_17;
        Switch sw_temsilci_ozel_var_yok_18;
        Switch sw_temsilci_ozel_evet_hayir_18;
        Picker p_temsilci_ozel_derece_18;
        Entry e_temsilci_ozel_metin_18;
        Switch sw_temsilci_ozel_var_yok_19;
        Switch sw_temsilci_ozel_evet_hayir_19;
        Picker p_temsilci_ozel_derece_19;
        Entry e_temsilci_ozel_metin_19;
        Switch sw_temsilci_ozel_var_yok_20;
        Switch sw_temsilci_ozel_evet_hayir_20;
        Picker p_temsilci_ozel_derece_20;
        Entry e_temsilci_ozel_metin_20;
        Switch sw_temsilci_ozel_var_yok_21;
        Switch sw_temsilci_ozel_evet_hayir_21;
        Picker p_temsilci_ozel_derece_21;
        Entry e_temsilci_ozel_metin_21;
        Switch sw_temsilci_ozel_var_yok_22;
        Switch sw_temsilci_ozel_evet_hayir_22;
        Picker p_temsilci_ozel_derece_22;
        Entry e_temsilci_ozel_metin_22;
        Switch sw_temsilci_ozel_var_yok_23;
        Switch sw_temsilci_ozel_evet_hayir_23;
        Picker p_temsilci_ozel_derece_23;
        Entry e_temsilci_ozel_metin_23;
        Switch sw_temsilci_ozel_var_yok_24;
        Switch sw_temsilci_ozel_evet_hayir_24;
        Picker p_temsilci_ozel_derece_24;
        Entry e_temsilci_ozel_metin_24;
        Switch sw_temsilci_ozel_var_yok_25;
        Switch sw_temsilci_ozel_evet_hayir_25;
        Picker p_temsilci_ozel_derece_25;
        Entry e_temsilci_ozel_metin_25;
        Switch sw_temsilci_ozel_var_yok_26;
        Switch sw_temsilci_ozel_evet_hayir_26;
        Picker p_temsilci_ozel_derece_26;
        Entry e_temsilci_ozel_metin_26;
        Switch sw_temsilci_ozel_var_yok_27;
        Switch sw_temsilci_ozel_evet_hayir_27;
        Picker p_temsilci_ozel_derece_27;
        Entry e_temsilci_ozel_metin_27;
        Switch sw_temsilci_ozel_var_yok_28;
        Switch sw_temsilci_ozel_evet_hayir_28;
        Picker p_temsilci_ozel_derece_28;
        Entry e_temsilci_ozel_metin_28;
        Switch sw_temsilci_ozel_var_yok_29;
        Switch sw_temsilci_ozel_evet_hayir_29;
        Picker p_temsilci_ozel_derece_29;
        Entry e_temsilci_ozel_metin_29;
        Switch sw_temsilci_ozel_var_yok_30;
        Switch sw_temsilci_ozel_evet_hayir_30;
        Picker p_temsilci_ozel_derece_30;
        Entry e_temsilci_ozel_metin_30;
        Switch sw_temsilci_ozel_var_yok_31;
        Switch sw_temsilci_ozel_evet_hayir_31;
        Picker p_temsilci_ozel_derece_31;
        Entry e_temsilci_ozel_metin_31;
        Switch sw_temsilci_ozel_var_yok_32;
        Switch sw_temsilci_ozel_evet_hayir_32;
        Picker p_temsilci_ozel_derece_32;
        Entry e_temsilci_ozel_metin_32;
        Switch sw_temsilci_ozel_var_yok_33;
        Switch sw_temsilci_ozel_evet_hayir_33;
        Picker p_temsilci_ozel_derece_33;
        Entry e_temsilci_ozel_metin_33;
        Switch sw_temsilci_ozel_var_yok_34;
        Switch sw_temsilci_ozel_evet_hayir_34;
        Picker p_temsilci_ozel_derece_34;
        Entry e_temsilci_ozel_metin_34;
        Switch sw_temsilci_ozel_var_yok_35;
        Switch sw_temsilci_ozel_evet_hayir_35;
        Picker p_temsilci_ozel_derece_35;
        Entry e_temsilci_ozel_metin_35;
        Switch sw_temsilci_ozel_var_yok_36;
        Switch sw_temsilci_ozel_evet_hayir_36;
        Picker p_temsilci_ozel_derece_36;
        Entry e_temsilci_ozel_metin_36;
        Switch sw_temsilci_ozel_var_yok_37;
        Switch sw_temsilci_ozel_evet_hayir_37;
        Picker p_temsilci_ozel_derece_37;
        Entry e_temsilci_ozel_metin_37;
        Switch sw_temsilci_ozel_var_yok_38;
        Switch sw_temsilci_ozel_evet_hayir_38;
        Picker p_temsilci_ozel_derece_38;
        Entry e_temsilci_ozel_metin_38;
        Switch sw_temsilci_ozel_var_yok_39;
        Switch sw_temsilci_ozel_evet_hayir_39;
        Picker p_temsilci_ozel_derece_39;
        Entry e_temsilci_ozel_metin_39;
        Switch sw_temsilci_ozel_var_yok_40;
        Switch sw_temsilci_ozel_evet_hayir_40;
        Picker p_temsilci_ozel_derece_40;
        Entry e_temsilci_ozel_metin_40;
        Switch sw_temsilci_ozel_var_yok_41;
        Switch sw_temsilci_ozel_evet_hayir_41;
        Picker p_temsilci_ozel_derece_41;
        Entry e_temsilci_ozel_metin_41;
        Switch sw_temsilci_ozel_var_yok_42;
        Switch sw_temsilci_ozel_evet_hayir_42;
        Picker p_temsilci_ozel_derece_42;
        Entry e_temsilci_ozel_metin_42;
        Switch sw_temsilci_ozel_var_yok_43;
        Switch sw_temsilci_ozel_evet_hayir_43;
        Picker p_temsilci_ozel_derece_43;
        Entry e_temsilci_ozel_metin_43;
        Switch sw_temsilci_ozel_var_yok_44;
        Switch sw_temsilci_ozel_evet_hayir_44;
        Picker p_temsilci_ozel_derece_44;
        Entry e_temsilci_ozel_metin_44;
        Switch sw_temsilci_ozel_var_yok_45;
        Switch sw_temsilci_ozel_evet_hayir_45;
        Picker p_temsilci_ozel_derece_45;
        Entry e_temsilci_ozel_metin_45;
        Switch sw_temsilci_ozel_var_yok_46;
        Switch sw_temsilci_ozel_evet_hayir_46;
        Picker p_temsilci_ozel_derece_46;
        Entry e_temsilci_ozel_metin_46;
        Switch sw_temsilci_ozel_var_yok_47;
        Switch sw_temsilci_ozel_evet_hayir_47;
        Picker p_temsilci_ozel_derece_47;
        Entry e_temsilci_ozel_metin_47;
        Switch sw_temsilci_ozel_var_yok_48;
        Switch sw_temsilci_ozel_evet_hayir_48;
        Picker p_temsilci_ozel_derece_48;
        Entry e_temsilci_ozel_metin_48;
        Switch sw_temsilci_ozel_var_yok_49;
        Switch sw_temsilci_ozel_evet_hayir_49;
        Picker p_temsilci_ozel_derece_49;
        Entry e_temsilci_ozel_metin_49;
        Switch sw_temsilci_ozel_var_yok_50;
        Switch sw_temsilci_ozel_evet_hayir_50;
        Picker p_temsilci_ozel_derece_50;
        Entry e_temsilci_ozel_metin_50;
        Switch sw_temsilci_ozel_var_yok_51;
        Switch sw_temsilci_ozel_evet_hayir_51;
        Picker p_temsilci_ozel_derece_51;
        Entry e_temsilci_ozel_metin_51;
        Switch sw_temsilci_ozel_var_yok_52;
        Switch sw_temsilci_ozel_evet_hayir_52;
        Picker p_temsilci_ozel_derece_52;
        Entry e_temsilci_ozel_metin_52;
        Switch sw_temsilci_ozel_var_yok_53;
        Switch sw_temsilci_ozel_evet_hayir_53;
        Picker p_temsilci_ozel_derece_53;
        Entry e_temsilci_ozel_metin_53;
        Switch sw_temsilci_ozel_var_yok_54;
        Switch sw_temsilci_ozel_evet_hayir_54;
        Picker p_temsilci_ozel_derece_54;
        Entry e_temsilci_ozel_metin_54;
        Switch sw_temsilci_ozel_var_yok_55;
        Switch sw_temsilci_ozel_evet_hayir_55;
        Picker p_temsilci_ozel_derece_55;
        Entry e_temsilci_ozel_metin_55;
        Switch sw_temsilci_ozel_var_yok_56;
        Switch sw_temsilci_ozel_evet_hayir_56;
        Picker p_temsilci_ozel_derece_56;
        Entry e_temsilci_ozel_metin_56;
        Switch sw_temsilci_ozel_var_yok_57;
        Switch sw_temsilci_ozel_evet_hayir_57;
        Picker p_temsilci_ozel_derece_57;
        Entry e_temsilci_ozel_metin_57;
        Switch sw_temsilci_ozel_var_yok_58;
        Switch sw_temsilci_ozel_evet_hayir_58;
        Picker p_temsilci_ozel_derece_58;
        Entry e_temsilci_ozel_metin_58;
        Switch sw_temsilci_ozel_var_yok_59;
        Switch sw_temsilci_ozel_evet_hayir_59;
        Picker p_temsilci_ozel_derece_59;
        Entry e_temsilci_ozel_metin_59;
        Switch sw_temsilci_ozel_var_yok_60;
        Switch sw_temsilci_ozel_evet_hayir_60;
        Picker p_temsilci_ozel_derece_60;
        Entry e_temsilci_ozel_metin_60;
        Switch sw_temsilci_ozel_var_yok_61;
        Switch sw_temsilci_ozel_evet_hayir_61;
        Picker p_temsilci_ozel_derece_61;
        Entry e_temsilci_ozel_metin_61;
        Switch sw_temsilci_ozel_var_yok_62;
        Switch sw_temsilci_ozel_evet_hayir_62;
        Picker p_temsilci_ozel_derece_62;
        Entry e_temsilci_ozel_metin_62;
        Switch sw_temsilci_ozel_var_yok_63;
        Switch sw_temsilci_ozel_evet_hayir_63;
        Picker p_temsilci_ozel_derece_63;
        Entry e_temsilci_ozel_metin_63;
        Switch sw_temsilci_ozel_var_yok_64;
        Switch sw_temsilci_ozel_evet_hayir_64;
        Picker p_temsilci_ozel_derece_64;
        Entry e_temsilci_ozel_metin_64;
        Switch sw_temsilci_ozel_var_yok_65;
        Switch sw_temsilci_ozel_evet_hayir_65;
        Picker p_temsilci_ozel_derece_65;
        Entry e_temsilci_ozel_metin_65;
        Switch sw_temsilci_ozel_var_yok_66;
        Switch sw_temsilci_ozel_evet_hayir_66;
        Picker p_temsilci_ozel_derece_66;
        Entry e_temsilci_ozel_metin_66;
        Switch sw_temsilci_ozel_var_yok_67;
        Switch sw_temsilci_ozel_evet_hayir_67;
        Picker p_temsilci_ozel_derece_67;
        Entry e_temsilci_ozel_metin_67;
        Switch sw_temsilci_ozel_var_yok_68;
        Switch sw_temsilci_ozel_evet_hayir_68;
        Picker p_temsilci_ozel_derece_68;
        Entry e_temsilci_ozel_metin_68;
        Switch sw_temsilci_ozel_var_yok_69;
        Switch sw_temsilci_ozel_evet_hayir_69;
        Picker p_temsilci_ozel_derece_69;
        Entry e_temsilci_ozel_metin_69;
        Switch sw_temsilci_ozel_var_yok_70;
        Switch sw_temsilci_ozel_evet_hayir_70;
        Picker p_temsilci_ozel_derece_70;
        Entry e_temsilci_ozel_metin_70;
        Switch sw_temsilci_ozel_var_yok_71;
        Switch sw_temsilci_ozel_evet_hayir_71;
        Picker p_temsilci_ozel_derece_71;
        Entry e_temsilci_ozel_metin_71;
        Switch sw_temsilci_ozel_var_yok_72;
        Switch sw_temsilci_ozel_evet_hayir_72;
        Picker p_temsilci_ozel_derece_72;
        Entry e_temsilci_ozel_metin_72;
        Switch sw_temsilci_ozel_var_yok_73;
        Switch sw_temsilci_ozel_evet_hayir_73;
        Picker p_temsilci_ozel_derece_73;
        Entry e_temsilci_ozel_metin_73;
        Switch sw_temsilci_ozel_var_yok_74;
        Switch sw_temsilci_ozel_evet_hayir_74;
        Picker p_temsilci_ozel_derece_74;
        Entry e_temsilci_ozel_metin_74;
        Switch sw_temsilci_ozel_var_yok_75;
        Switch sw_temsilci_ozel_evet_hayir_75;
        Picker p_temsilci_ozel_derece_75;
        Entry e_temsilci_ozel_metin_75;
        Switch sw_temsilci_ozel_var_yok_76;
        Switch sw_temsilci_ozel_evet_hayir_76;
        Picker p_temsilci_ozel_derece_76;
        Entry e_temsilci_ozel_metin_76;
        Switch sw_temsilci_ozel_var_yok_77;
        Switch sw_temsilci_ozel_evet_hayir_77;
        Picker p_temsilci_ozel_derece_77;
        Entry e_temsilci_ozel_metin_77;
        Switch sw_temsilci_ozel_var_yok_78;
        Switch sw_temsilci_ozel_evet_hayir_78;
        Picker p_temsilci_ozel_derece_78;
        Entry e_temsilci_ozel_metin_78;
        Switch sw_temsilci_ozel_var_yok_79;
        Switch sw_temsilci_ozel_evet_hayir_79;
        Picker p_temsilci_ozel_derece_79;
        Entry e_temsilci_ozel_metin_79;
        Switch sw_temsilci_ozel_var_yok_80;
        Switch sw_temsilci_ozel_evet_hayir_80;
        Picker p_temsilci_ozel_derece_80;
        Entry e_temsilci_ozel_metin_80;
        Switch sw_temsilci_ozel_var_yok_81;
        Switch sw_temsilci_ozel_evet_hayir_81;
        Picker p_temsilci_ozel_derece_81;
        Entry e_temsilci_ozel_metin_81;
        Switch sw_temsilci_ozel_var_yok_82;
        Switch sw_temsilci_ozel_evet_hayir_82;
        Picker p_temsilci_ozel_derece_82;
        Entry e_temsilci_ozel_metin_82;
        Switch sw_temsilci_ozel_var_yok_83;
        Switch sw_temsilci_ozel_evet_hayir_83;
        Picker p_temsilci_ozel_derece_83;
        Entry e_temsilci_ozel_metin_83;
        Switch sw_temsilci_ozel_var_yok_84;
        Switch sw_temsilci_ozel_evet_hayir_84;
        Picker p_temsilci_ozel_derece_84;
        Entry e_temsilci_ozel_metin_84;
        Switch sw_temsilci_ozel_var_yok_85;
        Switch sw_temsilci_ozel_evet_hayir_85;
        Picker p_temsilci_ozel_derece_85;
        Entry e_temsilci_ozel_metin_85;
        Switch sw_temsilci_ozel_var_yok_86;
        Switch sw_temsilci_ozel_evet_hayir_86;
        Picker p_temsilci_ozel_derece_86;
        Entry e_temsilci_ozel_metin_86;
        Switch sw_temsilci_ozel_var_yok_87;
        Switch sw_temsilci_ozel_evet_hayir_87;
        Picker p_temsilci_ozel_derece_87;
        Entry e_temsilci_ozel_metin_87;
        Switch sw_temsilci_ozel_var_yok_88;
        Switch sw_temsilci_ozel_evet_hayir_88;
        Picker p_temsilci_ozel_derece_88;
        Entry e_temsilci_ozel_metin_88;
        Switch sw_temsilci_ozel_var_yok_89;
        Switch sw_temsilci_ozel_evet_hayir_89;
        Picker p_temsilci_ozel_derece_89;
        Entry e_temsilci_ozel_metin_89;
        Switch sw_temsilci_ozel_var_yok_90;
        Switch sw_temsilci_ozel_evet_hayir_90;
        Picker p_temsilci_ozel_derece_90;
        Entry e_temsilci_ozel_metin_90;
        Switch sw_temsilci_ozel_var_yok_91;
        Switch sw_temsilci_ozel_evet_hayir_91;
        Picker p_temsilci_ozel_derece_91;
        Entry e_temsilci_ozel_metin_91;
        Switch sw_temsilci_ozel_var_yok_92;
        Switch sw_temsilci_ozel_evet_hayir_92;
        Picker p_temsilci_ozel_derece_92;
        Entry e_temsilci_ozel_metin_92;
        Switch sw_temsilci_ozel_var_yok_93;
        Switch sw_temsilci_ozel_evet_hayir_93;
        Picker p_temsilci_ozel_derece_93;
        Entry e_temsilci_ozel_metin_93;
        Switch sw_temsilci_ozel_var_yok_94;
        Switch sw_temsilci_ozel_evet_hayir_94;
        Picker p_temsilci_ozel_derece_94;
        Entry e_temsilci_ozel_metin_94;
        Switch sw_temsilci_ozel_var_yok_95;
        Switch sw_temsilci_ozel_evet_hayir_95;
        Picker p_temsilci_ozel_derece_95;
        Entry e_temsilci_ozel_metin_95;
        Switch sw_temsilci_ozel_var_yok_96;
        Switch sw_temsilci_ozel_evet_hayir_96;
        Picker p_temsilci_ozel_derece_96;
        Entry e_temsilci_ozel_metin_96;
        Switch sw_temsilci_ozel_var_yok_97;
        Switch sw_temsilci_ozel_evet_hayir_97;
        Picker p_temsilci_ozel_derece_97;
        Entry e_temsilci_ozel_metin_97;
        Switch sw_temsilci_ozel_var_yok_98;
        Switch sw_temsilci_ozel_evet_hayir_98;
        Picker p_temsilci_ozel_derece_98;
        Entry e_temsilci_ozel_metin_98;
        Switch sw_temsilci_ozel_var_yok_99;
        Switch sw_temsilci_ozel_evet_hayir_99;
        Picker p_temsilci_ozel_derece_99;
        Entry e_temsilci_ozel_metin_99;
        /// <summary>
        /// Last of the 100 groups. Validation and storage both walk the groups in ascending order,
        /// so group 100 is checked and written last.
        /// </summary>
        Switch sw_temsilci_ozel_var_yok_100;
        Switch sw_temsilci_ozel_evet_hayir_100;
        Picker p_temsilci_ozel_derece_100;
        Entry e_temsilci_ozel_metin_100;
        /// <summary>
        /// Image views for the main photo and the five custom photos. FotografVarmi fills each from
        /// its offline path when that path is non-empty.
        /// </summary>
        Image i_fotograf;
        Image i_ozel_fotograf_1;
        Image i_ozel_fotograf_2;
        Image i_ozel_fotograf_3;
        Image i_ozel_fotograf_4;
        Image i_ozel_fotograf_5;
        /// <summary>
        /// Take and pick buttons for the main photo and each of the five custom photos, one pair
        /// per image view.
        /// </summary>
        Button b_fotograf_cek;
        Button b_fotograf_sec;
        Button b_ozel_fotograf_1_cek;
        Button b_ozel_fotograf_1_sec;
        Button b_ozel_fotograf_2_cek;
        Button b_ozel_fotograf_2_sec;
        Button b_ozel_fotograf_3_cek;
        Button b_ozel_fotograf_3_sec;
        Button b_ozel_fotograf_4_cek;
        Button b_ozel_fotograf_4_sec;
        Button b_ozel_fotograf_5_cek;
        Button b_ozel_fotograf_5_sec;
        /// <summary>
        /// Display size in device-independent units, computed in Initialize by dividing pixels by
        /// screen density.
        /// </summary>
        double width;
        double height;

        /// <summary>
        /// Builds the page from XAML and configures the shared navigation bar. Nothing here touches
        /// _ziyaret, so the page can be constructed before Ver supplies a visit.
        /// </summary>
        public ZiyaretiBitir()
        {
            InitializeComponent();

            #region Navigasyon
            v_navigasyon.GorunurlukAyarla(true);
            v_navigasyon.Title = "Ziyareti Bitir";
            // The bar's back action is routed to OndekiSayfayaDon instead of a default pop.
            v_navigasyon.OndekiSayfaAksiyonu = OndekiSayfayaDon;
            #endregion
        }

        /// <summary>
        /// Runs on every appearance, including returns from another page pushed on top. The shared
        /// flag, photo sources and section visibility are therefore refreshed each time.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Marks a visit as in progress in shared static state. b_onay_Clicked clears it as its
            // first step, before any validation.
            _statik.Ziyaret_Baslatildi = true;

            // Initialize is not awaited, but it contains no await itself. Its body therefore runs
            // to the end before StackGorunurlukDegistir is called. Only the photo assignments it
            // queues to the main thread happen later.
            Initialize();
            StackGorunurlukDegistir();
        }

        private async Task Initialize()
        {
            // Converts the pixel size to device-independent units; for example, 1080 px at density
            // 2.75 gives about 392.7.
            width = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
            height = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;

            // FotografVarmi's returned task is already completed and is not awaited. Its image
            // updates are posted to the main thread.
            FotografVarmi();
        }

        /// <summary>
        /// Shows both photo-related sections only when the main photo has an offline path. When
        /// there is no path, both are hidden and the details section gets a top margin of 75
        /// instead of 0.
        /// </summary>
        private void StackGorunurlukDegistir()
        {
            s_temsilci_ozelleri.IsVisible = string.IsNullOrEmpty(_ziyaret.fotograf_cevrimdisi_on_yol) == false;
            s_ayrintilar_fotograf.IsVisible = string.IsNullOrEmpty(_ziyaret.fotograf_cevrimdisi_on_yol) == false;

            s_ayrintilar_fotograf.Margin = new Thickness(0, string.IsNullOrEmpty(_ziyaret.fotograf_cevrimdisi_on_yol) == false ? 0 : 75, 0, 0);
        }

        /// <summary>
        /// Checks the main offline photo path and the five custom offline paths one by one. Each
        /// non-empty path string is assigned to its Image, converting implicitly to an ImageSource.
        /// An empty or null path leaves that image's current source unchanged.
        /// </summary>
        public Task FotografVarmi()
        {
            if (string.IsNullOrEmpty(_ziyaret.fotograf_cevrimdisi_on_yol) == false)
            {
                // Each assignment is queued with BeginInvokeOnMainThread, so it also works when
                // this method is called off the main thread. It runs after the current main-thread
                // work finishes.
                Device.BeginInvokeOnMainThread(() =>
                {
                    i_fotograf.Source = _ziyaret.fotograf_cevrimdisi_on_yol;
                });
            }
            if (string.IsNullOrEmpty(_ziyaret.ozel_fotograf_1_cevrimdisi_on_yol) == false)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    i_ozel_fotograf_1.Source = _ziyaret.ozel_fotograf_1_cevrimdisi_on_yol;
                });
            }
            if (string.IsNullOrEmpty(_ziyaret.ozel_fotograf_2_cevrimdisi_on_yol) == false)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    i_ozel_fotograf_2.Source = _ziyaret.ozel_fotograf_2_cevrimdisi_on_yol;
                });
            }
            if (string.IsNullOrEmpty(_ziyaret.ozel_fotograf_3_cevrimdisi_on_yol) == false)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    i_ozel_fotograf_3.Source = _ziyaret.ozel_fotograf_3_cevrimdisi_on_yol;
                });
            }
            if (string.IsNullOrEmpty(_ziyaret.ozel_fotograf_4_cevrimdisi_on_yol) == false)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    i_ozel_fotograf_4.Source = _ziyaret.ozel_fotograf_4_cevrimdisi_on_yol;
                });
            }
            if (string.IsNullOrEmpty(_ziyaret.ozel_fotograf_5_cevrimdisi_on_yol) == false)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    i_ozel_fotograf_5.Source = _ziyaret.ozel_fotograf_5_cevrimdisi_on_yol;
                });
            }

            // Returns immediately with a completed task; the queued image assignments may not have
            // run yet.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Receives the page model by reference and always returns null. The ref argument is never
        /// reassigned.
        /// </summary>
        public Page Ver(ref object model)
        {
            // The as-cast yields null for any non-string object, so a visit object passes this
            // check. A non-empty string skips every assignment. An empty string also passes, and
            // the hard cast below then throws.
            if (string.IsNullOrEmpty(model as string))
            {
                // After this line, _ziyaret is the object the other methods on this page read and
                // write.
                _ziyaret = (Temsilciler.Ziyaret)model;
                l_cari_kod.Text = _ziyaret.cari_kod;
                l_cari_unvan.Text = _ziyaret.cari_unvan;
                l_cari_adres.Text = _ziyaret.cari_adres;
                l_proje.Text = _ziyaret.proje;
                l_sorumlulukmerkezi.Text = _ziyaret.sorumlukluluk_merkezi;
                l_tarih.Text = _ziyaret.tarih;
                l_saat.Text = _ziyaret.saat;
                // A zero latitude is shown as plain "0" instead of being formatted. The longitude
                // below follows the same rule.
                if (_ziyaret.cari_enlem == 0)
                    l_enlem.Text = "0";
                else
                    l_enlem.Text = _ziyaret.cari_enlem.ToString(_statik.cSayi());
                if (_ziyaret.cari_boylam == 0)
                    l_boylam.Text = "0";
                else
                    l_boylam.Text = _ziyaret.cari_boylam.ToString(_statik.cSayi());
                // The distance text needs both cari_adresler and its Adres to be present. If
                // either is missing, "?" is shown instead.
                if (_ziyaret != null && _ziyaret.cari_adresler != null && _ziyaret.cari_adresler.Adres != null)
                {
                    // The stored distance is given a metre suffix; for example, 125 becomes "125
                    // m".
                    l_adreseuzaklik.Text = _ziyaret.cari_adresler.Adres.uzaklik_m.ToString() + " m";
                }
                else
                {
                    l_adreseuzaklik.Text = "?";
                }
            }
            return null;
        }

        /// <summary>
        /// Disables the button and shows a loading overlay. It then computes the distance from the
        /// current position to the customer's stored coordinates on a pool thread, and waits at
        /// most one second before restoring the button and overlay.
        /// </summary>
        private async void b_lokasyon_bul_Clicked(object sender, EventArgs e)
        {
            c_servis.ButonOgesiPasifle((Button)sender);
            UserDialogs.Instance.ShowLoading(Yazi.YukleniyorLutfenBekleyin);
            if (_ziyaret != null)
            {
                // The distance calculation is started with Task.Factory.StartNew so that it does
                // not block the UI thread.
                Task t = Task.Factory.StartNew(() =>
                {
                    // KonumdanMesafe gets the customer's latitude and longitude, and its result is
                    // formatted with a metre suffix, such as "87 m".
                    string uzaklik = _statik.KonumdanMesafe(_ziyaret.cari_enlem, _ziyaret.cari_boylam).ToString() + " m";
                    // The label is a UI element, so the text is handed back to the main thread
                    // instead of being set from the pool thread.
                    Device.BeginInvokeOnMainThread(() => l_adreseuzaklik.Text = uzaklik);
                });
                // WhenAny completes with whichever task ends first. If the calculation takes
                // longer than 1000 ms, the overlay and button are restored while it keeps running,
                // and the label changes whenever it finishes. An exception inside t is not
                // rethrown here.
                await Task.WhenAny(t, Task.Delay(1000));
                UserDialogs.Instance.HideLoading();
                c_servis.ButonOgesiAktifle((Button)sender);
            }
        }

        private void cb_satis_yapildi_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {

        }

        /// <summary>
        /// Shows the popup and returns its answer. It loops on Popup.BekleAsync, re-checking
        /// Popup.YanitVerildi after each wait, so it returns Popup.Yanit only once that flag is
        /// true.
        /// </summary>
        private async Task<bool> PopupGoster()
        {
            System.Threading.SemaphoreSlim _semaphore = new System.Threading.SemaphoreSlim(1, 1);
            _semaphore.Wait();

            Popup.PopupGoster();
            while (Popup.YanitVerildi == false)
            {
                await Popup.BekleAsync();
            }

            _semaphore.Release();
            return Popup.Yanit;
        }

        /// <summary>
        /// Validates a required text entry in two steps. Null or empty text fails with a "make a
        /// selection" message naming the description. Non-empty text for which the Mevcutmu
        /// extension returns false fails with a "enter suitable text" message. Anything else
        /// returns true.
        /// </summary>
        private bool SanelTextVarmi(Entry _sanel_text)
        {
            if (string.IsNullOrEmpty(_sanel_text.Text))
            {
                // The error is shown through c_mesaj before returning false, so the caller only
                // has to stop.
                c_mesaj.HataMesaji(Yazi.XSeciminiYapin.cs(Yazi.AciklamaMetni));
                return false;
            }
            if (!string.IsNullOrEmpty(_sanel_text.Text) && _sanel_text.Text.Mevcutmu() == false)
            {
                c_mesaj.HataMesaji(Yazi.XLutfenUygunBirYaziAlanindaGirin.cs(Yazi.AciklamaMetni));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Requires a group's presence switch and degree picker to agree. Switch on with no
        /// selection fails, naming the degree field. Switch off with a selection fails, naming the
        /// presence field. Switch on with a selection, or off with none, returns true.
        /// </summary>
        private bool DegerVarmi(Switch _switch, Picker _picker)
        {
            if (_switch.IsToggled && _picker.SelectedItem == null)
            {
                c_mesaj.HataMesaji(Yazi.XSeciminiYapin.cs(Yazi.TemsilciDuzeyi));
                return false;
            }
            else if (_switch.IsToggled == false && _picker.SelectedItem != null)
            {
                c_mesaj.HataMesaji(Yazi.XSeciminiYapin.cs(Yazi.Var));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Finishes the visit. It clears the shared flag, validates the inputs, checks the exit
        /// position against the tolerance, copies all control state into _ziyaret, sends a refresh
        /// message and pops the page. Any return before the end leaves _ziyaret partly updated,
        /// depending on how far it got.
        /// </summary>
        private void b_onay_Clicked(object sender, EventArgs e)
        {
            // The button is disabled for the whole handler. The finally block re-enables it on
            // every exit, including validation returns and exceptions.
            c_servis.ButonOgesiPasifle((Button)sender);
            try
            {

            // Cleared before validation, so a rejected confirm still leaves the shared in-progress
            // flag false until OnAppearing runs again.
            _statik.Ziyaret_Baslatildi = false;

            #region Satis Yapildi mi?
            // The description is required only while its entry is visible. A hidden entry skips
            // the check even when it is empty.
            if (e_temsilci_aciklama.IsVisible == true && SanelTextVarmi(e_temsilci_aciklama) == false) return;
            #endregion

            #region Zorunlular
            // Groups are checked in order 1 to 100 and the first mismatch returns. The user sees
            // one message for the lowest-numbered failing group, and the later groups are not
            // checked.
            if (DegerVarmi(sw_temsilci_ozel_var_yok_1, p_temsilci_ozel_derece_1) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_2, p_temsilci_ozel_derece_2) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_3, p_temsilci_ozel_derece_3) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_4, p_temsilci_ozel_derece_4) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_5, p_temsilci_ozel_derece_5) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_6, p_temsilci_ozel_derece_6) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_7, p_temsilci_ozel_derece_7) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_8, p_temsilci_ozel_derece_8) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_9, p_temsilci_ozel_derece_9) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_10, p_temsilci_ozel_derece_10) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_11, p_temsilci_ozel_derece_11) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_12, p_temsilci_ozel_derece_12) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_13, p_temsilci_ozel_derece_13) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_14, p_temsilci_ozel_derece_14) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_15, p_temsilci_ozel_derece_15) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_16, p_temsilci_ozel_derece_16) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_17, p_temsilci_ozel_derece_17) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_18, p_temsilci_ozel_derece_18) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_19, p_temsilci_ozel_derece_19) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_20, p_temsilci_ozel_derece_20) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_21, p_temsilci_ozel_derece_21) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_22, p_temsilci_ozel_derece_22) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_23, p_temsilci_ozel_derece_23) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_24, p_temsilci_ozel_derece_24) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_25, p_temsilci_ozel_derece_25) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_26, p_temsilci_ozel_derece_26) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_27, p_temsilci_ozel_derece_27) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_28, p_temsilci_ozel_derece_28) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_29, p_temsilci_ozel_derece_29) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_30, p_temsilci_ozel_derece_30) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_31, p_temsilci_ozel_derece_31) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_32, p_temsilci_ozel_derece_32) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_33, p_temsilci_ozel_derece_33) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_34, p_temsilci_ozel_derece_34) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_35, p_temsilci_ozel_derece_35) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_36, p_temsilci_ozel_derece_36) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_37, p_temsilci_ozel_derece_37) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_38, p_temsilci_ozel_derece_38) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_39, p_temsilci_ozel_derece_39) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_40, p_temsilci_ozel_derece_40) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_41, p_temsilci_ozel_derece_41) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_42, p_temsilci_ozel_derece_42) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_43, p_temsilci_ozel_derece_43) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_44, p_temsilci_ozel_derece_44) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_45, p_temsilci_ozel_derece_45) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_46, p_temsilci_ozel_derece_46) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_47, p_temsilci_ozel_derece_47) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_48, p_temsilci_ozel_derece_48) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_49, p_temsilci_ozel_derece_49) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_50, p_temsilci_ozel_derece_50) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_51, p_temsilci_ozel_derece_51) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_52, p_temsilci_ozel_derece_52) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_53, p_temsilci_ozel_derece_53) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_54, p_temsilci_ozel_derece_54) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_55, p_temsilci_ozel_derece_55) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_56, p_temsilci_ozel_derece_56) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_57, p_temsilci_ozel_derece_57) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_58, p_temsilci_ozel_derece_58) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_59, p_temsilci_ozel_derece_59) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_60, p_temsilci_ozel_derece_60) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_61, p_temsilci_ozel_derece_61) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_62, p_temsilci_ozel_derece_62) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_63, p_temsilci_ozel_derece_63) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_64, p_temsilci_ozel_derece_64) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_65, p_temsilci_ozel_derece_65) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_66, p_temsilci_ozel_derece_66) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_67, p_temsilci_ozel_derece_67) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_68, p_temsilci_ozel_derece_68) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_69, p_temsilci_ozel_derece_69) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_70, p_temsilci_ozel_derece_70) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_71, p_temsilci_ozel_derece_71) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_72, p_temsilci_ozel_derece_72) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_73, p_temsilci_ozel_derece_73) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_74, p_temsilci_ozel_derece_74) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_75, p_temsilci_ozel_derece_75) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_76, p_temsilci_ozel_derece_76) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_77, p_temsilci_ozel_derece_77) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_78, p_temsilci_ozel_derece_78) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_79, p_temsilci_ozel_derece_79) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_80, p_temsilci_ozel_derece_80) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_81, p_temsilci_ozel_derece_81) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_82, p_temsilci_ozel_derece_82) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_83, p_temsilci_ozel_derece_83) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_84, p_temsilci_ozel_derece_84) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_85, p_temsilci_ozel_derece_85) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_86, p_temsilci_ozel_derece_86) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_87, p_temsilci_ozel_derece_87) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_88, p_temsilci_ozel_derece_88) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_89, p_temsilci_ozel_derece_89) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_90, p_temsilci_ozel_derece_90) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_91, p_temsilci_ozel_derece_91) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_92, p_temsilci_ozel_derece_92) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_93, p_temsilci_ozel_derece_93) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_94, p_temsilci_ozel_derece_94) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_95, p_temsilci_ozel_derece_95) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_96, p_temsilci_ozel_derece_96) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_97, p_temsilci_ozel_derece_97) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_98, p_temsilci_ozel_derece_98) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_99, p_temsilci_ozel_derece_99) == false) { return; }
            if (DegerVarmi(sw_temsilci_ozel_var_yok_100, p_temsilci_ozel_derece_100) == false) { return; }
            #endregion

            #region Ziyaretten Cikildi Mi?
            // The current coordinates come back as one string with latitude and longitude
            // separated by '#'; for example, "10.5#20.25" yields 10.5 and 20.25. A string without
            // '#' makes the [1] index throw, which leaves the handler through the finally block.
            string cikis_koordinatlari = _statik.KoordinatlariGetir();
            // Both exit coordinates are written into the visit before the distance check. A
            // rejection below still leaves them stored on _ziyaret.
            _ziyaret.ziyaret_sonlandirma_enlem = _statik.String_To_Decimal(cikis_koordinatlari.Split('#')[0]);
            _ziyaret.ziyaret_sonlandirma_boylam = _statik.String_To_Decimal(cikis_koordinatlari.Split('#')[1]);
            // The exit position is wrapped in an address object so that KonumdanMesafeFonksiyonu
            // can compute its distance.
            Temsilciler.Adres cikisadres = new Fenvelia.Mikro.Temsilciler.Adres { enlem = _ziyaret.ziyaret_sonlandirma_enlem, boylam = _ziyaret.ziyaret_sonlandirma_boylam };
            Temsilciler.Uzaklik_Sonuclari cikis_uzaklik = _statik.KonumdanMesafeFonksiyonu(cikisadres);
            // Only a distance strictly greater than the integer setting rejects the exit. With a
            // tolerance of 200, a distance of 200 m passes and 201 m fails.
            if (cikis_uzaklik.uzaklik_m > AyarYonetimi.AyarGetir<int>(Ayarlar.UzaklikToleransiZiyaretiSonlandirma_m))
            {
                // The message includes the measured distance with an " m." suffix, and the handler
                // returns before the visit is marked finished.
                c_mesaj.HataMesaji(Yazi.XAYIncelenemiyorcaricinizeKonumAlip0dealinOlabilenekZiyaretiSonlandiramazsınız.cs(Yazi.X, cikis_uzaklik.uzaklik_m + " m."));
                return;
            }
            // The visit is marked finished only after the position check passes and before any
            // field copying, so a later exception still leaves this value set.
            _ziyaret.ziyaret_sonlandirildi = 1;
            #endregion

            #region Temsilci Ozel
            // Encodes each group as one number. If the presence switch is off, the value is 0. If
            // it is on, the value follows the yes/no switch: 1 when that is on, 0 when it is off.
            // The value 0 therefore covers both "absent" and "present but no".
            _ziyaret.ozel_1 = sw_temsilci_ozel_var_yok_1.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_1.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_2 = sw_temsilci_ozel_var_yok_2.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_2.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_3 = sw_temsilci_ozel_var_yok_3.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_3.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_4 = sw_temsilci_ozel_var_yok_4.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_4.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_5 = sw_temsilci_ozel_var_yok_5.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_5.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_6 = sw_temsilci_ozel_var_yok_6.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_6.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_7 = sw_temsilci_ozel_var_yok_7.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_7.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_8 = sw_temsilci_ozel_var_yok_8.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_8.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_9 = sw_temsilci_ozel_var_yok_9.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_9.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_10 = sw_temsilci_ozel_var_yok_10.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_10.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_11 = sw_temsilci_ozel_var_yok_11.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_11.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_12 = sw_temsilci_ozel_var_yok_12.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_12.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_13 = sw_temsilci_ozel_var_yok_13.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_13.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_14 = sw_temsilci_ozel_var_yok_14.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_14.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_15 = sw_temsilci_ozel_var_yok_15.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_15.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_16 = sw_temsilci_ozel_var_yok_16.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_16.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_17 = sw_temsilci_ozel_var_yok_17.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_17.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_18 = sw_temsilci_ozel_var_yok_18.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_18.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_19 = sw_temsilci_ozel_var_yok_19.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_19.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_20 = sw_temsilci_ozel_var_yok_20.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_20.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_21 = sw_temsilci_ozel_var_yok_21.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_21.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_22 = sw_temsilci_ozel_var_yok_22.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_22.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_23 = sw_temsilci_ozel_var_yok_23.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_23.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_24 = sw_temsilci_ozel_var_yok_24.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_24.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_25 = sw_temsilci_ozel_var_yok_25.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_25.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_26 = sw_temsilci_ozel_var_yok_26.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_26.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_27 = sw_temsilci_ozel_var_yok_27.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_27.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_28 = sw_temsilci_ozel_var_yok_28.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_28.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_29 = sw_temsilci_ozel_var_yok_29.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_29.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_30 = sw_temsilci_ozel_var_yok_30.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_30.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_31 = sw_temsilci_ozel_var_yok_31.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_31.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_32 = sw_temsilci_ozel_var_yok_32.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_32.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_33 = sw_temsilci_ozel_var_yok_33.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_33.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_34 = sw_temsilci_ozel_var_yok_34.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_34.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_35 = sw_temsilci_ozel_var_yok_35.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_35.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_36 = sw_temsilci_ozel_var_yok_36.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_36.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_37 = sw_temsilci_ozel_var_yok_37.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_37.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_38 = sw_temsilci_ozel_var_yok_38.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_38.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_39 = sw_temsilci_ozel_var_yok_39.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_39.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_40 = sw_temsilci_ozel_var_yok_40.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_40.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_41 = sw_temsilci_ozel_var_yok_41.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_41.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_42 = sw_temsilci_ozel_var_yok_42.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_42.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_43 = sw_temsilci_ozel_var_yok_43.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_43.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_44 = sw_temsilci_ozel_var_yok_44.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_44.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_45 = sw_temsilci_ozel_var_yok_45.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_45.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_46 = sw_temsilci_ozel_var_yok_46.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_46.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_47 = sw_temsilci_ozel_var_yok_47.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_47.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_48 = sw_temsilci_ozel_var_yok_48.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_48.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_49 = sw_temsilci_ozel_var_yok_49.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_49.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_50 = sw_temsilci_ozel_var_yok_50.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_50.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_51 = sw_temsilci_ozel_var_yok_51.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_51.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_52 = sw_temsilci_ozel_var_yok_52.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_52.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_53 = sw_temsilci_ozel_var_yok_53.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_53.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_54 = sw_temsilci_ozel_var_yok_54.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_54.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_55 = sw_temsilci_ozel_var_yok_55.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_55.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_56 = sw_temsilci_ozel_var_yok_56.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_56.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_57 = sw_temsilci_ozel_var_yok_57.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_57.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_58 = sw_temsilci_ozel_var_yok_58.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_58.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_59 = sw_temsilci_ozel_var_yok_59.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_59.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_60 = sw_temsilci_ozel_var_yok_60.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_60.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_61 = sw_temsilci_ozel_var_yok_61.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_61.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_62 = sw_temsilci_ozel_var_yok_62.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_62.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_63 = sw_temsilci_ozel_var_yok_63.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_63.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_64 = sw_temsilci_ozel_var_yok_64.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_64.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_65 = sw_temsilci_ozel_var_yok_65.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_65.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_66 = sw_temsilci_ozel_var_yok_66.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_66.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_67 = sw_temsilci_ozel_var_yok_67.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_67.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_68 = sw_temsilci_ozel_var_yok_68.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_68.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_69 = sw_temsilci_ozel_var_yok_69.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_69.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_70 = sw_temsilci_ozel_var_yok_70.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_70.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_71 = sw_temsilci_ozel_var_yok_71.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_71.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_72 = sw_temsilci_ozel_var_yok_72.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_72.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_73 = sw_temsilci_ozel_var_yok_73.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_73.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_74 = sw_temsilci_ozel_var_yok_74.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_74.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_75 = sw_temsilci_ozel_var_yok_75.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_75.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_76 = sw_temsilci_ozel_var_yok_76.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_76.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_77 = sw_temsilci_ozel_var_yok_77.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_77.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_78 = sw_temsilci_ozel_var_yok_78.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_78.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_79 = sw_temsilci_ozel_var_yok_79.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_79.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_80 = sw_temsilci_ozel_var_yok_80.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_80.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_81 = sw_temsilci_ozel_var_yok_81.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_81.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_82 = sw_temsilci_ozel_var_yok_82.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_82.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_83 = sw_temsilci_ozel_var_yok_83.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_83.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_84 = sw_temsilci_ozel_var_yok_84.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_84.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_85 = sw_temsilci_ozel_var_yok_85.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_85.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_86 = sw_temsilci_ozel_var_yok_86.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_86.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_87 = sw_temsilci_ozel_var_yok_87.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_87.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_88 = sw_temsilci_ozel_var_yok_88.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_88.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_89 = sw_temsilci_ozel_var_yok_89.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_89.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_90 = sw_temsilci_ozel_var_yok_90.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_90.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_91 = sw_temsilci_ozel_var_yok_91.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_91.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_92 = sw_temsilci_ozel_var_yok_92.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_92.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_93 = sw_temsilci_ozel_var_yok_93.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_93.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_94 = sw_temsilci_ozel_var_yok_94.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_94.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_95 = sw_temsilci_ozel_var_yok_95.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_95.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_96 = sw_temsilci_ozel_var_yok_96.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_96.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_97 = sw_temsilci_ozel_var_yok_97.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_97.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_98 = sw_temsilci_ozel_var_yok_98.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_98.IsToggled == false ? 0 : 1;
            _ziyaret.ozel_99 = sw_temsilci_ozel_var_yok_99.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_99.IsToggled == false ? 0 : 1;
            // Group 100 is stored last, completing the one-to-one mapping from group N to field
            // ozel_N.
            _ziyaret.ozel_100 = sw_temsilci_ozel_var_yok_100.IsToggled == false ? 0 : sw_temsilci_ozel_evet_hayir_100.IsToggled == false ? 0 : 1;
            #endregion

            #region Ekstra
            // Ten outcome switches become 0/1 integers in fields named after them.
            _ziyaret.satis_yapildi = sw_satis_yapildi.IsToggled == false ? 0 : 1;
            _ziyaret.siparis_alindi = sw_siparis_alindi.IsToggled == false ? 0 : 1;
            _ziyaret.urun_teslim_edildi = sw_urun_teslim_edildi.IsToggled == false ? 0 : 1;
            _ziyaret.tahsilat_yapildi = sw_tahsilat_yapildi.IsToggled == false ? 0 : 1;
            _ziyaret.katalog_birakildi = sw_katalog_birakildi.IsToggled == false ? 0 : 1;
            _ziyaret.fiyat_listesi_birakildi = sw_fiyat_listesi_birakildi.IsToggled == false ? 0 : 1;
            _ziyaret.numune_urun_birakildi = sw_numune_urun_birakildi.IsToggled == false ? 0 : 1;
            _ziyaret.konsinye_urun_birakildi = sw_konsinye_urun_birakildi.IsToggled == false ? 0 : 1;
            _ziyaret.promosyon_birakildi = sw_promosyon_birakildi.IsToggled == false ? 0 : 1;
            _ziyaret.rakip_firma_var = sw_rakip_firma_var.IsToggled == false ? 0 : 1;
            // Each status picker stores the ToString() of its selected item, or an empty string
            // when nothing is selected, so these fields are never null.
            _ziyaret.firma_durumu = p_firma_durumu.SelectedItem == null ? "" : p_firma_durumu.SelectedItem.ToString();
            _ziyaret.rakip_firma_durumu = p_rakip_firma_durumu.SelectedItem == null ? "" : p_rakip_firma_durumu.SelectedItem.ToString();
            _ziyaret.urun_yerlesim_durumu = p_urun_yerlesim_durumu.SelectedItem == null ? "" : p_urun_yerlesim_durumu.SelectedItem.ToString();
            _ziyaret.rakip_urun_yerlesim_durumu = p_rakip_urun_yerlesim_durumu.SelectedItem == null ? "" : p_rakip_urun_yerlesim_durumu.SelectedItem.ToString();
            // The description is copied as typed, even when its entry was hidden and not
            // validated.
            _ziyaret.temsilci_aciklama = e_temsilci_aciklama.Text;

            // Stores each group's degree picker text, or an empty string. DegerVarmi has already
            // passed for every group, so a non-empty temsilci_ozel_N here means the presence
            // switch of group N was on.
            _ziyaret.temsilci_ozel_1 = p_temsilci_ozel_derece_1.SelectedItem == null ? "" : p_temsilci_ozel_derece_1.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_2 = p_temsilci_ozel_derece_2.SelectedItem == null ? "" : p_temsilci_ozel_derece_2.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_3 = p_temsilci_ozel_derece_3.SelectedItem == null ? "" : p_temsilci_ozel_derece_3.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_4 = p_temsilci_ozel_derece_4.SelectedItem == null ? "" : p_temsilci_ozel_derece_4.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_5 = p_temsilci_ozel_derece_5.SelectedItem == null ? "" : p_temsilci_ozel_derece_5.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_6 = p_temsilci_ozel_derece_6.SelectedItem == null ? "" : p_temsilci_ozel_derece_6.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_7 = p_temsilci_ozel_derece_7.SelectedItem == null ? "" : p_temsilci_ozel_derece_7.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_8 = p_temsilci_ozel_derece_8.SelectedItem == null ? "" : p_temsilci_ozel_derece_8.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_9 = p_temsilci_ozel_derece_9.SelectedItem == null ? "" : p_temsilci_ozel_derece_9.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_10 = p_temsilci_ozel_derece_10.SelectedItem == null ? "" : p_temsilci_ozel_derece_10.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_11 = p_temsilci_ozel_derece_11.SelectedItem == null ? "" : p_temsilci_ozel_derece_11.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_12 = p_temsilci_ozel_derece_12.SelectedItem == null ? "" : p_temsilci_ozel_derece_12.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_13 = p_temsilci_ozel_derece_13.SelectedItem == null ? "" : p_temsilci_ozel_derece_13.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_14 = p_temsilci_ozel_derece_14.SelectedItem == null ? "" : p_temsilci_ozel_derece_14.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_15 = p_temsilci_ozel_derece_15.SelectedItem == null ? "" : p_temsilci_ozel_derece_15.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_16 = p_temsilci_ozel_derece_16.SelectedItem == null ? "" : p_temsilci_ozel_derece_16.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_17 = p_temsilci_ozel_derece_17.SelectedItem == null ? "" : p_temsilci_ozel_derece_17.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_18 = p_temsilci_ozel_derece_18.SelectedItem == null ? "" : p_temsilci_ozel_derece_18.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_19 = p_temsilci_ozel_derece_19.SelectedItem == null ? "" : p_temsilci_ozel_derece_19.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_20 = p_temsilci_ozel_derece_20.SelectedItem == null ? "" : p_temsilci_ozel_derece_20.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_21 = p_temsilci_ozel_derece_21.SelectedItem == null ? "" : p_temsilci_ozel_derece_21.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_22 = p_temsilci_ozel_derece_22.SelectedItem == null ? "" : p_temsilci_ozel_derece_22.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_23 = p_temsilci_ozel_derece_23.SelectedItem == null ? "" : p_temsilci_ozel_derece_23.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_24 = p_temsilci_ozel_derece_24.SelectedItem == null ? "" : p_temsilci_ozel_derece_24.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_25 = p_temsilci_ozel_derece_25.SelectedItem == null ? "" : p_temsilci_ozel_derece_25.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_26 = p_temsilci_ozel_derece_26.SelectedItem == null ? "" : p_temsilci_ozel_derece_26.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_27 = p_temsilci_ozel_derece_27.SelectedItem == null ? "" : p_temsilci_ozel_derece_27.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_28 = p_temsilci_ozel_derece_28.SelectedItem == null ? "" : p_temsilci_ozel_derece_28.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_29 = p_temsilci_ozel_derece_29.SelectedItem == null ? "" : p_temsilci_ozel_derece_29.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_30 = p_temsilci_ozel_derece_30.SelectedItem == null ? "" : p_temsilci_ozel_derece_30.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_31 = p_temsilci_ozel_derece_31.SelectedItem == null ? "" : p_temsilci_ozel_derece_31.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_32 = p_temsilci_ozel_derece_32.SelectedItem == null ? "" : p_temsilci_ozel_derece_32.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_33 = p_temsilci_ozel_derece_33.SelectedItem == null ? "" : p_temsilci_ozel_derece_33.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_34 = p_temsilci_ozel_derece_34.SelectedItem == null ? "" : p_temsilci_ozel_derece_34.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_35 = p_temsilci_ozel_derece_35.SelectedItem == null ? "" : p_temsilci_ozel_derece_35.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_36 = p_temsilci_ozel_derece_36.SelectedItem == null ? "" : p_temsilci_ozel_derece_36.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_37 = p_temsilci_ozel_derece_37.SelectedItem == null ? "" : p_temsilci_ozel_derece_37.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_38 = p_temsilci_ozel_derece_38.SelectedItem == null ? "" : p_temsilci_ozel_derece_38.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_39 = p_temsilci_ozel_derece_39.SelectedItem == null ? "" : p_temsilci_ozel_derece_39.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_40 = p_temsilci_ozel_derece_40.SelectedItem == null ? "" : p_temsilci_ozel_derece_40.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_41 = p_temsilci_ozel_derece_41.SelectedItem == null ? "" : p_temsilci_ozel_derece_41.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_42 = p_temsilci_ozel_derece_42.SelectedItem == null ? "" : p_temsilci_ozel_derece_42.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_43 = p_temsilci_ozel_derece_43.SelectedItem == null ? "" : p_temsilci_ozel_derece_43.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_44 = p_temsilci_ozel_derece_44.SelectedItem == null ? "" : p_temsilci_ozel_derece_44.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_45 = p_temsilci_ozel_derece_45.SelectedItem == null ? "" : p_temsilci_ozel_derece_45.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_46 = p_temsilci_ozel_derece_46.SelectedItem == null ? "" : p_temsilci_ozel_derece_46.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_47 = p_temsilci_ozel_derece_47.SelectedItem == null ? "" : p_temsilci_ozel_derece_47.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_48 = p_temsilci_ozel_derece_48.SelectedItem == null ? "" : p_temsilci_ozel_derece_48.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_49 = p_temsilci_ozel_derece_49.SelectedItem == null ? "" : p_temsilci_ozel_derece_49.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_50 = p_temsilci_ozel_derece_50.SelectedItem == null ? "" : p_temsilci_ozel_derece_50.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_51 = p_temsilci_ozel_derece_51.SelectedItem == null ? "" : p_temsilci_ozel_derece_51.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_52 = p_temsilci_ozel_derece_52.SelectedItem == null ? "" : p_temsilci_ozel_derece_52.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_53 = p_temsilci_ozel_derece_53.SelectedItem == null ? "" : p_temsilci_ozel_derece_53.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_54 = p_temsilci_ozel_derece_54.SelectedItem == null ? "" : p_temsilci_ozel_derece_54.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_55 = p_temsilci_ozel_derece_55.SelectedItem == null ? "" : p_temsilci_ozel_derece_55.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_56 = p_temsilci_ozel_derece_56.SelectedItem == null ? "" : p_temsilci_ozel_derece_56.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_57 = p_temsilci_ozel_derece_57.SelectedItem == null ? "" : p_temsilci_ozel_derece_57.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_58 = p_temsilci_ozel_derece_58.SelectedItem == null ? "" : p_temsilci_ozel_derece_58.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_59 = p_temsilci_ozel_derece_59.SelectedItem == null ? "" : p_temsilci_ozel_derece_59.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_60 = p_temsilci_ozel_derece_60.SelectedItem == null ? "" : p_temsilci_ozel_derece_60.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_61 = p_temsilci_ozel_derece_61.SelectedItem == null ? "" : p_temsilci_ozel_derece_61.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_62 = p_temsilci_ozel_derece_62.SelectedItem == null ? "" : p_temsilci_ozel_derece_62.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_63 = p_temsilci_ozel_derece_63.SelectedItem == null ? "" : p_temsilci_ozel_derece_63.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_64 = p_temsilci_ozel_derece_64.SelectedItem == null ? "" : p_temsilci_ozel_derece_64.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_65 = p_temsilci_ozel_derece_65.SelectedItem == null ? "" : p_temsilci_ozel_derece_65.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_66 = p_temsilci_ozel_derece_66.SelectedItem == null ? "" : p_temsilci_ozel_derece_66.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_67 = p_temsilci_ozel_derece_67.SelectedItem == null ? "" : p_temsilci_ozel_derece_67.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_68 = p_temsilci_ozel_derece_68.SelectedItem == null ? "" : p_temsilci_ozel_derece_68.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_69 = p_temsilci_ozel_derece_69.SelectedItem == null ? "" : p_temsilci_ozel_derece_69.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_70 = p_temsilci_ozel_derece_70.SelectedItem == null ? "" : p_temsilci_ozel_derece_70.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_71 = p_temsilci_ozel_derece_71.SelectedItem == null ? "" : p_temsilci_ozel_derece_71.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_72 = p_temsilci_ozel_derece_72.SelectedItem == null ? "" : p_temsilci_ozel_derece_72.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_73 = p_temsilci_ozel_derece_73.SelectedItem == null ? "" : p_temsilci_ozel_derece_73.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_74 = p_temsilci_ozel_derece_74.SelectedItem == null ? "" : p_temsilci_ozel_derece_74.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_75 = p_temsilci_ozel_derece_75.SelectedItem == null ? "" : p_temsilci_ozel_derece_75.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_76 = p_temsilci_ozel_derece_76.SelectedItem == null ? "" : p_temsilci_ozel_derece_76.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_77 = p_temsilci_ozel_derece_77.SelectedItem == null ? "" : p_temsilci_ozel_derece_77.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_78 = p_temsilci_ozel_derece_78.SelectedItem == null ? "" : p_temsilci_ozel_derece_78.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_79 = p_temsilci_ozel_derece_79.SelectedItem == null ? "" : p_temsilci_ozel_derece_79.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_80 = p_temsilci_ozel_derece_80.SelectedItem == null ? "" : p_temsilci_ozel_derece_80.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_81 = p_temsilci_ozel_derece_81.SelectedItem == null ? "" : p_temsilci_ozel_derece_81.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_82 = p_temsilci_ozel_derece_82.SelectedItem == null ? "" : p_temsilci_ozel_derece_82.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_83 = p_temsilci_ozel_derece_83.SelectedItem == null ? "" : p_temsilci_ozel_derece_83.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_84 = p_temsilci_ozel_derece_84.SelectedItem == null ? "" : p_temsilci_ozel_derece_84.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_85 = p_temsilci_ozel_derece_85.SelectedItem == null ? "" : p_temsilci_ozel_derece_85.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_86 = p_temsilci_ozel_derece_86.SelectedItem == null ? "" : p_temsilci_ozel_derece_86.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_87 = p_temsilci_ozel_derece_87.SelectedItem == null ? "" : p_temsilci_ozel_derece_87.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_88 = p_temsilci_ozel_derece_88.SelectedItem == null ? "" : p_temsilci_ozel_derece_88.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_89 = p_temsilci_ozel_derece_89.SelectedItem == null ? "" : p_temsilci_ozel_derece_89.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_90 = p_temsilci_ozel_derece_90.SelectedItem == null ? "" : p_temsilci_ozel_derece_90.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_91 = p_temsilci_ozel_derece_91.SelectedItem == null ? "" : p_temsilci_ozel_derece_91.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_92 = p_temsilci_ozel_derece_92.SelectedItem == null ? "" : p_temsilci_ozel_derece_92.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_93 = p_temsilci_ozel_derece_93.SelectedItem == null ? "" : p_temsilci_ozel_derece_93.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_94 = p_temsilci_ozel_derece_94.SelectedItem == null ? "" : p_temsilci_ozel_derece_94.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_95 = p_temsilci_ozel_derece_95.SelectedItem == null ? "" : p_temsilci_ozel_derece_95.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_96 = p_temsilci_ozel_derece_96.SelectedItem == null ? "" : p_temsilci_ozel_derece_96.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_97 = p_temsilci_ozel_derece_97.SelectedItem == null ? "" : p_temsilci_ozel_derece_97.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_98 = p_temsilci_ozel_derece_98.SelectedItem == null ? "" : p_temsilci_ozel_derece_98.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_99 = p_temsilci_ozel_derece_99.SelectedItem == null ? "" : p_temsilci_ozel_derece_99.SelectedItem.ToString();
            _ziyaret.temsilci_ozel_100 = p_temsilci_ozel_derece_100.SelectedItem == null ? "" : p_temsilci_ozel_derece_100.SelectedItem.ToString();
            #endregion

            #region Fotogroftan Cekildi Mi?
            // Photo flags are updated only when Mevcutmu accepts the main offline photo path.
            // Without it, none of the six flags change, even if custom photo paths exist.
            if (_ziyaret.fotograf_cevrimdisi_on_yol.Mevcutmu())
            {
                // A flag that is already non-zero is left as is. These checks only move a flag
                // from 0 to 1.
                if (_ziyaret.fotograf_cekildi == 0)
                {
                    _ziyaret.fotograf_cekildi = 1;
                }

                // Each custom photo flag is set to 1 only when it is still 0 and Mevcutmu accepts
                // that photo's own offline path.
                if (_ziyaret.ozel_fotograf_1_cekildi == 0 && _ziyaret.ozel_fotograf_1_cevrimdisi_on_yol.Mevcutmu()) _ziyaret.ozel_fotograf_1_cekildi = 1;
                if (_ziyaret.ozel_fotograf_2_cekildi == 0 && _ziyaret.ozel_fotograf_2_cevrimdisi_on_yol.Mevcutmu()) _ziyaret.ozel_fotograf_2_cekildi = 1;
                if (_ziyaret.ozel_fotograf_3_cekildi == 0 && _ziyaret.ozel_fotograf_3_cevrimdisi_on_yol.Mevcutmu()) _ziyaret.ozel_fotograf_3_cekildi = 1;
                if (_ziyaret.ozel_fotograf_4_cekildi == 0 && _ziyaret.ozel_fotograf_4_cevrimdisi_on_yol.Mevcutmu()) _ziyaret.ozel_fotograf_4_cekildi = 1;
                if (_ziyaret.ozel_fotograf_5_cekildi == 0 && _ziyaret.ozel_fotograf_5_cevrimdisi_on_yol.Mevcutmu()) _ziyaret.ozel_fotograf_5_cekildi = 1;
            }
            #endregion

            // Broadcasts the visit-refresh key with _statik as the sender. Subscribers registered
            // for that sender type and key receive it.
            MessagingCenter.Send(_statik, Fenvelia.Mikro.Sabitler.MessageKeys.ZiyaretleriYenile);
            c_servis.ButonOgesiAktifle((Button)sender);
            // PopAsync is not awaited, so the finally block runs before the pop animation
            // completes.
            Navigation.PopAsync();
            }
            finally
            {
                // Runs on every exit path, including after the button was already re-enabled just
                // above on success.
                c_servis.ButonOgesiAktifle((Button)sender);
            }
        }

        private void p_ziyaret_tipleri_SelectedIndexChanged(object sender, EventArgs e)
        {}

        private void p_ziyaret_sonuclari_SelectedIndexChanged(object sender, EventArgs e)
        {}

        private void p_gunun_hedefi_ile_uyumlu_mu_SelectedIndexChanged(object sender, EventArgs e)
        {}

        private void p_yeni_not_Unfocused(object sender, FocusEventArgs e)
        {
        }
    }
}
