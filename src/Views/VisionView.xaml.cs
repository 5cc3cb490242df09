/*
 * Static page whose layout comes only from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisionView : ContentPage
	{
		public VisionView()
		{
			InitializeComponent();
		}
	}
}
