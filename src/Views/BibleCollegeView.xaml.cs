/*
 * Code-behind for a Xamarin.Forms page whose layout is compiled from its XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BibleCollegeView : ContentPage
    {
        public BibleCollegeView()
        {
            // Builds the XAML-declared controls; must run before any named element is accessed.
            InitializeComponent();
        }
    }
}
