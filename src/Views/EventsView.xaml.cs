/*
 * Shows a tabbed page of events and announcements, with a fresh EventsViewModel as its binding
 * context, and pushes a detail page when a list item is selected. The second constructor opens
 * specific content directly: pagenum 1 pushes an announcement detail and 0 an event detail, both
 * built from the passed strings, while any other value switches to that tab.
 */
using System;
using BaseChurchApp.ViewModels;
using BaseChurchApp.Models;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventsView : TabbedPage
    {
        public EventsView()
        {
            InitializeComponent();
            BindingContext = new EventsViewModel();
        }

        /// <summary>
        /// pushdate goes through DateTime.Parse, so text it cannot parse throws a FormatException
        /// out of the constructor; pushothers becomes the event venue, and imagelink is used only
        /// for events.
        /// </summary>
        public EventsView(int pagenum, string pushtitle, string pushdate, string pushdetails, string pushothers = "", string imagelink ="")
        {
            InitializeComponent();
            BindingContext = new EventsViewModel();

            if (pagenum == 1)
            {
                // The pushed model gets an empty id and is filled only from the constructor
                // arguments.
                Navigation.PushAsync(new AnnouncementSingleView
                {
                    BindingContext = new Announcement()
                    {
                        id = "",
                        title = pushtitle,
                        details = pushdetails,
                        date = DateTime.Parse(pushdate)
                    }
                });
            }
            else if (pagenum == 0)
            {
                Navigation.PushAsync(new EventSingleView
                {
                    BindingContext = new Event()
                    {
                        id = "",
                        name = pushtitle,
                        venue = pushothers,
                        description = pushdetails,
                        startDate = DateTime.Parse(pushdate),
                        imagePath = imagelink
                    }
                });
            }
            else
            {
                // pagenum indexes Children directly, so 2 selects the third tab; a value outside
                // the tab count throws.
                CurrentPage = Children[pagenum];
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        async void OnSingleEventSelected(object sender, SelectedItemChangedEventArgs e)
        {

            // A null selection is ignored, so no detail page opens for it.
            if (e.SelectedItem == null)
                return;

            // If the item is not an Event, `as` yields null, and that null is still pushed as the
            // binding context.
            var selectedEvent = e.SelectedItem as Event;

            await Navigation.PushAsync(new EventSingleView
            {
                BindingContext = selectedEvent
            });

        }

        async void OnSingleAnnouncementSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
                return;

            // As with events, a non-Announcement item becomes a null binding context.
            var selectedAnnouncement = e.SelectedItem as Announcement;

            await Navigation.PushAsync(new AnnouncementSingleView
            {
                BindingContext = selectedAnnouncement
            });
        }
    }
}
