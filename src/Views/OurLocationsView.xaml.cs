/*
 * Backs a Xamarin.Forms content page whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace BaseChurchApp.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OurLocationsView : ContentPage {
        public OurLocationsView() {
            // Builds the XAML-defined controls.
            InitializeComponent();
        }
    }
}
