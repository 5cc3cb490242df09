/*
 * A Xamarin.Forms page whose layout comes entirely from its build-compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TenetsOfFaithView : ContentPage
	{
		public TenetsOfFaithView ()
		{
			// Loads the XAML-defined content; without it the page stays empty.
			InitializeComponent ();
		}
	}
}
