/*
 * Shows one message string in six named elements of a compiled XAML view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TESTVIEW : ContentView
	{
		public TESTVIEW(string mesaj)
		{
			// Must run first so that the Mesaj elements exist before their text is set.
			InitializeComponent();

			Mesaj1.Text = mesaj;
			Mesaj2.Text = mesaj;
			Mesaj3.Text = mesaj;
			Mesaj4.Text = mesaj;
			Mesaj5.Text = mesaj;
			Mesaj6.Text = mesaj;

		}
	}
}
