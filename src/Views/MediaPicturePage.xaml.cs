/*
 * Builds the page from its compiled XAML, and the code-behind adds nothing beyond initialization.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MediaPicturePage : ContentPage
    {
        public MediaPicturePage()
        {
            InitializeComponent();
        }
    }
}
