/*
 * Opens push notifications with the phone host's notify command, whose text is key=value pairs
 * split by semicolons, and checks which page each page value leads to. A page value in the wrong
 * case opens nothing, and the home title still shows.
 */
using Xunit;

namespace BaseChurchApp.Tests
{
    /// <summary>Opened push notifications show their content.</summary>
    [Collection("church")]
    public class PushTests
    {
        [Fact]
        public void AnOpenedNotificationShowsItsContent()
        {
            var phone = Church.Start(out _);

            // pushimagelink is left empty for the announcement.
            var announcement = phone.Do("notify page=Announcement;pushtitle=Notice;pushdate=2026-12-24;pushdetails=Read this;pushimagelink=");
            Assert.Contains("== View Announcement ==", announcement);
            Assert.Contains("Thursday, December 24, 2026", announcement);
            Assert.Contains("Read this", announcement);

            var ev = phone.Do("notify page=Event;pushtitle=Retreat;pushdate=2026-12-24;pushdetails=Come along;pushothers=Camp Hall;pushimagelink=retreat.png");
            Assert.Contains("== View Event ==", ev);
            Assert.Contains("Camp Hall", ev);
            Assert.Contains("[image] retreat.png", ev);
            // The event page shows the same pushdate as day, month and year, unlike the long
            // weekday form on the announcement page.
            Assert.Contains("24 December, 2026", ev);

            // For sermons pushothers carries the address the web view loads; for the event it is
            // the place, and for the testimony the name.
            var sermon = phone.Do("notify page=Sermon;pushtitle=New Sermon;pushdate=2026-12-24;pushdetails=Watch;pushothers=https://www.youtube.com/embed/vid9;pushimagelink=t.png");
            Assert.Contains("== New Sermon ==", sermon);
            Assert.Contains("web view loads: https://www.youtube.com/embed/vid9", sermon);

            var testimony = phone.Do("notify page=Testimony;pushtitle=Saved;pushdate=2026-12-24;pushdetails=Grace;pushothers=John;pushimagelink=john.png");
            Assert.Contains("== Testimony ==", testimony);
            Assert.Contains("John", testimony);
            Assert.Contains("[image] john.png", testimony);
        }

        [Fact]
        public void AnUnmatchedPageKeepsHome()
        {
            var phone = Church.Start(out _);
            phone.Do("tap Sermons");

            // 'announcement' differs from 'Announcement' only in case and opens no page.
            Assert.Contains("== HOPE FELLOWSHIP ==", phone.Do("notify page=announcement;pushtitle=x;pushdate=2026-12-24;pushdetails=y;pushimagelink=z"));
        }
    }
}
