/*
 * Menu entry that holds an image path, title, tag, background colour, menu type and two flags,
 * plus a list of child entries, so entries can nest into a tree.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Fenvelia.Mikro.FenveliaMobil
{
    public class AnaMenuItem
    {
        public string _ImageSource { get; set; }

        public Color _BackgroundColor;

        public string _Baslik { get; set; }

        public string _Tag { get; set; }

        public List<AnaMenuItem> _Items { get; set; }

        public MenuTipi _Tipi { get; set; }

        public bool _AnaMenuMu { get; set; }

        public bool _FavorilerdeVar { get; set; }

        public enum MenuTipi
        {
            AnaMenu,
            EvrakGirisi,
            Rapor,
            Anaekran,
            Kayit,
            Liste,
            Islem
        }

        /// <summary>
        /// Defaults are the AnaMenu type, empty strings, a Beige background and an empty child
        /// list; both bool flags stay false.
        /// </summary>
        public AnaMenuItem()
        {
            _Tipi = MenuTipi.AnaMenu;
            _ImageSource = "";
            _Baslik = "";
            _Tag = "";
            _BackgroundColor = Color.Beige;
            _Items = new List<AnaMenuItem>();
        }

        /// <summary>
        /// Strings are stored as passed, so null arguments stay null; the child list still starts
        /// as a new, empty list.
        /// </summary>
        public AnaMenuItem(MenuTipi Tipi, string imagesource, string baslik, string tag, Color backgroundcolor, bool AnaMenuMu, bool FavorilerdeVar)
        {
            _Tipi = Tipi;
            _ImageSource = imagesource;
            _Baslik = baslik;
            _Tag = tag;
            _BackgroundColor = backgroundcolor;
            _Items = new List<AnaMenuItem>();
            _AnaMenuMu = AnaMenuMu;
            _FavorilerdeVar = FavorilerdeVar;
        }
    }

}
