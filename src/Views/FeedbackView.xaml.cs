/*
 * Code-behind for a page that only loads its compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FeedbackView : ContentPage
	{
		public FeedbackView ()
		{
			// Named XAML elements stay null until this runs.
			InitializeComponent ();


		}
	}
}
