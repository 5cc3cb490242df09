using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Home : ContentPage
    {
        public Home()
        {
            InitializeComponent();
            Title = App.Title;
            // The tiles' tap commands bind to this view model.
            BindingContext = new HomeViewModel(Navigation);
        }
    }
}
