/*
 * Adds to the popup class a delegate type for handlers that receive the popup instance and a Stok
 * item.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.Stoklar;
using Plugin.SimpleAudioPlayer;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{	
	public partial class StokSepeteEkleme : PopupGorunumBase
	{
		public delegate void StokSecimiHandler(StokSepeteEkleme sender, Stok stok);
	}
}
