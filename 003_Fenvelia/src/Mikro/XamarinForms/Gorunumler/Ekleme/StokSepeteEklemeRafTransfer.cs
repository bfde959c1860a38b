/*
 * Popup view declaring a callback shape for a stock with outgoing and incoming shelf codes, plus a
 * helper that pauses and then focuses e_miktar.
 */
using System.Threading;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.Stoklar;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StokSepeteEklemeRafTransfer : PopupGorunumBase
	{
		public delegate void StokSecimiRafTransferHandler(StokSepeteEklemeRafTransfer sender, Stok stok, string CikanRafKodu, string GirenRafKodu);

		private void ama()
		{
			Thread.Sleep(100);
			// Focus is queued onto the UI thread, and the helper returns without waiting.
			Device.BeginInvokeOnMainThread(delegate
			{
				e_miktar.Focus();
			});
		}
	}
}
