/*
 * Puts focus on e_miktar after a short pause, queuing the focus call on the main thread.
 */
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StokSepeteEkleme : PopupGorunumBase
    {
        private void MiktarAlaninaOdaklan()
        {
            // Blocks the calling thread for 100 ms before the focus request is queued.
            System.Threading.Thread.Sleep(100);
            // The focus change is queued to run on the main thread rather than on the calling
            // thread.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                e_miktar.Focus();
            });
        }
    }
}
