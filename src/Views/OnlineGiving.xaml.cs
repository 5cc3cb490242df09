/*
 * Shows the page at App.offeringurl in a web view, with a progress bar that animates toward 0.9
 * when the page appears, shows when a navigation starts and hides when it ends.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnlineGiving : ContentPage
    {
        public OnlineGiving()
        {
            InitializeComponent();
            // Set after InitializeComponent, because webView is only assigned once the XAML has
            // loaded.
            webView.Source = App.offeringurl;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Animates over 900 ms and stops at 0.9, not 1; the end of loading is shown by hiding
            // the bar.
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
