/*
 * Builds the page from its XAML; the code sets no binding context and handles no events.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeChurchView : ContentPage
    {
        public HomeChurchView()
        {
            InitializeComponent();
        }
    }
}
