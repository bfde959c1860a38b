/*
 * Shows a popup for one order line, identified by the position passed to the constructor. It
 * offers three actions, each raised as an event back to the owner: approve, open the document
 * detail, or close with a reason. Show builds the controls and fills the reason picker from
 * SiparislerSqlite behind a placeholder entry at index 0.
 */
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class SiparisOnaylamaSecenek : PopupGorunumBase
    {
       

        public delegate void SiparisOnaylamaSecenekOnaylaHandler(SiparisOnaylamaSecenek sender, int itemposition);
        public event SiparisOnaylamaSecenekOnaylaHandler OnOnayla;

        public delegate void SiparisOnaylamaSecenekEvrakDetayAcHandler(SiparisOnaylamaSecenek sender, int itemposition);
        public event SiparisOnaylamaSecenekEvrakDetayAcHandler OnEvrakDetayAc;

        public delegate void SiparisOnaylamaSecenekEvrakOnaylamaHandler(SiparisOnaylamaSecenek sender, int itemposition, string KapamaNedeniKodu);
        public event SiparisOnaylamaSecenekEvrakOnaylamaHandler OnOnaylama;

        string _Baslik;
        int _itemposition;

        /// <summary>
        /// Index 0 holds the placeholder prompt, so the reasons from the database start at index 1,
        /// matching the picker's indexes.
        /// </summary>
        List<string> KapamaNedenleri;


        /// <summary>
        /// Only stores the arguments. Show must be called to build and display the popup.
        /// </summary>
        public SiparisOnaylamaSecenek(ContentPage parent_page, AbsoluteLayout parent_view, string Baslik,int itemposition)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _Baslik = Baslik;
            _itemposition = itemposition;
        }
        public void Show()
        {
            InitializeComponent();


            v_navigasyon._BaslikText = _Baslik;

            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon._AramaGoster = false;
            v_navigasyon._MultiSelect = false;

            KapamaNedenleri = new List<string>();

            KapamaNedenleri.Add("Kapama nedeni");
            KapamaNedenleri.AddRange(SiparislerSqlite.GetKapamaNedenleri());

            p_kapama_neden.ItemsSource = KapamaNedenleri;
            p_kapama_neden.SelectedIndex = 0;



            b_onayla.Clicked += B_onayla_Clicked;
            b_onaylama.Clicked += B_onaylama_Clicked;
            b_evrak_detay.Clicked += B_evrak_detay_Clicked;

            // The content fills 98% of the host in each direction and is centred.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, 0.98, 0.98));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);


            

        }

        private void B_evrak_detay_Clicked(object sender, EventArgs e)
        {
            // The events are raised with ?.Invoke, so nothing happens when the owner has not
            // subscribed.
            OnEvrakDetayAc?.Invoke(this,_itemposition);
        }

        /// <summary>
        /// Refuses to continue while the placeholder is selected. Otherwise the code is the text
        /// before the first "|" with one more character dropped, so "K1 | Reason" yields "K1".
        /// </summary>
        private void B_onaylama_Clicked(object sender, EventArgs e)
        {
            if (p_kapama_neden.SelectedIndex == 0)
            {
                _parent_page.DisplayAlert("Hata!", "Kapama nedeni seçilmeli!", "Tamam");
                return;
            }

            var tmp = KapamaNedenleri[p_kapama_neden.SelectedIndex].Substring(0, KapamaNedenleri[p_kapama_neden.SelectedIndex].IndexOf("|", 0) - 1);

            OnOnaylama?.Invoke(this, _itemposition, tmp);
        }

        private void B_onayla_Clicked(object sender, EventArgs e)
        {
            OnOnayla?.Invoke(this, _itemposition);
        }

        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }
    }
}
