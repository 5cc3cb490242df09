/*
 * Fills in and sends the testimony form, then checks the alert, the return to the Testimonies page
 * and the fields the server recorded in Server.Testimonies. It also opens online giving from
 * Donations. The failure test points the service at a dead port, then counts the server's records
 * before and after to show that neither the failed send nor Cancel stored anything.
 */
using System.Linq;
using ChurchServer;
using Xunit;

namespace BaseChurchApp.Tests
{
    /// <summary>Testimonies sent to the church service, and online giving.</summary>
    [Collection("church")]
    public class TestimonyTests
    {
        readonly Church church;

        public TestimonyTests(Church church) => this.church = church;

        /// <summary>
        /// Every form test starts from a fresh phone with the form open, confirmed by the form's
        /// title.
        /// </summary>
        static PhoneHost.Phone OpenForm()
        {
            var phone = Church.Start(out _);
            phone.Do("tap Testimonies");
            Assert.Contains("== Add New Testimony ==", phone.Do("tap Share Testimony"));
            return phone;
        }

        [Fact]
        public void SendPostsTheTestimonyShowsSuccessAndGoesBack()
        {
            var phone = OpenForm();
            // The number after 'type' selects the form field; the rest of the line becomes its
            // text.
            phone.Do("type 1 Jane Doe");
            phone.Do("type 2 555-0100");
            phone.Do("type 3 Healed");
            phone.Do("type 4 I was healed.");

            var screen = phone.Do("tap Send");

            Assert.Contains("alert: Successful: Your Testimony has been Uploaded Successfully.", screen);
            Assert.Contains("== Testimonies ==", screen);
            // Last is the newest record, which only holds because the assembly runs tests one at a
            // time.
            var sent = Server.Testimonies.Last();
            Assert.Equal("Jane Doe", sent.GetProperty("testifiersName").GetString());
            Assert.Equal("555-0100", sent.GetProperty("testifiersPhone").GetString());
            Assert.Equal("Healed", sent.GetProperty("title").GetString());
            Assert.Equal("I was healed.", sent.GetProperty("details").GetString());
        }

        [Fact]
        public void AFailedSendShowsTheErrorAndCancelSendsNothing()
        {
            var phone = OpenForm();
            // The count is taken before any send, so the final equality covers both the failed
            // send and the cancel.
            int sent = Server.Testimonies.Count;
            Church.UseService(ListTests.DeadUrl());
            try
            {
                var screen = phone.Do("tap Send");
                Assert.Contains("alert: An Error Occured: There was a problem sending your testimony.", screen);
                Assert.Contains("== Testimonies ==", screen);
            }
            finally
            {
                // Point the settings back at the fixture's server for the Cancel check and for
                // later tests.
                Church.UseService(church.Url);
            }

            phone.Do("tap Share Testimony");
            Assert.Contains("== Testimonies ==", phone.Do("tap Cancel"));
            Assert.Equal(sent, Server.Testimonies.Count);
        }

        [Fact]
        public void GiveNowOpensOnlineGiving()
        {
            var phone = Church.Start(out _);
            // Menu entry 4 is Donations, the page that holds the Give Now button.
            phone.Do("menu 4");

            var screen = phone.Do("tap Give Now");

            Assert.Contains("== Online Offering ==", screen);
            Assert.Contains("web view loads: https://payments.example/onlinegiving/obvatrapay?hostName=hopefellowship.example", screen);
        }
    }
}
