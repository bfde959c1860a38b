/*
 * Builds one main-menu tile from a single menu item and reports taps on it to subscribers. The
 * constructor needs the XAML controls to exist, so it loads them first, then applies the title,
 * colors, icon and favorite marker from the item, then attaches two tap recognizers. A tap on the
 * tile raises OnClicked and a tap on the favorite marker raises OnFavoriClicked. Both events pass
 * a null sender and the stored item, so subscribers tell tiles apart only by the item they
 * receive.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AnaMenuGorunum : ContentView
	{
		#region Events
		public delegate void AnaMenuHandler(Secim.MenuSecimi sender, Fenvelia.Mikro.FenveliaMobil.AnaMenuItem item);
		/// <summary>
		/// Raised with a null first argument, so handlers must read the item parameter rather than
		/// the sender.
		/// </summary>
		public event AnaMenuHandler OnClicked;
		public event AnaMenuHandler OnFavoriClicked;
		#endregion
		#region Properties
		public string BaslikText
		{
			get
			{
				return l_baslik.Text;
			}
			set
			{
				l_baslik.Text = value;
			}
		}

		public double IconHeight
		{
			get
			{
				return i_icon.HeightRequest;
			}
			set
			{
				i_icon.HeightRequest = value;
			}
		}

		public double TextSize
		{
			get
			{
				return l_baslik.FontSize;
			}
			set
			{
				l_baslik.FontSize = value;
			}
		}

		#endregion

		Fenvelia.Mikro.FenveliaMobil.AnaMenuItem _item;

		public AnaMenuGorunum(Fenvelia.Mikro.FenveliaMobil.AnaMenuItem item)
		{
			// Stored before anything else because both tap handlers later hand this same instance
			// to subscribers.
			_item = item;
			// Must run before any l_, s_ or i_ control is touched, since those fields are created
			// here from the XAML.
			InitializeComponent();
			l_baslik.Text = _item._Baslik;
			switch (_item._Tipi)
			{
				case Fenvelia.Mikro.FenveliaMobil.AnaMenuItem.MenuTipi.Anaekran:
					s_butun.BackgroundColor = _item._BackgroundColor;
					// The frame color is derived from the background just set, 0.25 lighter, so
					// each case sets the background first; a type not listed keeps the XAML colors
					// for both.
					s_cerceve.BackgroundColor = s_butun.BackgroundColor.AddLuminosity(0.25);
					break;
				case Fenvelia.Mikro.FenveliaMobil.AnaMenuItem.MenuTipi.Kayit:
					s_butun.BackgroundColor = Color.FromHex("2a392a");
					s_cerceve.BackgroundColor = s_butun.BackgroundColor.AddLuminosity(0.25);
					break;
				case Fenvelia.Mikro.FenveliaMobil.AnaMenuItem.MenuTipi.Rapor:
					s_butun.BackgroundColor = Color.FromHex("48322b");
					s_cerceve.BackgroundColor = s_butun.BackgroundColor.AddLuminosity(0.25);
					break;
			}
			// Only an exactly empty string falls back to a default icon, and only Kayit and Rapor
			// have one, so an Anaekran item with no image shows no icon.
			if (_item._ImageSource != "")
			{
				i_icon.Source = _item._ImageSource;
			}
			else
			{
				switch (_item._Tipi)
				{
					case Fenvelia.Mikro.FenveliaMobil.AnaMenuItem.MenuTipi.Kayit:
						i_icon.Source = "default_evrak_girisi.png";
						break;
					case Fenvelia.Mikro.FenveliaMobil.AnaMenuItem.MenuTipi.Rapor:
						i_icon.Source = "default_rapor.png";
						break;
				}
			}
			// Main-menu items hide the favorite marker; its tap recognizer is still attached
			// below.
			if (_item._AnaMenuMu == true)
			{
				i_favori.IsVisible = false;
			}
			else
			{
				// The icon reflects the favorite state at construction time only; nothing here
				// updates it after a favorite tap.
				if (_item._FavorilerdeVar == true)
				{
					i_favori.Source = "favori_evet.png";
				}
				else
				{
					i_favori.Source = "favori_hayir.png";
				}
			}
			//i_favori favori recognizer
			var favori_gesturerecognizer = new TapGestureRecognizer();
			// The tag is stored on the recognizer, but the handlers ignore it and pass _item
			// instead.
			favori_gesturerecognizer.CommandParameter = _item._Tag;
			favori_gesturerecognizer.Tapped += Gesturerecognizer_favori_Tapped;
			i_favori.GestureRecognizers.Add(favori_gesturerecognizer);

			//s_butun recognizer
			var gesturerecognizer = new TapGestureRecognizer();
			gesturerecognizer.CommandParameter = _item._Tag;
			gesturerecognizer.Tapped += Gesturerecognizer_Tapped;
			s_butun.GestureRecognizers.Add(gesturerecognizer);
		}

		private void Gesturerecognizer_favori_Tapped(object sender, EventArgs e)
		{
			// Skipped when nobody has subscribed, so a tap then does nothing.
			if (OnFavoriClicked != null)
			{
				OnFavoriClicked(null, _item);
			}
		}

		private void Gesturerecognizer_Tapped(object sender, EventArgs e)
		{
			if (OnClicked != null)
			{
				OnClicked(null, _item);
			}
		}
	}
}
