/*
 * Shows a progress bar over a web view: the bar appears when the web view starts navigating and
 * hides once navigation finishes, while each appearance of the page animates it forward.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MediaEbookPage : ContentPage
    {
        private Models.Media Media;
        public MediaEbookPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Animates the bar to 0.9, not 1.0, over 900 ms with spring-in easing.
            await progressBar.ProgressTo(0.9, 900, Easing.SpringIn);
        }

        void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            progressBar.IsVisible = true;
        }

        void WebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            progressBar.IsVisible = false;
        }
    }
}
