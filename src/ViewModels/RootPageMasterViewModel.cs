/*
 * Builds the fixed navigation menu for the root page: eight entries, each pairing a title with an
 * icon name and the page type to open. The list is created once in the constructor and exposed
 * read-only, and the collection keeps the array's order.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BaseChurchApp.ViewModels
{
    class RootPageMasterViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Get-only and filled once, so the collection instance never changes; entries can still be
        /// added or removed through the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<RootPageMenuItem> MenuItems { get; }

        public RootPageMasterViewModel()
        {
            // Two entries, Testimonies and Contact, share the icon name "TestimoniesIcon", and the
            // Contact entry opens FeedbackView.
            MenuItems = new ObservableCollection<RootPageMenuItem>(new[]
            {
                new RootPageMenuItem
                {                
                    // TargetType holds a Type rather than a page instance.
                    Title = "Home",
                    Icon="homeIcon",
                    TargetType=typeof(Home)
                },
                new RootPageMenuItem
                {                    
                    Title = "About Us",
                    Icon="aboutIcon",
                    TargetType=typeof(Views.AboutUsView)

                },
                new RootPageMenuItem
                {
                    Title = "Social Channels",
                    Icon="AnnouncementsIcon",
                    TargetType=typeof(Views.SocialChannelView)
                },
                new RootPageMenuItem
                {                 
                    Title = "Donations",
                    Icon="offeringIcon",
                    TargetType=typeof(Views.OfferingView)
                }
                ,
                new RootPageMenuItem
                {                    
                    Title = "Testimonies",
                    Icon="TestimoniesIcon",
                    TargetType=typeof(Views.TestimoniesView)
                    
                }
                ,
                new RootPageMenuItem
                {                    
                    Title = "Event Updates",
                    Icon="eventsIcon",
                    TargetType=typeof(Views.EventsView)
                }
                ,
                new RootPageMenuItem
                {                    
                    Title = "Digital Library",
                    Icon="digitallibraryIcon",
                    TargetType=typeof(Views.MediaView)
                }
                ,
                  new RootPageMenuItem
                {                    
                    Title = "Contact",
                    Icon="TestimoniesIcon",
                    TargetType=typeof(Views.FeedbackView)
                    
                }
                
            });
        }

        #region INotifyPropertyChanged Implementation
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Private. When no name is passed, it raises PropertyChanged with the caller's member
        /// name, and it does nothing when no handler is attached.
        /// </summary>
        void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged == null)
                return;

            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
