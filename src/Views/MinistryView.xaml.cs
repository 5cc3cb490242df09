/*
 * Page code-behind; its layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MinistryView : ContentPage
    {
        public MinistryView()
        {
            // Builds the XAML content; named elements exist only after this call.
            InitializeComponent();
        }
    }
}
