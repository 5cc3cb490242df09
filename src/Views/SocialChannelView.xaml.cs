/*
 * Builds the page from its compiled XAML, then binds it to an AboutUsViewModel that receives this
 * page's Navigation.
 */
using BaseChurchApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SocialChannelView : ContentPage
    {
        public SocialChannelView()
        {
            InitializeComponent();
            // Set after InitializeComponent so the bindings created from the XAML resolve against
            // this view model.
            BindingContext = new AboutUsViewModel(Navigation);
        }
    }
}
