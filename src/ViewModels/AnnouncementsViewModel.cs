/*
 * Shows announcements from the local database at once and then, when the device is online, fetches
 * them from the web service, merges them into the database and reloads the list from it. The
 * constructor and RefreshCommand run this same sequence. Each step replaces the whole
 * Announcements collection, and the setter raises PropertyChanged so bound views re-read it.
 * IsBusy is true while loading and goes back to false on the offline return, on success and after
 * any caught exception.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using BaseChurchApp.Models;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using BaseChurchApp.Services;

using Plugin.Connectivity;
using Xamarin.Forms;

namespace BaseChurchApp.ViewModels
{
    class AnnouncementsViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<Models.Announcement> _announcements;
        private bool _isBusy;

        /// <summary>
        /// Bound to ListViewRefresh, which is async void, so executing the command starts the
        /// refresh and returns without waiting for it.
        /// </summary>
        public Command RefreshCommand { get; }

        public ObservableCollection<Models.Announcement> Announcements
        {
            get => _announcements;
            set
            {
                // A new collection is assigned rather than the old one edited, so the change
                // notification below is what lets the view see new items.
                _announcements = value;
                OnPropertyChanged();
            }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set { _isBusy = value; OnPropertyChanged(); }
        }

        public AnnouncementsViewModel()
        {
            RefreshCommand = new Command(ListViewRefresh);
            // Not awaited. The local database read runs before the first await, so saved rows are
            // set before the constructor returns, while the web fetch finishes later.
            InitAsync();
        }

        public async void ListViewRefresh()
        {
            try
            {
                IsBusy = true;
                // Saved rows go on screen first, so the list is filled even when offline or while
                // the fetch is pending.
                Announcements = new ObservableCollection<Models.Announcement>(App.Database.GetAllAnnouncements());

                if (!CrossConnectivity.Current.IsConnected) //if there's no net
                {
                    IsBusy = false;
                    return;
                }

                ObvaTraApis service = new ObvaTraApis();
                List<Models.Announcement> fetched = await service.GetAllAnnouncements();

                App.Database.AddUpdatedAnnouncements(fetched);
                // Reloaded from the database rather than built from fetched, so the view shows the
                // merged result.
                Announcements = new ObservableCollection<Models.Announcement>(App.Database.GetAllAnnouncements());
            }
            catch (Exception)
            {
            }
            // Reached after success or a swallowed exception, so the busy indicator is always
            // cleared.
            IsBusy = false;
        }

        public async Task InitAsync()
        {
            try
            {
                IsBusy = true;

                Announcements = new ObservableCollection<Models.Announcement>(App.Database.GetAllAnnouncements());

                if (!CrossConnectivity.Current.IsConnected) //if there's no net
                {
                    IsBusy = false;
                    return;
                }

                ObvaTraApis service = new ObvaTraApis();
                List<Models.Announcement> fetched = await service.GetAllAnnouncements();

                App.Database.AddUpdatedAnnouncements(fetched);
                Announcements = new ObservableCollection<Models.Announcement>(App.Database.GetAllAnnouncements());

            }
            catch (Exception)
            {
            }
            IsBusy = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName makes a bare call from a property setter pass that property's name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
