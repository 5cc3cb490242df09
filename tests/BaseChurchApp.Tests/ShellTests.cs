/*
 * Walks the app's navigation: start-up, the numbered side menu entries, the Home tiles and the
 * About Us headings. Each page is checked by its title or by a line it shows, and back must return
 * to the screen it came from. The start test reads the topics held by the static push plugin,
 * which every test in the process shares. Its count of four holds because Subscribe skips topics
 * it already holds.
 */
using Plugin.FirebasePushNotification;
using Xunit;

namespace BaseChurchApp.Tests
{
    /// <summary>The start, the side menu, the Home tiles, About Us and the information pages.</summary>
    [Collection("church")]
    public class ShellTests
    {
        [Fact]
        public void StartOpensHomeWithItsTilesAndSubscribesTheFourTopics()
        {
            Church.Start(out var screen);

            // The phone host prints the subscribed topics first, in this order.
            Assert.StartsWith("topics: AnnouncementYOUR_TENANT_ID, SermonYOUR_TENANT_ID, TestimonyYOUR_TENANT_ID, eventYOUR_TENANT_ID", screen);
            Assert.Contains("== HOPE FELLOWSHIP ==", screen);
            foreach (var tile in new[] { "Testimonies", "Sermons", "Events", "Online Giving", "Home Church", "Announcements", "Devotional",
                "Digital Library", "Photos", "Audio", "About Us", "Social Channels", "Contact", "Live Stream", "Blog" })
                Assert.Contains("\n" + tile + "\n", screen.Replace("\r", ""));
            // The count stays four even after earlier tests started phones, because a repeated
            // topic is not added.
            Assert.Equal(4, CrossFirebasePushNotification.Current.Topics.Count);
        }

        [Fact]
        public void EachMenuEntryOpensItsPage()
        {
            var phone = Church.Start(out _);
            // The menu lists eight entries, and the eighth row is Contact.
            Assert.Contains("[row 8] [image] TestimoniesIcon | Contact", phone.Do("menu"));

            var pages = new[]
            {
                ("== Home ==", "Live Stream"), ("== About Us ==", "Ministry Profile"), ("== Social Channels ==", "SOCIAL MEDIA PROFILES"),
                ("== Donations ==", "[button] Give Now"), ("== Testimonies ==", "[button] Share Testimony"),
                ("== Event Updates ==", "tabs: [1] Events Update* | [2] Annoucements"),
                ("== Digital Library ==", "tabs: [1] E-books* | [2] Audio | [3] Sermons | [4] Pictures"), ("== Contact ==", "Church Contacts"),
            };
            // Menu entries count from 1 in the same order as pages, so entry n is checked against
            // pages[n - 1].
            for (int entry = 1; entry <= pages.Length; entry++)
            {
                var screen = phone.Do("menu " + entry);
                Assert.Contains(pages[entry - 1].Item1, screen);
                Assert.Contains(pages[entry - 1].Item2, screen);
            }
        }

        [Fact]
        public void EachHomeTileOpensItsPageTabOrLink()
        {
            var phone = Church.Start(out _);

            foreach (var (tile, shows) in new[]
            {
                ("Testimonies", "== Testimonies =="), ("Sermons", "== Sermons =="), ("Events", "== Events And Annoucements =="),
                ("Online Giving", "== Offering And Tithe =="), ("Home Church", "Home churches are small gatherings"),
                ("Announcements", "== Announcements =="), ("Devotional", "== Devotional =="), ("Digital Library", "[1] E-books*"),
                ("Photos", "[4] Pictures*"), ("Audio", "[2] Audio*"), ("About Us", "== About Us =="), ("Social Channels", "== Social Channels =="),
                ("Contact", "admin@church.example"), ("Live Stream", "open: https://www.youtube.com/channel/example-channel/live"),
                ("Blog", "web view loads: http://www.blog.example"),
            })
            {
                Assert.Contains(shows, phone.Do("tap " + tile));
                // Back must land on Home each time, so every tile is tapped from the same screen.
                Assert.Contains("== HOPE FELLOWSHIP ==", phone.Do("back"));
            }
        }

        [Fact]
        public void AboutUsHeadingsOpenTheirPagesAndSocialIconsTheirLinks()
        {
            var phone = Church.Start(out _);
            phone.Do("tap About Us");

            foreach (var (heading, shows) in new[]
            {
                ("Ministry Profile", "== Ministry Profile =="), ("About Our Lead Pastor", "DANIEL MARLOW is the senior pastor"),
                ("Our Locations And Resident Pastors", "== Our Locations =="), ("Vision and Mission", "[background] mission.png"),
                ("Our Core Values", "vailability (Phil. 2:19-23)"), ("Tenets Of Faith", "== Tenets Of Faith =="),
                ("Example Discipleship Institute - EDI", "GT 01: Fundamentals of Leadership"),
                ("Small Groups", "== HARBOR CHAPEL SMALL GROUPS =="), ("Ministries / Departments", "Little Lights"),
                ("Example Theological Seminary", "== Harbor Light Ministry School =="),
            })
            {
                Assert.Contains(shows, phone.Do("tap " + heading));
                // Each heading is tapped from About Us and must return there.
                Assert.Contains("== About Us ==", phone.Do("back"));
            }

            // Menu 3 is Social Channels, whose icons open outside addresses, shown as 'open:'
            // rather than loaded in a web view.
            phone.Do("menu 3");
            Assert.Contains("open: https://web.facebook.com/examplechurchpage/", phone.Do("tap facebookCircle.png"));
            Assert.Contains("open: twitter://user?user_id=1000000001", phone.Do("tap twitterCircle.png"));
            Assert.Contains("open: instagram://user?username=ExampleChurchOnline", phone.Do("tap instagramCircle.png"));
            Assert.Contains("open: https://www.youtube.com/channel/UCexamplechannel000000000", phone.Do("tap youtubeCircle.png"));
        }
    }
}
