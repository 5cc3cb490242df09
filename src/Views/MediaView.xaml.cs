using BaseChurchApp.Models;
using BaseChurchApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    /// <summary>
    /// The digital library: tabs E-books (0), Audio (1), Sermons (2) and Pictures (3).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MediaView : TabbedPage
    {
        public MediaView()
        {
            InitializeComponent();
            BindingContext = new MediaViewModel();
        }

        public MediaView(int pagenum) : this()
        {
            CurrentPage = Children[pagenum];
        }

        /// <summary>
        /// Opens on tab pagenum and plays the sermon built from the notification's fields.
        /// </summary>
        public MediaView(int pagenum, string title, string filepath, string imagelink, string details) : this(pagenum)
        {
            Navigation.PushAsync(new MediaSingleView
            {
                BindingContext = new Sermon { Title = title, FilePath = filepath, ImagePath = imagelink, Description = details }
            });
        }

        async void OnEbookSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
                await Navigation.PushAsync(new MediaEbookPage { BindingContext = e.SelectedItem });
        }

        async void OnPictureSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
                await Navigation.PushAsync(new MediaPicturePage { BindingContext = e.SelectedItem });
        }

        /// <summary>Audio and sermons both play in the player page.</summary>
        async void OnPlaySelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
                await Navigation.PushAsync(new MediaSingleView { BindingContext = e.SelectedItem });
        }
    }
}
