/*
 * Builds the page from its compiled XAML and binds it to a newly constructed Event.
 */
using BaseChurchApp.Models;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EventSingleView : ContentPage
	{
        public EventSingleView()
        {
            InitializeComponent();
            // Bindings declared in this page's XAML resolve against this Event instance.
            BindingContext = new Event();
        }
    }
}
