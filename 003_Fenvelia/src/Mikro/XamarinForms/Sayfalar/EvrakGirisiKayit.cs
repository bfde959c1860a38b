/*
 * Holds the labels, pickers, buttons, check box and print-related settings of a Xamarin.Forms
 * content view as fields, and its constructor stores the given EvrakGirisi and AbsoluteLayout
 * before calling InitView.
 */
using System.Collections.Generic;

using Fenvelia.Mikro;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar;

using Xamarin.Forms;

using static Fenvelia.Mikro.XamarinForms.AppBase;


namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
	public partial class EvrakGirisiKayit : ContentView
	{
        /// <summary>
        /// Set once by the constructor from its evrakgirisi argument.
        /// </summary>
        EvrakGirisi _evrakgirisi;
        /// <summary>
        /// Set once by the constructor from its anayapi argument.
        /// </summary>
        AbsoluteLayout _anayapi;

        string ParaBirimi;
        List<string> FormDosyalari_Fiyat;

        Label 
            l_muhur_mesaj, l_muhur_acilis, l_muhur_kapanis, 
            l_ara_toplam, l_iskonto_tutari, l_masraf_tutari, l_kdv_tutari, l_yekun,
            l_giren_tutar, l_cikan_tutar, l_fark, l_karlilik_yuzdesi, l_kalan_kredisi,
            l_satir_adet, l_ortalama_gun, l_ortalama_vade, l_toplam_kio;

        Picker p_kayit_durumu;

        Button
            b_pashabank_odeme_iste, b_evrak_kaydet, b_muhur_kapat, 
            b_paylas, b_yazdir, b_iskonto_masraf_duzenle, b_dip_iskonto_duzenle, b_promosyon, b_kdv_sil,
            b_fiyat_etiketi_yazdir;

        Picker p_fiyat_etiketi_form_dosyalari;
        CheckBox cb_fiyat_etiketi_otomatik_yazdir;

        /// <summary>
        /// Starts as null until a value is assigned.
        /// </summary>
        GenelEvrakIndirTask task_genel_evrak_indir = null;

        string aygitismi;
        string sablonadi;
        bool sadece_aktarilmislar_yazdirilabilir;
        int YaziciSatirlarArasiBeklemeSuresi;
        enum_EvrakAktarimDurumu AktarimDurumu;
        /// <summary>
        /// Starts as null, so no document is set for printing until one is assigned.
        /// </summary>
        Evrak yazdirilacak_evrak = null;
        string dosyaturu;
        string FormDosyaAdi;

        public EvrakGirisiKayit(EvrakGirisi evrakgirisi, AbsoluteLayout anayapi)
        {
            _evrakgirisi = evrakgirisi;
            _anayapi = anayapi;
            // Both references are assigned before InitView runs, so they are already available to
            // it.
            InitView();
        }
    }
}
