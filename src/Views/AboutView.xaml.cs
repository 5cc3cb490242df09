/*
 * Xamarin.Forms content page whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutView : ContentPage
    {
        public AboutView()
        {
            // Builds the controls declared in the XAML, so it must run before anything uses them.
            InitializeComponent();
        }
    }
}
