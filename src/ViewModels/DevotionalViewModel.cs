/*
 * Loads devotionals sorted by ascending date: saved rows from the local database first, then, if
 * online, rows fetched from the web service are merged into the database and the list is re-read
 * from it. The constructor starts the load without awaiting it. Unlike the announcements loader,
 * the first database read sits outside the try block. Only the fetch, merge and reload are
 * guarded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using System.ComponentModel;
using BaseChurchApp.Services;
using BaseChurchApp.Models;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Connectivity;

namespace BaseChurchApp.ViewModels
{
    class DevotionalViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<Models.Devotional> _devotional;
        private bool _isBusy;

        public ObservableCollection<Models.Devotional> Devotional
        {
            get => _devotional;
            set
            {
                _devotional = value;
                OnPropertyChanged();
            }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set { _isBusy = value; OnPropertyChanged(); }
        }

        public DevotionalViewModel()
        {
            // InitDataAsync sets this flag again itself, so the view is busy from construction
            // onward.
            IsBusy = true;
            InitDataAsync();
        }

        public async Task InitDataAsync()
        {
            IsBusy = true;
            // OrderBy on date puts the earliest devotional first, for example a list dated 3rd,
            // 1st and 2nd shows as 1st, 2nd, 3rd.
            Devotional = new ObservableCollection<Models.Devotional>(App.Database.GetAllDevotionals().OrderBy(c => c.date));

            if (!CrossConnectivity.Current.IsConnected) //if there's no net
            {
                IsBusy = false;
                return;
            }

            try
            {
                ObvaTraApis service = new ObvaTraApis();
                List<Models.Devotional> fetched = await service.GetAllDevotional();

                App.Database.AddUpdatedDevotionals(fetched);
                // Re-read and re-sorted from the database so merged and older rows appear together
                // in date order.
                Devotional = new ObservableCollection<Models.Devotional>(App.Database.GetAllDevotionals().OrderBy(c => c.date));

                IsBusy = false;
            }
            catch (Exception)
            {
                // A failed fetch or merge leaves the saved rows on screen, as offline.
                IsBusy = false;
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Public and virtual, so other code or subclasses can raise change events for any property
        /// name.
        /// </summary>
        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
