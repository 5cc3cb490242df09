/*
 * Code-behind for a Xamarin.Forms page defined in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CoreValuesView : ContentPage
    {
        public CoreValuesView()
        {
            // Builds the controls declared in the XAML.
            InitializeComponent();
        }
    }
}
