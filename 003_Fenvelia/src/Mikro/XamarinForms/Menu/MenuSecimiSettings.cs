using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Menu
{
    public class MenuSecimiSettings
    {
        public string Baslik;
        public double GenislikYuzdesi;
        public double YukseklikYuzdesi;
        public int KolonSayisi;
        public double IconHeight;
        public double TextSize;

        /// <summary>
        /// Column-calculation width, default 130. The units are not defined here.
        /// </summary>
        public int KolonHesabiGenislik;

        public MenuSecimiSettings()
        {
            Baslik = "";
            // Percent values, where 100 means the full width or height.
            GenislikYuzdesi = 100;
            YukseklikYuzdesi = 100;
            KolonSayisi = 3;
            IconHeight = 80;
            TextSize = 18;
            KolonHesabiGenislik = 130;
        }
    }
}
