/*
 * Covers the event, announcement and devotional lists, the local DB that stores fetched rows and
 * the ObvaTraApis client that fetches them. The page tests add or break rows in the server's JSON
 * files, switch the phone's network off, or point the service settings at a loopback port with no
 * listener. They then check that the stored rows still show and the busy marker is gone. Each
 * change is undone in finally because the fixture is shared. Two tests call DB and ObvaTraApis
 * directly instead of going through screens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using BaseChurchApp.Database;
using BaseChurchApp.Models;
using BaseChurchApp.Services;
using Plugin.Connectivity;
using Xunit;

namespace BaseChurchApp.Tests
{
    /// <summary>Events, announcements and devotionals: the store, the church service and their pages.</summary>
    [Collection("church")]
    public class ListTests
    {
        readonly Church church;

        public ListTests(Church church) => this.church = church;

        /// <summary>An address on this machine where no service listens.</summary>
        public static string DeadUrl()
        {
            // Port 0 lets the system pick a free port; stopping the listener frees it again, so
            // nothing listens at the returned address and connections to it are refused, unless
            // another process takes that port in between.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var url = "http://" + listener.LocalEndpoint;
            listener.Stop();
            return url;
        }

        void AddRow(string file, string row)
        {
            // Appends a row to a JSON array file by cutting off its last character: '[{a}]'
            // becomes '[{a},{row}]'. After trailing whitespace the file must end with ']' and hold
            // at least one element; '[]' would become '[,{row}]', which is not valid JSON.
            var path = Path.Combine(church.Data, file);
            var json = File.ReadAllText(path).TrimEnd();
            File.WriteAllText(path, json.Substring(0, json.Length - 1) + "," + row + "]");
        }

        [Fact]
        public void EventUpdatesShowTheServiceRowsOpenThemAndRefresh()
        {
            var phone = Church.Start(out _);

            // Menu entry 6 is Event Updates; the rows arrive from the service, and the busy marker
            // must be gone once they show.
            var events = phone.Do("menu 6");
            Assert.Contains("[row 1] [image] calendar.jpg | Youth Conference | Three days of worship and the Word for young people. | Friday, December 18, 2026", events);
            Assert.DoesNotContain("[busy]", events);
            var single = phone.Do("item 2");
            Assert.Contains("== View Event ==", single);
            Assert.Contains("Church Grounds", single);
            Assert.Contains("21:00", single);
            phone.Do("back");
            Assert.Contains("[row 2] [image] AnnouncementListIcon.png | Carol Service", phone.Do("tab 2"));
            var announcement = phone.Do("item 1");
            Assert.Contains("Choir Rehearsal Moved", announcement);
            Assert.Contains("Tuesday, December 01, 2026", announcement);
            phone.Do("back");
            phone.Do("tab 1");

            // A row added on the server after the first load shows only once refresh fetches
            // again.
            AddRow("events.json", "{ \"id\": \"e9\", \"name\": \"Added Later\", \"startDate\": \"2027-01-10T00:00:00\" }");
            Assert.Contains("Added Later", phone.Do("refresh"));
        }

        [Fact]
        public void OfflineAndWithTheServiceDownTheStoredRowsShow()
        {
            var phone = Church.Start(out _);
            // Visit once while online so that the rows are stored locally before the network goes
            // off.
            phone.Do("tap Events");
            phone.Do("back");
            try
            {
                phone.Do("network off");
                // Added while offline, so it can only show if the page fetched despite flight
                // mode.
                AddRow("announcements.json", "{ \"id\": \"a9\", \"title\": \"Not Fetched Offline\" }");
                var offline = phone.Do("tap Events");
                Assert.Contains("Youth Conference", offline);
                Assert.Contains("Carol Service", phone.Do("tab 2"));
                Assert.DoesNotContain("Not Fetched Offline", phone.Do("screen"));
                phone.Do("network on");
                phone.Do("back");

                // The network is back but the service is unreachable: the page must fall back to
                // the stored rows and still end its busy state.
                Church.UseService(DeadUrl());
                var down = phone.Do("menu 6");
                Assert.Contains("Youth Conference", down);
                Assert.DoesNotContain("[busy]", down);
            }
            finally
            {
                // Clear the flag directly in case an assert failed before 'network on' ran.
                CrossConnectivity.Current.FlightMode = false;
                Church.UseService(church.Url);
            }
        }

        [Fact]
        public void ARowTheStoreRefusesKeepsTheStoredRowsAndEndsTheBusyState()
        {
            var phone = Church.Start(out _);
            // Load each list once so that every page has stored rows before the service data is
            // spoiled.
            foreach (var tile in new[] { "Events", "Devotional", "Digital Library", "Sermons" })
            {
                phone.Do("tap " + tile);
                phone.Do("back");
            }
            var files = new[] { "events.json", "devotionals.json", "media.json", "sermons.json" };
            var shipped = Array.ConvertAll(files, f => File.ReadAllText(Path.Combine(church.Data, f)));
            try
            {
                // Each added row lacks its id key; the sermon file gets an extra item whose id
                // object holds only a kind.
                AddRow("events.json", "{ \"name\": \"No Key\" }");
                AddRow("devotionals.json", "{ \"title\": \"No Key\" }");
                AddRow("media.json", "{ \"Title\": \"No Key\", \"MediaType\": \"Ebook\" }");
                var sermons = Path.Combine(church.Data, "sermons.json");
                // Inserting right after the opening of the items array makes the broken sermon the
                // first item.
                File.WriteAllText(sermons, shipped[3].Replace("\"items\": [", "\"items\": [ { \"id\": { \"kind\": \"youtube#channel\" }, " +
                    "\"snippet\": { \"publishedAt\": \"2026-12-01T10:00:00Z\", \"title\": \"No Key\", \"thumbnails\": { \"high\": { \"url\": \"c.jpg\" } } } },"));

                foreach (var (tile, stored) in new[] { ("Events", "Youth Conference"), ("Devotional", "Strength For Today"),
                    ("Digital Library", "Foundations Of Faith"), ("Sermons", "The Good Shepherd") })
                {
                    // Events is also refreshed, so its page fetches again with the broken row in
                    // place.
                    var screen = phone.Do("tap " + tile) + (tile == "Events" ? phone.Do("refresh") : "");
                    Assert.Contains(stored, screen);
                    Assert.DoesNotContain("[busy]", screen);
                    Assert.DoesNotContain("app error", screen);
                    phone.Do("back");
                }
            }
            finally
            {
                // Write back all four shipped files whatever happened above.
                for (int i = 0; i < files.Length; i++)
                    File.WriteAllText(Path.Combine(church.Data, files[i]), shipped[i]);
            }
        }

        [Fact]
        public void AnnouncementsAndDevotionalsShowTheirRowsAndOpenThem()
        {
            var phone = Church.Start(out _);

            Assert.Contains("[row 2] Carol Service | Join us for the carol service", phone.Do("tap Announcements"));
            Assert.Contains("Join us for the carol service on the 20th of December. Bring a friend.", phone.Do("item 2"));
            phone.Do("back");
            phone.Do("back");

            var devotionals = phone.Do("tap Devotional");
            // Both titles must be present for this to mean anything, since a missing one gives -1
            // and could still pass.
            Assert.True(devotionals.IndexOf("Strength For Today") < devotionals.IndexOf("Walking In Love"), "oldest first");
            var devotional = phone.Do("item 1");
            Assert.Contains("== Strength For Today ==", devotional);
            Assert.Contains("They that wait upon the Lord shall renew their strength.", devotional);
            Assert.Contains("Jude", devotional);
        }

        [Fact]
        public void MergingReplacesStoredKeysAddsNewOnesAndDropsNothing()
        {
            // A new temporary folder gives an empty store on every run.
            var db = new DB(Path.Combine(Directory.CreateTempSubdirectory().FullName, "store.db3"));
            db.AddUpdatedEvents(new List<Event> { new Event { id = "1", name = "Old" }, new Event { id = "2", name = "Kept" } });

            // The second batch shares id 1 with the first: id 1 takes the new name, id 2 stays
            // although it is absent from the batch, and id 3 is added. Sorting removes any
            // dependence on the store's row order.
            db.AddUpdatedEvents(new List<Event> { new Event { id = "1", name = "New" }, new Event { id = "3", name = "Added" } });

            var names = db.GetAllEvents().ConvertAll(e => e.id + e.name);
            names.Sort();
            Assert.Equal(new[] { "1New", "2Kept", "3Added" }, names.ToArray());
        }

        [Fact]
        public async Task AFailedRequestGivesAnEmptyListOrFalse()
        {
            var api = new ObvaTraApis();
            // With media.json moved away, the server stays up but has no media to serve.
            File.Move(Path.Combine(church.Data, "media.json"), Path.Combine(church.Data, "media.off"));
            try
            {
                Assert.Empty(await api.GetAllMedia());
                // Now the connection itself fails; the list call must give an empty list and the
                // post must give false.
                Church.UseService(DeadUrl());
                Assert.Empty(await api.GetAllEvents());
                Assert.False(await api.PostTestimony(new Testimony { title = "Lost" }));
            }
            finally
            {
                File.Move(Path.Combine(church.Data, "media.off"), Path.Combine(church.Data, "media.json"));
                Church.UseService(church.Url);
            }
        }
    }
}
