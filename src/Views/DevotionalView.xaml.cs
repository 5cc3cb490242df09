/*
 * Shows DevotionalViewModel's devotionals; selecting one pushes DevotionalSingleView, whose
 * bindings read the selected devotional directly.
 */
using BaseChurchApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DevotionalView : ContentPage
    {
        public DevotionalView()
        {
            InitializeComponent();
            BindingContext = new DevotionalViewModel();
        }

        async void OnDevotionalSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
                return;

            // The handler leaves the row selected, so tapping that same row again changes no
            // selection and pushes nothing.
            await Navigation.PushAsync(new DevotionalSingleView { BindingContext = e.SelectedItem });
        }
    }
}
