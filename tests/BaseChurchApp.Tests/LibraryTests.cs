/*
 * Drives the phone through the digital library's four tabs, the sermon list and the item pages,
 * checking the text screens the phone host prints. Each test starts a fresh Phone against the
 * shared Church fixture, whose server reads its rows from JSON files in church.Data. One test
 * rewrites media.json and restores it in finally, so later tests in the collection see the shipped
 * rows again. This relies on the assembly running tests one at a time.
 */
using System.IO;
using Xunit;

namespace BaseChurchApp.Tests
{
    /// <summary>The digital library, the sermons of the video channel and the player.</summary>
    [Collection("church")]
    public class LibraryTests
    {
        /// <summary>
        /// Shared fixture; its Data folder is the server's live data, so a file changed here
        /// changes what the next request returns.
        /// </summary>
        readonly Church church;

        public LibraryTests(Church church) => this.church = church;

        [Fact]
        public void EachMediaTypeShowsInItsOwnTabAndSermonsInTheirs()
        {
            var phone = Church.Start(out _);

            // The library opens on tab 1, so its first row shows straight after the tap; tab 2
            // holds another media type.
            Assert.Contains("[row 1] [image] foundations.png | Foundations Of Faith", phone.Do("tap Digital Library"));
            Assert.Contains("[row 1] [image] worship.png | Morning Worship", phone.Do("tab 2"));
            // Sermons come from the channel data, not media.json; the newer sermon is row 1, so
            // this tab lists newest first.
            var sermons = phone.Do("tab 3");
            Assert.Contains("[row 1] [image] https://media.hopefellowship.example/vid002.jpg | The Good Shepherd | Sunday service sermon on Psalm 23.", sermons);
            Assert.Contains("[row 2] [image] https://media.hopefellowship.example/vid001.jpg | Faith That Works", sermons);
            var pictures = phone.Do("tab 4");
            Assert.Contains("[row 1] [image] https://media.hopefellowship.example/picnic.jpg | Church Picnic", pictures);
            // No second row proves the pictures tab shows only the one row of its type.
            Assert.DoesNotContain("[row 2]", pictures);
        }

        [Fact]
        public void MediaOfAnotherTypeOrCaseShowsInNoTab()
        {
            var media = Path.Combine(church.Data, "media.json");
            var shipped = File.ReadAllText(media);
            // Replaces the whole media list with one type that matches no tab and one type that
            // differs from a tab's type only in case.
            File.WriteAllText(media, "[{ \"id\": \"v1\", \"Title\": \"A Video\", \"MediaType\": \"Video\" }, { \"id\": \"v2\", \"Title\": \"Lower Case\", \"MediaType\": \"audio\" }]");
            try
            {
                var phone = Church.Start(out _);
                var screens = phone.Do("tap Digital Library") + phone.Do("tab 2") + phone.Do("tab 3") + phone.Do("tab 4");
                Assert.DoesNotContain("A Video", screens);
                Assert.DoesNotContain("Lower Case", screens);
            }
            finally
            {
                // Restore the shipped rows even when an assert fails, since every test in the
                // collection shares this data folder.
                File.WriteAllText(media, shipped);
            }
        }

        [Fact]
        public void EachItemOpensItsPageWithItsTitleAndAddress()
        {
            var phone = Church.Start(out _);
            phone.Do("tap Digital Library");

            var ebook = phone.Do("item 1");
            Assert.Contains("== Foundations Of Faith ==", ebook);
            Assert.Contains("web view loads: https://media.hopefellowship.example/foundations.pdf", ebook);
            phone.Do("back");
            phone.Do("tab 2");
            Assert.Contains("web view loads: https://media.hopefellowship.example/worship.mp3", phone.Do("item 1"));
            phone.Do("back");
            phone.Do("tab 4");
            var picture = phone.Do("item 1");
            Assert.Contains("== Church Picnic ==", picture);
            Assert.Contains("[image] https://media.hopefellowship.example/picnic.jpg", picture);
            phone.Do("back");
            phone.Do("tab 3");
            // Item 2 on the sermon tab is the older sermon; its page loads an embed address built
            // from its video id.
            var sermon = phone.Do("item 2");
            Assert.Contains("== Faith That Works ==", sermon);
            Assert.Contains("web view loads: https://www.youtube.com/embed/vid001", sermon);
        }

        [Fact]
        public void SermonsPlayAndAPlayingVideoReloadsOnResume()
        {
            var phone = Church.Start(out _);

            var sermons = phone.Do("tap Sermons");
            Assert.Contains("[row 1] [image] https://media.hopefellowship.example/vid002.jpg | The Good Shepherd | Monday, December 07, 2026", sermons);
            Assert.Contains("[row 2] [image] https://media.hopefellowship.example/vid001.jpg | Faith That Works | Monday, November 30, 2026", sermons);
            // While a video plays, sleeping and resuming reloads the web view.
            Assert.Contains("web view loads: https://www.youtube.com/embed/vid002", phone.Do("item 1"));
            phone.Do("sleep");
            Assert.Contains("web view loads: https://www.youtube.com/embed/vid002", phone.Do("resume"));

            // After back leaves the player, resume loads nothing, so the reload belongs only to
            // the player page.
            phone.Do("back");
            phone.Do("sleep");
            Assert.DoesNotContain("web view loads", phone.Do("resume"));
        }
    }
}
