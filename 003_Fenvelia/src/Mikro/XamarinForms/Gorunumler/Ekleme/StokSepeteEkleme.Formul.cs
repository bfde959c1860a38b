/*
 * Takes the result of a formula-based quantity entry popup, saves its five measurements and
 * computed quantity on the stock's addition info, and shows that quantity in the quantity field.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Plugin.SimpleAudioPlayer;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
	public partial class StokSepeteEkleme : PopupGorunumBase
	{
		private void Formullemiktargirisi_OnChanged(FormulleMiktarGirisi sender, string Tag, Double Olcu1, Double Olcu2, Double Olcu3, Double Olcu4, Double Olcu5, Double MiktarSonuc)
		{
			// The entry control is taken off the layout and the Popup reference cleared before the
			// values are stored.
			this.anayapi.Children.Remove(sender);
			this.Popup = null; 
			_stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = Olcu1;
			_stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = Olcu2;
			_stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = Olcu3;
			_stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = Olcu4;
			_stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = Olcu5;
			_stok.ekleme_bilgileri.Miktar_Formul_FormulMiktar = MiktarSonuc;
			// ToString follows the current culture, so a value like 2.5 may read "2,5"; the
			// replace makes the field show "2.5".
			System.String FormulMiktarString = MiktarSonuc.ToString().Replace(",", ".");
			this.e_miktar.Text = FormulMiktarString;

			// The control is disposed only after all its values have been copied.
			sender.Dispose();
			sender = null;
			System.GC.Collect();
		}
	}
}
