/*
 * Exposes one ICommand per destination on the app's home screen. The constructor wraps each
 * handler method in a Xamarin.Forms Command and stores the INavigation it is given. Executing a
 * command runs its handler, which either builds a new view and pushes it onto that navigation
 * stack or, for live streaming, opens an external address. Each execution creates a fresh page
 * instance, so repeated taps stack repeated pages. The three media handlers share MediaView and
 * differ only in the constructor argument they pass.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;


namespace BaseChurchApp
{
    public class HomeViewModel : BaseViewModel
    {
        /// <summary>
        /// Read only when a command executes, so if the constructor received null, any push handler
        /// would throw a NullReferenceException at that point rather than at construction.
        /// </summary>
        INavigation Navigation;
        /// <summary>
        /// Commands are built before Navigation is assigned; this order is harmless because the
        /// Command delegates only read the field when invoked, after the constructor has finished.
        /// </summary>
        public HomeViewModel(INavigation _Navigation)
        {
            TestimoniesCommand = new Command(TestimoniesPage);
            SermonsCommand = new Command(SermonsPage);
            EventCommand = new Command(EventPage);
            OnlineGivingCommand = new Command(OnlineGivingPage);
            HomeChurchCommand = new Command(HomeChurchPage);
            AnnouncementCommand = new Command(AnnouncementPage);
            DevotionalCommand = new Command(DevotionalPage);
            MediaCommand = new Command(MediaPage);
            PhotoCommand = new Command(PhotoPage);
            AudioCommand = new Command(AudioPage);
            AboutCommand = new Command(AboutPage);
            SocialChannelCommand = new Command(SocialChannelPage);
            ContactCommand = new Command(ContactUsPage);
            LiveStreamCommand = new Command(LiveStreamPage);
            BlogCommand = new Command(BlogPage);

            Navigation = _Navigation;
        }

        /// <summary>
        /// These eight command properties can only be set inside the class, so a binding can read
        /// them but not replace them.
        /// </summary>
        public ICommand TestimoniesCommand { get; private set; }
        public ICommand AudioCommand { get; private set; }
        public ICommand PhotoCommand { get; private set; }
        public ICommand SermonsCommand { get; private set; }
        public ICommand EventCommand { get; private set; }
        public ICommand OnlineGivingCommand { get; private set; }
        public ICommand HomeChurchCommand { get; private set; }
        public ICommand AnnouncementCommand { get; private set; }
        /// <summary>
        /// This and the following six commands have public setters, so outside code or a two-way
        /// binding can swap in a different command after construction.
        /// </summary>
        public ICommand AboutCommand { get; set; }
        public ICommand DevotionalCommand { get; set; }
        public ICommand MediaCommand { get; set; }
        public ICommand SocialChannelCommand { get; set; }
        public ICommand ContactCommand { get; set; }
        public ICommand BlogCommand { get; set; }
        public ICommand LiveStreamCommand { get; set; }

        #region Live Stream

        /// <summary>
        /// The only handler that leaves the in-app navigation stack untouched; it hands the address
        /// to the device to open.
        /// </summary>
        public void LiveStreamPage()
        {
            Device.OpenUri(new Uri("https://www.youtube.com/channel/example-channel/live"));

        }

        #endregion

        #region Blog page
        public void BlogPage()
        {
            Navigation.PushAsync(new Views.BlogView());
        }

        #endregion
        #region Contact page

        public void ContactUsPage()
        {
            Navigation.PushAsync(new Views.FeedbackView());
        }

        #endregion

        #region Social channels
        public void SocialChannelPage()
        {
            Navigation.PushAsync(new Views.SocialChannelView());
        }

        #endregion
        #region Devotional page
        public void DevotionalPage()
        {
            Navigation.PushAsync(new Views.DevotionalView());
        }

        #endregion

        #region Media page
        /// <summary>
        /// Uses MediaView's parameterless constructor, while AudioPage and PhotoPage below pass an
        /// integer to the same view.
        /// </summary>
        public void MediaPage()
        {
            try
            {
                Navigation.PushAsync(new Views.MediaView());
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Same view as MediaPage, constructed with 1.
        /// </summary>
        public void AudioPage()
        {
            try
            {
                Navigation.PushAsync(new Views.MediaView(1));
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Same view as MediaPage, constructed with 3.
        /// </summary>
        public void PhotoPage()
        {
            try
            {
                Navigation.PushAsync(new Views.MediaView(3));
            }
            catch (Exception ex)
            {

            }
        }

        #endregion
        #region Offering page
        /// <summary>
        /// Bound through OnlineGivingCommand and opens OfferingView.
        /// </summary>
        public void OnlineGivingPage()
        {
            Navigation.PushAsync(new Views.OfferingView());
        }

        #endregion

        #region Testimonies page
        public void TestimoniesPage()
        {
            Navigation.PushAsync(new Views.TestimoniesView());
        }

        #endregion

        #region Announcement page
        public void AnnouncementPage()
        {
            Navigation.PushAsync(new Views.AnnouncementsView());
        }

        #endregion

        #region Home Church
        public void HomeChurchPage()
        {
            Navigation.PushAsync(new Views.HomeChurchView());
        }

        #endregion

        #region Event page
        public void EventPage()
        {
            Navigation.PushAsync(new Views.EventsView());
        }

        #endregion

        #region Sermon page
        public void SermonsPage()
        {
            Navigation.PushAsync(new Views.SermonsView());
        }

        #endregion

        #region About page
        /// <summary>
        /// Bound through AboutCommand, one of the publicly settable commands.
        /// </summary>
        public void AboutPage()
        {
            Navigation.PushAsync(new Views.AboutUsView());
        }

        #endregion


    }
}
