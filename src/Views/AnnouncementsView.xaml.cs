/*
 * Shows the announcements from AnnouncementsViewModel; a selected row opens AnnouncementSingleView
 * bound to that same announcement object.
 */
using BaseChurchApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AnnouncementsView : ContentPage
    {
        public AnnouncementsView()
        {
            InitializeComponent();
            BindingContext = new AnnouncementsViewModel();
        }

        async void OnAnnouncementSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The event also fires with null when the selection is cleared; no page is pushed
            // then.
            if (e.SelectedItem == null)
                return;

            await Navigation.PushAsync(new AnnouncementSingleView { BindingContext = e.SelectedItem });
        }
    }
}
