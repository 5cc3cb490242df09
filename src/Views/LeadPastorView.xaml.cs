/*
 * A Xamarin.Forms page whose constructor builds its layout from compiled XAML and adds no other
 * logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LeadPastorView : ContentPage
    {
        public LeadPastorView()
        {
            InitializeComponent();
        }
    }
}
