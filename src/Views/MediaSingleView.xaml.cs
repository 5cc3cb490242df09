using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MediaSingleView : ContentPage
    {
        /// <summary>
        /// Plays the FilePath of the bound sermon or media item in the web view, under its Title.
        /// </summary>
        public MediaSingleView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// While this page shows, App.OnResume reloads its video.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.videourl = (videoView.Source as UrlWebViewSource)?.Url;
            App.videoView = videoView;
            App.videostart = true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            App.videostart = false;
        }
    }
}
