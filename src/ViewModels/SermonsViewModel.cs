/*
 * Keeps a bindable sermon list. The constructor shows the saved sermons from App.Database. When
 * online, it then fetches sermons from YoutubeApi, stores them and reloads the list from the
 * database. IsBusy is set in the constructor and cleared when the load ends, online or not.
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

namespace BaseChurchApp.ViewModels
{
    class SermonsViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<Sermon> _sermons;
        private bool _isBusy;
        public ObservableCollection<Sermon> Sermons
        {
            get { return _sermons; }
            set
            {
                _sermons = value;
                OnPropertyChanged("Sermons");
            }
        }
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }
        public SermonsViewModel()
        {
            IsBusy = true;
            Sermons = new ObservableCollection<Sermon>(App.Database.GetAllSermons());
            // Not awaited; when offline, the load returns synchronously before the constructor
            // finishes.
            InitDataAsync();
        }

        /// <summary>
        /// Neither sets IsBusy nor reads the saved rows itself, so calling it again only refreshes
        /// from the network and clears IsBusy at the end.
        /// </summary>
        public async Task InitDataAsync()
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                IsBusy = false;
                return;
            }
            try
            {
                var service = new YoutubeApi();
                List<Sermon> UpdatedSermons = await service.GetSermons();

                App.Database.AddUpdatedSermons(UpdatedSermons);
                // The list is rebuilt from the database so it shows what AddUpdatedSermons left
                // stored, not just the fetched items.
                Sermons = new ObservableCollection<Sermon>(App.Database.GetAllSermons());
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
