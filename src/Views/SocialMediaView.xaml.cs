/*
 * A Xamarin.Forms page whose only behavior is loading its compiled XAML layout.
 */
using Xamarin.Forms;
using BaseChurchApp.ViewModels;
using Xamarin.Forms.Xaml;


namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SocialMediaView : ContentPage
    {

        public SocialMediaView ()
		{
			// Builds the page's controls from the XAML markup, so it must run before they are
			// used.
			InitializeComponent ();
		}
    }
}
