/*
 * Keeps two bindable lists, events and announcements, for a page. Each load first shows the rows
 * saved in App.Database. When the device is online, it then fetches both lists from ObvaTraApis,
 * stores them and reloads from the database. The constructor starts one load, and RefreshCommand
 * runs the same sequence on demand. IsBusy is set when a load starts and cleared on each exit path
 * of the load: offline, success or caught failure. Views learn of changes through PropertyChanged,
 * because every load assigns fresh collections rather than editing the old ones.
 */
using BaseChurchApp.Models;
using BaseChurchApp.Services;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BaseChurchApp.ViewModels
{
    class EventsViewModel : INotifyPropertyChanged
    {

        private ObservableCollection<Event> _events;
        private ObservableCollection<Announcement> _announcements;
        private bool _isBusy;
        /// <summary>
        /// Bound to RefreshListView in the constructor; it takes no parameter and runs a full
        /// reload.
        /// </summary>
        public Command RefreshCommand { get; }

       public ObservableCollection<Event> Events
        {
            get { return _events; }
            set
            {
                _events = value;
                OnPropertyChanged("Events");
            }
        }
        public ObservableCollection<Announcement> Announcements
        {
            get { return _announcements; }
            set
            {
                _announcements = value;
                OnPropertyChanged("Announcements");
            }
        }
        /// <summary>
        /// The setter raises PropertyChanged even when the value is unchanged, so when offline a
        /// view sees true and then false within one synchronous pass.
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }
        public EventsViewModel()
        {
            RefreshCommand = new Command(RefreshListView);
            // Not awaited: the method runs synchronously up to its first await, so the saved rows
            // are already assigned when the constructor returns, and when offline the whole load
            // finishes here.
            InitDataAsync();    
        }

        public async void RefreshListView()
        {
            IsBusy = true;
            Announcements = new ObservableCollection<Announcement>(App.Database.GetAllAnnouncements());
            Events = new ObservableCollection<Event>(App.Database.GetAllEvents());

            if (!CrossConnectivity.Current.IsConnected)
            {
                IsBusy = false;
                return;
            }

            try
            {
                var service = new ObvaTraApis();

                // Both fetches finish before either is stored, so if the announcements request
                // throws, the fetched events are never written and the lists keep the saved rows.
                List<Event> UpdatedEvents = await service.GetAllEvents();
                List<Announcement> UpdatedAnnouncements = await service.GetAllAnnouncements();
                App.Database.AddUpdatedEvents(UpdatedEvents);
                App.Database.AddUpdatedAnnouncements(UpdatedAnnouncements);
                // Reading back from the database rather than binding the fetched lists directly
                // shows whatever AddUpdatedEvents left stored.
                Events = new ObservableCollection<Event>(App.Database.GetAllEvents());
                Announcements = new ObservableCollection<Announcement>(App.Database.GetAllAnnouncements());
                IsBusy = false;
            }
            catch (Exception)
            {
                // A failed fetch or merge leaves the saved rows on screen, as offline.
                IsBusy = false;
            }
        }
        public async Task InitDataAsync()
        {
            IsBusy = true;
            Announcements = new ObservableCollection<Announcement>(App.Database.GetAllAnnouncements());
            Events = new ObservableCollection<Event>(App.Database.GetAllEvents());

            if (!CrossConnectivity.Current.IsConnected)
            {
                IsBusy = false;
                return;
            }

            try
            {
                var service = new ObvaTraApis();

                List<Event> UpdatedEvents = await service.GetAllEvents();
                List<Announcement> UpdatedAnnouncements= await service.GetAllAnnouncements();
                App.Database.AddUpdatedEvents(UpdatedEvents);
                App.Database.AddUpdatedAnnouncements(UpdatedAnnouncements);
                Events = new ObservableCollection<Event>(App.Database.GetAllEvents());
                Announcements = new ObservableCollection<Announcement>(App.Database.GetAllAnnouncements());
                IsBusy = false;
            }
            catch (Exception)
            {
                // A failed fetch or merge leaves the saved rows on screen, as offline.
                IsBusy = false;
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


    }
}
