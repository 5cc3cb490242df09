/*
 * Shows a web page and displays a progress bar while that page is loading.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlogView : ContentPage
    {
        public BlogView()
        {
            InitializeComponent();
            webView.Source = "http://www.blog.example";
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            // Animates the bar to 0.9 over 900 ms each time the page appears, and nothing here
            // moves it further.
            await progressBar.ProgressTo(0.9, 900, Easing.SpringIn);
        }

        void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            // The bar stays visible from the start of each navigation until the matching Navigated
            // event hides it.
            progressBar.IsVisible = true;
        }

        void WebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            progressBar.IsVisible = false;
        }
    }
}
