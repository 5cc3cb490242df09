/*
 * Xamarin.Forms page whose constructor only builds its layout from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GrowthTrackView : ContentPage
    {
        public GrowthTrackView()
        {
            // Named XAML controls stay null until this call.
            InitializeComponent();
        }
    }
}
