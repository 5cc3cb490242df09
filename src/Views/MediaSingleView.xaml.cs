using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MediaSingleView : ContentPage
    {
        /// <summary>
        /// Shows only fixed welcome text; nothing here is bound to data.
        /// </summary>
        public MediaSingleView()
        {
            InitializeComponent();
        }
    }
}
