using System.Collections.Generic;
using BaseChurchApp.Models;
using SQLite;

namespace BaseChurchApp.Database
{
    /// <summary>
    /// The local store: one table a model. The AddUpdated methods merge a fetched list: a row whose
    /// key is stored already is replaced, a new one is added, and nothing stored is dropped.
    /// </summary>
    public class DB
    {
        readonly SQLiteConnection database;

        public DB(string dbPath)
        {
            database = new SQLiteConnection(dbPath);
            database.CreateTable<Announcement>();
            database.CreateTable<Event>();
            database.CreateTable<Devotional>();
            database.CreateTable<Media>();
            database.CreateTable<Sermon>();
        }

        public List<Announcement> GetAllAnnouncements() => database.Table<Announcement>().ToList();
        public List<Event> GetAllEvents() => database.Table<Event>().ToList();
        public List<Devotional> GetAllDevotionals() => database.Table<Devotional>().ToList();
        public List<Media> GetAllMedia() => database.Table<Media>().ToList();
        public List<Sermon> GetAllSermons() => database.Table<Sermon>().ToList();

        public void AddUpdatedAnnouncements(List<Announcement> items) => Merge(items);
        public void AddUpdatedEvents(List<Event> items) => Merge(items);
        public void AddUpdatedDevotionals(List<Devotional> items) => Merge(items);
        public void AddUpdatedMedia(List<Media> items) => Merge(items);
        public void AddUpdatedSermons(List<Sermon> items) => Merge(items);

        void Merge<T>(List<T> items)
        {
            database.RunInTransaction(() =>
            {
                foreach (var item in items)
                    database.InsertOrReplace(item);
            });
        }
    }
}
