/*
 * Code-behind for a Xamarin.Forms page with no logic beyond loading its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SmallGroupsView : ContentPage
    {
        public SmallGroupsView()
        {
            InitializeComponent();
        }
    }
}
