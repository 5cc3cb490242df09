/*
 * Holds app-wide settings and shared state in static members, and wires up Firebase push
 * notifications. Database creates one DB on first access, in a local file path supplied by the
 * platform through DependencyService. The constructor shows RootPage, registers token, received
 * and opened handlers, and subscribes to four topics, each made of a category name followed by
 * AppKey. When a notification is opened, MainPage is replaced by a RootPage built from the
 * payload. OnStart registers received and opened handlers again, and OnResume reloads videoView
 * from videourl when videostart is set.
 */
using BaseChurchApp.ViewModels;

using BaseChurchApp.Models;

using BaseChurchApp.Database;

using Xamarin.Forms;

using Xamarin.Forms.Xaml;

using Plugin.FirebasePushNotification;

using System.Diagnostics;

namespace BaseChurchApp
{
	public partial class App : Application
	{
		/// <summary>
		/// Stays null until Database is first read, and then holds the one shared instance.
		/// </summary>
		private static DB _database;
		private static string _offeringurl;
		/// <summary>
		/// OnResume reads these three together. videoView must be non-null whenever videostart is
		/// true, because OnResume uses it without a check.
		/// </summary>
		public static bool videostart; 
		public static string videourl;
		public static WebView videoView;

		public static DB Database
		{
			get
			{
				// The DB is built only on the first read. Later reads return the same instance and
				// the same database file.
				if (_database == null)
				{
					_database = new DB(DependencyService.Get<IFileHelper>().GetLocalFilePath("obvatradbhopefellowship.db3"));
				}
				return _database;
			}
		}

		public static string offeringurl
		{
			get
			{
				return "https://payments.example/onlinegiving/obvatrapay?hostName=hopefellowship.example";
			}
			set
			{
				_offeringurl = value;
			}
		}

		public static string tenantid
		{
			get
			{
				return "YOUR_TENANT_ID";
			}
		}
		/// <summary>
		/// The church service's base address; OBVATRA_API_URL points it elsewhere.
		/// </summary>
		public static string obvatraapiurl
		{
			get
			{
				// The ?? falls back only when the variable is unset. A variable set to an empty
				// string is returned as it is.
				return System.Environment.GetEnvironmentVariable("OBVATRA_API_URL") ?? "https://api.hopefellowship.example";
			}
		}

		/// <summary>
		/// The video API's base address; YOUTUBE_API_URL points it elsewhere.
		/// </summary>
		public static string youtubeapiurl
		{
			get
			{
				return System.Environment.GetEnvironmentVariable("YOUTUBE_API_URL") ?? "https://www.googleapis.com";
			}
		}

		public static string youtubeapikey
		{
			get
			{
				return "YOUR_YOUTUBE_API_KEY";
			}
		}
		public static string AppKey {
			get {
				return "YOUR_TENANT_ID";
			}
		}
		public static string Title
		{
			get
			{
				return "HOPE FELLOWSHIP";
			}
		}
		public App ()
		{
			InitializeComponent();
			MainPage = new RootPage ();

            CrossFirebasePushNotification.Current.OnTokenRefresh += (s, p) => {
                System.Diagnostics.Debug.WriteLine($"TOKEN : {p.Token}");
            };
            CrossFirebasePushNotification.Current.OnNotificationReceived += (s, p) => {
                System.Diagnostics.Debug.WriteLine("Received");

            };
            CrossFirebasePushNotification.Current.OnNotificationOpened += (s, p) => {
              // The keys page, pushtitle, pushdate, pushdetails and pushimagelink are read
              // directly, so the payload must carry all of them. Only pushothers is checked first,
              // and it defaults to an empty string.
              string notificationtype = p.Data["page"].ToString();
              string notificationtitle = p.Data["pushtitle"].ToString();
              string notificationdate = p.Data["pushdate"].ToString();
              string notificationdetails = p.Data["pushdetails"].ToString();
              string notificationothers = "";
              if (p.Data.ContainsKey("pushothers") && p.Data["pushothers"] != null)
              {
                notificationothers = p.Data["pushothers"].ToString();
              }
              string notificationimageLink = p.Data["pushimagelink"].ToString();
              MainPage = new RootPage(notificationtype, notificationtitle, notificationdate, notificationdetails, notificationothers, notificationimageLink);
            };
            // A topic name is the category plus AppKey, for example "Sermon" + AppKey. The sender
            // must build the same string for the device to receive the message.
            CrossFirebasePushNotification.Current.Subscribe("Announcement" + AppKey);
            CrossFirebasePushNotification.Current.Subscribe("Sermon" + AppKey);
            CrossFirebasePushNotification.Current.Subscribe("Testimony" + AppKey);
            CrossFirebasePushNotification.Current.Subscribe("event" + AppKey);
        }

		protected override void OnStart ()
		{
            // These handlers are added to the ones registered in the constructor, so each received
            // or opened event reaches both sets.
            CrossFirebasePushNotification.Current.OnNotificationReceived += (s, p) => {
                System.Diagnostics.Debug.WriteLine("Received");

            };
            CrossFirebasePushNotification.Current.OnNotificationOpened += (s, p) => {
                string notificationtype = p.Data["page"].ToString();
                string notificationtitle = p.Data["pushtitle"].ToString();
                string notificationdate = p.Data["pushdate"].ToString();
                string notificationdetails = p.Data["pushdetails"].ToString();
                string notificationothers = "";
                if (p.Data.ContainsKey("pushothers") && p.Data["pushothers"] != null)
                {
                    notificationothers = p.Data["pushothers"].ToString();
                }
                string notificationimageLink = p.Data["pushimagelink"].ToString();
                MainPage = new RootPage(notificationtype, notificationtitle, notificationdate, notificationdetails, notificationothers, notificationimageLink);
            };
        }

		protected override void OnSleep ()
		{
		}

		protected override void OnResume ()
		{
			// Assigning Source again reloads the video URL when the app returns to the foreground.
			if (videostart) {
				videoView.Source = videourl;
			}
		}
	}
}
