/*
 * Backs an About section screen with commands that either push a content page onto the navigation
 * stack or open a social media address outside the app. The constructor wraps each action method
 * in a Xamarin.Forms Command and stores the INavigation it is given. Page commands later push a
 * fresh view onto that stack. Social commands call Device.OpenUri, and two of them try an app URI
 * scheme first, falling back to a web address if that call throws. The only shared state is the
 * Navigation field, which every page method depends on.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using BaseChurchApp.Views;

namespace BaseChurchApp.ViewModels
{
    internal class AboutUsViewModel : BaseViewModel
    {
        #region Commands
        /// <summary>
        /// Each command property is assigned once in the constructor and wraps one parameterless
        /// method below; the properties with public setters can also be replaced by outside code
        /// after construction.
        /// </summary>
        public ICommand FacebookCommand { get; private set; }
        public ICommand TwitterCommand { get; private set; }
        public ICommand InstagramCommand { get; set; }
        public ICommand YoutubeCommand { get; set; }
        public ICommand VisionCommand { get; private set; }
        public ICommand LeadPastorCommand { get; set; }
        public ICommand SmallGroupsCommand { get; set; }
        public ICommand CoreValuesCommand { get; set; }
        public ICommand GrowthTrackCommand { get; set; }
        public ICommand TenetsOfFaithCommand { get; set; }
        public ICommand OurLocationsCommand { get; set; }
        public ICommand OurResidentPastorsCommand { get; set; }
        public ICommand WelcomeCommand { get; private set; }
        public ICommand SocialChannelCommand { get; private set; }
        public ICommand BibleCollegeCommand { get; private set; }
        public ICommand MinistryCommand { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Stack that every page method pushes onto; it must be non-null before any page command
        /// runs.
        /// </summary>
        INavigation Navigation;
        public AboutUsViewModel(INavigation _Navigation)
        {
            // The lambdas read methods that use Navigation only when executed, so assigning the
            // field after creating the commands works as long as no command runs before the
            // constructor returns.
            FacebookCommand = new Command(() => FacebookPage());
            TwitterCommand = new Command(() => TwitterPage());
            InstagramCommand = new Command(() => InstagramPage());
            YoutubeCommand = new Command(() => YoutubePage());
            OurResidentPastorsCommand = new Command(() => OurResidentPastorsPage());
            OurLocationsCommand = new Command(() => OurLocationsPage());
            TenetsOfFaithCommand = new Command(() => TenetsOfFaithPage());
            GrowthTrackCommand = new Command(() => GrowthTrackPage());
            SmallGroupsCommand = new Command(() => SmallGroupsPage());
            VisionCommand = new Command(() => VisionPage());
            LeadPastorCommand = new Command(() => LeadPastorPage());
            CoreValuesCommand = new Command(() => CoreValuesPage());
            // WelcomeCommand runs AboutUsPage, which pushes AboutView.
            WelcomeCommand = new Command(() => AboutUsPage());
            SocialChannelCommand = new Command(() => SocialChannelPage());
            BibleCollegeCommand = new Command(() => BibleCollegePage());
            MinistryCommand = new Command(() => MinistryPage());

            Navigation = _Navigation;
        }
       
        /// <summary>
        /// Each page method builds a new view on every call, so repeated taps push repeated copies.
        /// Being async void, it returns nothing the command can await, and errors from PushAsync
        /// are not passed back to the caller.
        /// </summary>
        public async void OurResidentPastorsPage()
        {
            await Navigation.PushAsync(new OurResidentPastorsView());
        }
       
        public async void BibleCollegePage()
        {
            await Navigation.PushAsync(new BibleCollegeView());
        }
       
        public async void MinistryPage()
        {
            await Navigation.PushAsync(new MinistryView());
        }
        
        public async void OurLocationsPage()
        {
            await Navigation.PushAsync(new OurLocationsView());
        }
        
        public async void TenetsOfFaithPage()
        {
            await Navigation.PushAsync(new TenetsOfFaithView());
        }
        
        public async void GrowthTrackPage()
        {
            await Navigation.PushAsync(new GrowthTrackView());
        }
        
        public async void SmallGroupsPage()
        {
            await Navigation.PushAsync(new SmallGroupsView());
        }
        
        public async void SocialChannelPage()
        {
            await Navigation.PushAsync(new SocialChannelView());
        }
        
        public async void VisionPage()
        {
            await Navigation.PushAsync(new VisionView());
        }
        
        public async void LeadPastorPage()
        {
            await Navigation.PushAsync(new LeadPastorView());
        }
        
        public async void CoreValuesPage()
        {
            await Navigation.PushAsync(new CoreValuesView());
        }

        public async void AboutUsPage()
        {
            await Navigation.PushAsync(new AboutView());
        }
        
        /// <summary>
        /// Opens the Facebook page through Device.OpenUri; the catch branch repeats the same call
        /// with the same address.
        /// </summary>
        public void FacebookPage()
        {
           
            try
            {
                Device.OpenUri(new Uri("https://web.facebook.com/examplechurchpage/"));
            }
            catch
            {
                Device.OpenUri(new Uri("https://web.facebook.com/examplechurchpage/"));
            }
        }

        /// <summary>
        /// Tries the Twitter app scheme with a numeric user id first; if that call throws, the web
        /// profile address is opened instead.
        /// </summary>
        public void TwitterPage()
        {
           
            try
            {
                Device.OpenUri(new Uri("twitter://user?user_id=1000000001"));
            }
            catch
            {
                Device.OpenUri(new Uri("https://twitter.com/examplechurch1"));
            }
        }

        /// <summary>
        /// Same pattern as TwitterPage, but the app scheme identifies the account by username
        /// rather than by id.
        /// </summary>
        public void InstagramPage()
        {
            
            try
            {
                Device.OpenUri(new Uri("instagram://user?username=ExampleChurchOnline"));
            }
            catch
            {
                Device.OpenUri(new Uri("https://www.instagram.com/ExampleChurchOnline/"));
            }

        }

        /// <summary>
        /// Has no fallback, so an exception from OpenUri leaves this method.
        /// </summary>
        public void YoutubePage()
        {
            //this opens our you-tube channel in system browser
            Device.OpenUri(new Uri("https://www.youtube.com/channel/UCexamplechannel000000000"));
        }

        #endregion
    }
}
