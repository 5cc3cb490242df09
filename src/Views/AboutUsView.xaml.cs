/*
 * Code-behind for a compiled XAML page; it loads the markup, then binds the page to a view model
 * that receives the page's Navigation.
 */
using BaseChurchApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutUsView : ContentPage
    {
        public AboutUsView()
        {
            InitializeComponent();

            BindingContext = new AboutUsViewModel(Navigation);
        }
    }
}
