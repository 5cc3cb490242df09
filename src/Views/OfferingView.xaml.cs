/*
 * Builds the offering page from its compiled XAML and binds it to a view model given the page's
 * navigation.
 */
using BaseChurchApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferingView : ContentPage
    {
        public OfferingView()
        {
            InitializeComponent();
            // Passes this page's navigation stack to the view model.
            BindingContext = new OfferingViewModel(Navigation);
        }
    }
}
