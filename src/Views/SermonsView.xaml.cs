/*
 * Lists SermonsViewModel's sermons; a selected sermon is pushed into MediaSingleView, the same
 * player page that MediaView uses for audio and sermons.
 */
using BaseChurchApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SermonsView : ContentPage
    {
        public SermonsView()
        {
            InitializeComponent();
            BindingContext = new SermonsViewModel();
        }

        async void OnSermonSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // A null selection (a cleared row) pushes nothing.
            if (e.SelectedItem == null)
                return;

            await Navigation.PushAsync(new MediaSingleView { BindingContext = e.SelectedItem });
        }
    }
}
