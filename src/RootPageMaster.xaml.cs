using BaseChurchApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootPageMaster : ContentPage
    {
        public RootPageMaster()
        {
            InitializeComponent();
            // ListView lists the menu entries; RootPage handles their selection.
            BindingContext = new RootPageMasterViewModel();
        }
    }
}
