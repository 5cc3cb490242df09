/*
 * Holds the bindable lists for a media library page: audio, picture and ebook items, split from
 * one stored media table by their MediaType text, plus the stored sermons. A load shows the saved
 * rows first. When online, it then fetches media from ObvaTraApis and sermons from YoutubeApi,
 * stores each, and rebuilds every list from the database. The constructor starts that load without
 * awaiting it. IsBusy stays true until the load ends on one of its exit paths.
 */
using BaseChurchApp.Models;
using BaseChurchApp.Services;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace BaseChurchApp.ViewModels
{
    class MediaViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<Media> _ebooks;
        private ObservableCollection<Media> _audios;
        private ObservableCollection<Sermon> _sermons;
        private ObservableCollection<Media> _pictures;
        private bool _isBusy;
        /// <summary>
        /// Has no access modifier, so this command is private and only reachable from inside the
        /// class.
        /// </summary>
        ICommand DownloadCommand { get; set; }

        public ObservableCollection<Media> Ebooks
        {
            get { return _ebooks; }
            set
            {
                _ebooks = value;
                OnPropertyChanged("Ebooks");
            }
        }
        public ObservableCollection<Media> Audios
        {
            get { return _audios; }
            set
            {
                _audios = value;
                OnPropertyChanged("Audios");
            }
        }
        public ObservableCollection<Sermon> Sermons
        {
            get { return _sermons; }
            set
            {
                _sermons = value;
                OnPropertyChanged("Sermons");
            }
        }
        public ObservableCollection<Media> Pictures
        {
            get { return _pictures; }
            set
            {
                _pictures = value;
                OnPropertyChanged("Pictures");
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

        public MediaViewModel()
        {
            IsBusy = true;
            // Runs synchronously up to its first await, so the saved lists are set before the
            // constructor goes on; DownloadCommand is assigned only after that point.
            InitDataAsync();
            DownloadCommand = new Command(DownloadAction); 
        }

        public async void DownloadAction()
        {
        }
        public async Task InitDataAsync()
        {
            IsBusy = true;
            // Matching on MediaType is exact and case-sensitive: an item typed "audio", or with
            // any other value, lands in none of the three lists. GetAllMedia is called once per
            // list.
            List<Media> audios = App.Database.GetAllMedia().Where(c => c.MediaType == "Audio").ToList();
            List<Media> pictures = App.Database.GetAllMedia().Where(c => c.MediaType == "Picture").ToList();
            List<Media> ebooks = App.Database.GetAllMedia().Where(c => c.MediaType == "Ebook").ToList();

            Audios = new ObservableCollection<Media>(audios);
            Sermons = new ObservableCollection<Sermon>(App.Database.GetAllSermons());
            Pictures = new ObservableCollection<Media>(pictures);
            Ebooks = new ObservableCollection<Media>(ebooks);

            if (!CrossConnectivity.Current.IsConnected)
            {
                IsBusy = false;
                return;
            }

            try
            {
                var service = new ObvaTraApis();

                List<Media> UpdatedMediaList= await service.GetAllMedia();
            
                // Media is stored before the sermons request starts. If that request throws, the
                // new media stays in the database, but the lists on screen keep the earlier rows
                // until the next load.
                App.Database.AddUpdatedMedia(UpdatedMediaList);
                var youtubeApis = new YoutubeApi();
                List<Sermon> updatedSermons = await youtubeApis.GetSermons();

                App.Database.AddUpdatedSermons(updatedSermons);
                Sermons = new ObservableCollection<Sermon>(App.Database.GetAllSermons());            
                // The three filters run again here because the local lists still hold the rows
                // read before the fetch.
                audios = App.Database.GetAllMedia().Where(c => c.MediaType == "Audio").ToList();
                pictures = App.Database.GetAllMedia().Where(c => c.MediaType == "Picture").ToList();
                ebooks = App.Database.GetAllMedia().Where(c => c.MediaType == "Ebook").ToList();

                Audios = new ObservableCollection<Media>(audios);
                Sermons = new ObservableCollection<Sermon>(App.Database.GetAllSermons());
                Pictures = new ObservableCollection<Media>(pictures);
                Ebooks = new ObservableCollection<Media>(ebooks);
                // Cleared here once both sources have been stored and all lists reassigned.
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
