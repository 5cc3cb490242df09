/*
 * Only loads its XAML layout; the code behind binds no data and handles no events.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OurResidentPastorsView : ContentPage
    {
        public OurResidentPastorsView()
        {
            InitializeComponent();
        }
    }
}
