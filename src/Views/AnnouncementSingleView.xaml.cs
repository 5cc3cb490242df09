/*
 * Shows a compiled-XAML page whose bindings read from a newly created Announcement.
 */
using BaseChurchApp.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AnnouncementSingleView : ContentPage
    {
        public AnnouncementSingleView()
        {
            InitializeComponent();

            // The page takes no announcement argument, so it binds a fresh instance.
            this.BindingContext = new Announcement();
        }
    }
}
